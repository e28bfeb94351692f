/*
 * Records one pane of a supervisor's dashboard: its location, its type, and its definition kept as
 * an unparsed string, all as plain auto-properties.
 */
using System;

namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class DashboardPane
    {
        public int SupervisorId { get; set; }

        public PaneLocation Location { get; set; }

        public PaneType Type { get; set; }

        public string PaneDefinition { get; set; }
    }
}
