/*
 * Carries one number as a string next to an integer switch id, as plain auto-properties that
 * serialize as binary or XML.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class CLI
    {
        #region Public properties

        public string Number { get; set; }
        public int SwitchID { get; set; }

        #endregion
    }
}
