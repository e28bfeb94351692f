using System.Net;

namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// DataFormatInformationType reflects both an AVPS
    /// connector and an AVPM connector.
    /// e.g. 
    ///< xsd:complexType name="DataFormatAVPMConnectorInformationType">
    /// <xsd:sequence>
    ///   <xsd:element 
    ///     name="DataFormat" 
    ///     type="CommonConnectorEnumerationType" minOccurs="1" maxOccurs="1">
    ///    </xsd:element>
    ///    <xsd:element name="SourceIPAddress" type="xsd:string" minOccurs="1" maxOccurs="1"/>
    ///    <xsd:element name="SourcePort" type="xsd:string" minOccurs="1" maxOccurs="1"/>
    ///   </xsd:sequence>
    /// </xsd:complexType>
    /// </summary>
    public class DataFormatInformationType
    {
        /// <summary>
        /// _dataFormat starts at the enumeration's zero value and _ipAddress at null until set.
        /// </summary>
        private CommonConnectorEnumeration _dataFormat;
        private IPAddress _ipAddress;
        
        /// <summary>
        /// Empty constructor
        /// </summary>
        public DataFormatInformationType()
        {
        }

        /// <summary>
        /// Specify the data format that will be encountered in Data/Receiver manager.
        /// </summary>
        public CommonConnectorEnumeration DataFormat
        {
            set
            {
                _dataFormat = value;
            }
            get
            {
                return _dataFormat;
            }
        }

        /// <summary>
        /// Specify the IPAddress that this instance will originate from.
        /// e.g. Sender 192.168.1.5 will be specified for AVPS.
        /// </summary>
        public IPAddress SourceIPAddress
        {
            set
            {
                // Stored as given with no check; assigning null clears the source address.
                _ipAddress = value;
            }
            get
            {
                return _ipAddress;
            }
        }
    }
}
