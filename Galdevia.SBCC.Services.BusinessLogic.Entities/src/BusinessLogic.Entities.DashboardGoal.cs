/*
 * Holds one float goal value keyed by three integer ids for supervisor, statistic and hunt group;
 * all four are auto-properties with no validation.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class DashboardGoal
    {
        public int SupervisorId { get; set; }

        public int StatId { get; set; }

        public int HuntGroupId { get; set; }

        public float GoalValue { get; set; }
    }
}
