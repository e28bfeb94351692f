/*
 * Extends the user record with switch, extension and hunt group details, agent names, and create
 * and destroy dates. Every property passes straight through to its backing field with no checks.
 * XmlSerializer writes public properties while binary serialization writes fields, so the two
 * forms name some members differently.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class CSR : UserBase
    {
        #region Private variables

        private int csrSwitchId;

        /// <summary>
        /// A DateTime that is never set holds DateTime.MinValue, so this class cannot tell an unset
        /// CreateDate or DestroyDate from an explicit MinValue.
        /// </summary>
        private System.DateTime createDate;

        private System.DateTime destroyDate;

        private string extension;

        private int hgId;

        private string hgExtension;

        /// <summary>
        /// Stored as hgName but exposed as HuntgroupName. XML output therefore uses the element
        /// name HuntgroupName, while binary serialization records the field name hgName.
        /// </summary>
        private string hgName;

        private string agentUserName;

        private string agentFullName;

        #endregion

        #region Public properties

        public int CsrSwitchId
        {
            get { return this.csrSwitchId; }
            set { this.csrSwitchId = value; }
        }

        public System.DateTime CreateDate
        {
            get { return this.createDate; }
            set { this.createDate = value; }
        }

        public System.DateTime DestroyDate
        {
            get { return this.destroyDate; }
            set { this.destroyDate = value; }
        }

        public string Extension
        {
            get { return this.extension; }
            set { this.extension = value; }
        }

        public int HgId
        {
            get { return this.hgId; }
            set { this.hgId = value; }
        }

        public string HGExtension
        {
            get { return this.hgExtension; }
            set { this.hgExtension = value; }
        }

        public string HuntgroupName
        {
            get { return this.hgName; }
            set { this.hgName = value; }
        }

        public string AgentUserName
        {
            get { return this.agentUserName; }
            set { this.agentUserName = value; }
        }

        public string AgentFullName
        {
            get { return this.agentFullName; }
            set { this.agentFullName = value; }
        }

        #endregion
    }
}
