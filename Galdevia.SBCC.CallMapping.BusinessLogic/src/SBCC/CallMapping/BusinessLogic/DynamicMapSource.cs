/*
 * Answers a Telerik map's dynamic-source item requests. The object is itself the list of pin
 * points. Each request returns the pins whose map-layer location lies inside the requested corner
 * rectangle, followed by every element in FixedInformationElements whatever its position.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic {

    public class DynamicMapSource : List<MapPinPoint>, IMapDynamicSource {

        public DynamicMapSource()
        {
            // Starts empty so ItemsRequest can append it before any fixed elements are added.
            FixedInformationElements = new List<UIElement>();
        }

        public List<UIElement> FixedInformationElements
        {
            get;
            set;
        }


        #region IMapDynamicSource Members

        public void ItemsRequest(object sender, ItemsRequestEventArgs e)
        {
            List<object> visibleItems = new List<object>();

            LocationRect visibleRange = new LocationRect(e.UpperLeft, e.LowerRight);

            foreach (MapPinPoint galdeviaSite in this)
            {
                Location siteLocation = MapLayer.GetLocation(galdeviaSite);

                if (visibleRange.Contains(siteLocation))
                {
                    visibleItems.Add(galdeviaSite);
                }
            }

            // Add any pinpoints that do not change their visibility depending on range
            visibleItems.AddRange(FixedInformationElements.ToArray());

            // Pins come before fixed elements, and an empty result still completes the request.
            e.CompleteItemsRequest(visibleItems);
        }

        #endregion
    }
}
