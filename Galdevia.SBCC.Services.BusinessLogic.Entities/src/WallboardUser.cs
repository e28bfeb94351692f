/*
 * Adds nothing to UserBase; the attribute sets its XML root namespace, and sealing blocks
 * subclassing.
 */
using System;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [XmlRoot(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false), Serializable()]
    public sealed class WallboardUser : UserBase
    {
    }
}
