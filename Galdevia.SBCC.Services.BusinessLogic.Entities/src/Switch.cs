/*
 * Holds the stored details of one switch: its identity, network addresses, firmware, the time of
 * the last configuration merge and the creation time, a MAC address split over two longs, the hunt
 * groups on it, SSI login credentials, and an optional location. It is a passive record with no
 * checks, so each value is whatever the caller or deserializer last assigned. Unlike in
 * SupervisorView, the hunt group list here is not created up front.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Switch object
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class Switch
    {
        #region Properties
        /// <summary>
        /// The Switch Id of the switch object
        /// </summary>
        private int switchId;
        public int SwitchId
        {
            get { return switchId; }
            set { switchId = value; }
        }

        /// <summary>
        /// Name of the switch
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string ipAddress;
        public string IPAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        private string firmwareVersion;
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        /// <summary>
        /// DateTime fields default to DateTime.MinValue until assigned, and an unset date is
        /// serialized as that value.
        /// </summary>
        private DateTime lastConfigMerge;
        public DateTime LastConfigMerge
        {
            get { return lastConfigMerge; }
            set { lastConfigMerge = value; }
        }
        private DateTime createDate;
        public DateTime CreateDate
        {
            get { return createDate; }
            set { createDate = value; }
        }
        /// <summary>
        /// The MAC address is held as two separate long halves. This class never combines or checks
        /// them, so how the halves are split is decided by whatever code fills them.
        /// </summary>
        private long macAddressUpper;
        public long MacAddressUpper
        {
            get { return macAddressUpper; }
            set { macAddressUpper = value; }
        }
        
        private long macAddressLower;
        public long MacAddressLower
        {
            get { return macAddressLower; }
            set { macAddressLower = value; }
        }
        private string daip;
        public string DAIP
        {
            get { return daip; }
            set { daip = value; }
        }

        private string domainName;
        public string DomainName
        {
            get { return domainName; }
            set { domainName = value; }
        }

        /// <summary>
        /// This list is null until set, so callers must test for null before enumerating it.
        /// </summary>
        private List<HuntGroup> huntGroups;
        public List<HuntGroup> HuntGroups
        {
            get { return huntGroups; }
            set { huntGroups = value; }
        }
        
        private string ssiUsername;
        public string SSIUsername
        {
            get { return ssiUsername; }
            set { ssiUsername = value; }
        }

        /// <summary>
        /// Like every other member it is public, so XmlSerializer writes it out with the rest of
        /// the object.
        /// </summary>
        private string ssiPassword;
        public string SSIPassword
        {
            get { return ssiPassword; }
            set { ssiPassword = value; }
        }

        /// <summary>
        /// These auto-properties default to 0, 0, false and null. A switch with no location
        /// therefore looks like a non-public one at latitude 0 and longitude 0.
        /// </summary>
        public double LocationLatitude { get; set; }
        public double LocationLongitude { get; set; }
        public bool LocationPublic { get; set; }
        public string LocationDescription { get; set; }

        #endregion
    }
}
