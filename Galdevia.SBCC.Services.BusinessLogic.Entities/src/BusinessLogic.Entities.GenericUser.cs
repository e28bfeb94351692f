/*
 * Adds no members to Supervisor, so a separately named type carries all the supervisor, CSR, user
 * and login properties.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class GenericUser : Supervisor
    {
    }
}
