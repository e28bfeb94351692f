/*
 * Holds one setting as a name and value pair of strings. Neither is parsed or checked, both stay
 * null until set, and converting the value to another type is left to the caller.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class SystemSetting
    {
        #region Properties
        private string settingName;
        public string SettingName
        {
            get { return settingName; }
            set { settingName = value; }
        }
        private string settingValue;
        public string SettingValue
        {
            get { return settingValue; }
            set { settingValue = value; }
        }
        #endregion
    }
}
