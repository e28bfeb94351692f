namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// A sign-on row: a user's licensed session for one role, with the time it runs out.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class SignOn : UserBase
    {
        private long id;

        public long Id { get { return id; } set { id = value; } }
    }
}
