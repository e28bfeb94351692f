/*
 * Pairs an integer state id with a display name as plain read-write properties. An instance that
 * is never set has id 0 and a null name.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class HuntGroupState
    {
        #region Private variables

        private int stateId;
  
        private string stateName;
    
        #endregion

        #region Public properties

        public int StateId
        {
            get { return this.stateId; }
            set { this.stateId = value; }
        }
        
        public string StateName
        {
            get { return this.stateName; }
            set { this.stateName = value; }
        }

        #endregion
    }
}
