/*
 * Holds one switch's connection and identity details as public fields that XmlSerializer reads and
 * writes.
 */
using System;
using System.Xml.Serialization;
namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// The XML root element is named Switch rather than the class name.
    /// </summary>
    [XmlRoot("Switch")]
    [Serializable]
    public class SwitchInformation
    {
        public string Name;
        public string IPAddress;
        public string UserName;
        public string Password;
        public string MacAddress;
        public string SystemType;
        public string Version;
        public int State;
    }
}
