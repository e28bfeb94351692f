/*
 * Holds a name and a value as strings, serialized as a data contract; both properties start empty
 * rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class Attachment
    {
        /// <summary>
        /// Any string the setter is given, null included, is stored without a check.
        /// </summary>
        private string _name = String.Empty;
        [DataMember]
        public string Name
        {
            get { return (_name); }
            set { _name = value; }
        }

        private string _value = String.Empty;
        [DataMember]
        public string Value
        {
            get { return (_value); }
            set { _value = value; }
        }
    }
}
