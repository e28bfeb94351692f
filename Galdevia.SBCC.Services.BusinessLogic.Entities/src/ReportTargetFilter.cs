/*
 * Pairs one ReportFilters value with one ReportTargets value as a serializable unit; both start at
 * their types' defaults and are set and read only through the two properties.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// One filter that applies to one report target.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ReportTargetFilter
    {
        private ReportFilters filter;
        private ReportTargets target;

        public ReportFilters Filter { get { return filter; } set { filter = value; } }
        public ReportTargets Target { get { return target; } set { target = value; } }
    }
}
