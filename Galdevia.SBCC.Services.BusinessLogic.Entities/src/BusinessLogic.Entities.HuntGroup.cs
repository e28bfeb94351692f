/*
 * Sealed data record for a hunt group: id, switch id, name, extension and sort order. Each is a
 * field-backed property without checks, serializable as binary or XML.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class HuntGroup
    {
        #region Private variables

        private int huntGroupId;

        private int switchId;

        private string name;

        /// <summary>
        /// Kept as a string rather than a number, so leading zeros or non-digit characters pass
        /// through unchanged.
        /// </summary>
        private string extension;

        /// <summary>
        /// An integer with no range or uniqueness check here; two groups may share a value, and an
        /// unset group reads 0.
        /// </summary>
        private int sortOrder;

        #endregion

        #region Public properties

        public int HuntGroupId
        {
            get { return this.huntGroupId; }
            set { this.huntGroupId = value; }
        }

        public int SwitchId
        {
            get { return this.switchId; }
            set { this.switchId = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Extension
        {
            get { return this.extension; }
            set { this.extension = value; }
        }

        public int SortOrder
        {
            get { return this.sortOrder; }
            set { this.sortOrder = value; }
        }

        #endregion
    }
}
