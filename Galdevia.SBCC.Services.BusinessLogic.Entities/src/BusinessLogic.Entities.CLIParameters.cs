/*
 * Extends the report parameter set, and through it the bar-graph flags, with one IgnoreDuplicates
 * switch. The XML root attribute lets an instance be serialized as a document root of its own.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class CLIParameters : ReportParameterBase                           
    {
        #region private Variables
        
        /// <summary>
        /// Defaults to false until it is set.
        /// </summary>
        private bool ignoreDuplicates;
        
        #endregion

        #region Public properties

        public bool IgnoreDuplicates
        {
            get { return this.ignoreDuplicates; }
            set { this.ignoreDuplicates = value; }
        }
        
        #endregion
    }
}
