/*
 * Holds what is needed to redraw a call map: summary counts, the plotted points and the rectangle
 * to show, all as plain get/set properties that CallMappingDefinitionManager turns to and from
 * XML.
 */
using System.Collections.Generic;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class CallMappingDefinition
    {
        public int PinCount { get; set; }
        public int PlotCount { get; set; }
        public int NameCount { get; set; }
        public List<CallMapPoint> Points { get; set; }
        public LocationRect BestView { get; set; }

        /// <summary>
        /// One plotted point with its pin type, call counts by category, map location and tooltip
        /// text.
        /// </summary>
        public class CallMapPoint
        {
            public int PinType { get; set; }
            public long AreaCallCount { get; set; }
            public long CountryMobileCount { get; set; }
            public long CountryVOIPCount { get; set; }
            public long CountryNationwideCount { get; set; }
            public long CountryGeographicCount { get; set; }
            public long CountryOtherCount { get; set; }
            public long CallCountCategory { get; set; }
            public Location Location { get; set; }
            public string Tooltip { get; set; }
        }
    }
}
