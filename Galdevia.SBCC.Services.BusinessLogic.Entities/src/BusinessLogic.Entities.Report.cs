/*
 * Catalog entry for a report: a 16-bit id, a title, a key string and a template name, each a
 * direct pass-through property with no checks.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class Report
    {  
        #region Private variables

        /// <summary>
        /// Stored as a short, so ids are limited to -32768..32767. Assigning a larger int needs an
        /// explicit cast, which wraps silently in unchecked code.
        /// </summary>
        private short reportId;

        private string reportTitle;

        private string reportKey; 
        
        private string reportTemplateName; 
    
        #endregion

        #region Public properties

        public short ReportId
        {
            get { return this.reportId; }
            set { this.reportId = value; }
        }

        public string ReportTitle
        {
            get { return this.reportTitle; }
            set { this.reportTitle = value; }
        }

        public string ReportKey
        {
            get { return this.reportKey; }
            set { this.reportKey = value; }
        }

        public string ReportTemplateName
        {
            get { return this.reportTemplateName; }
            set { this.reportTemplateName = value; }
        }

        #endregion
    }
}
