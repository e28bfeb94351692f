using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Sealed, so a serialized admin is always exactly this type. All other user fields come from
    /// UserBase.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class SuperAdmin : UserBase
    {
        /// <summary>
        /// admin not requiring a supervisor, so supply the extension
        /// </summary>
        private string extension;
        /// <summary>
        /// admin not requiring a supervisor, so supply the extension
        /// </summary>
        public string Extension
        {
            get { return extension; }
            set { extension = value; }
        }
    }
}
