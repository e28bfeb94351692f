/*
 * Plain data holder for an activity: an integer id, a name, a 16-bit priority and a system-level
 * flag. Each is a read-write property with no validation, and the class is marked for binary and
 * XML serialization under the service contract namespace.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class Activity
    {
        #region Private variables

        private int activityId;

        private string activityName;

        /// <summary>
        /// Stored as a short, so priorities range from -32768 to 32767; an instance whose priority
        /// is never set reads 0.
        /// </summary>
        private short activityPriority;

        #endregion

        #region Public properties

        public int ActivityId
        {
            get { return this.activityId; }
            set { this.activityId = value; }
        }

        public string ActivityName
        {
            get { return this.activityName; }
            set { this.activityName = value; }
        }

        public short ActivityPriority
        {
            get { return this.activityPriority; }
            set { this.activityPriority = value; }
        }

        public bool SystemLevel 
        { 
            get; 
            set;
        }

        #endregion
    }
}
