using System;
using System.Linq;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// Summarival of the best view for all displayed sub-maps.
    /// When new sub-maps are added, the overall best view is enlarged
    /// to cover them as well.
    /// </summary>
    public class ViewPortController
    {
        
        /// <summary>
        /// Holds the union of every added rect; it is only meaningful while m_initialRectangle is
        /// false.
        /// </summary>
        Telerik.Windows.Controls.Map.LocationRect m_overallBestView;
        bool m_initialRectangle;

        public ViewPortController()
        {
            m_overallBestView = new LocationRect();
            m_initialRectangle = true;
        }  

        /// <summary>
        /// Gets the overall best view.
        /// </summary>
        public LocationRect BestView
        {
            get
            {
                // Until something is added, a fresh empty rect is returned rather than the stored
                // field.
                if (m_initialRectangle)
                    return new LocationRect();
                else
                    return m_overallBestView; 
            }
        }        

        public void AddBestView(Telerik.Windows.Controls.Map.LocationRect bestView)
        {            

            // The first rect is taken as it is, so the view starts from real data rather than
            // being widened from an empty default rect.
            if (m_initialRectangle)
            {
                m_overallBestView = bestView;
                m_initialRectangle = false;
            }                
            else
            {
                // The overall LocationRect named: LoRaRe1
                // Latitude increases towards north
                // Longitude increases towards east
                // if bestView is not contained in LoRaRe1 --> extend/enlarge LoRaRe1 to cover both old LoRaRe1 and bestView
                if (!(m_overallBestView.Contains(bestView.Northeast) && m_overallBestView.Contains(bestView.Southwest)))  
                {
                    // When both bestView corners are inside LoRaRe1, no modifications are needed.
                    double north = m_overallBestView.North;
                    double south = m_overallBestView.South;
                    double east = m_overallBestView.East;
                    double west = m_overallBestView.West;

                    // Each edge moves outward only, never inward, so the result covers both the
                    // old view and bestView, e.g. old west 10 and new west 8 gives west 8.
                    if (bestView.West < m_overallBestView.West)
                        west = bestView.Southwest.Longitude;
                    if (bestView.East > m_overallBestView.East)
                        east = bestView.Northeast.Longitude;
                    if (bestView.South < m_overallBestView.South)
                        south = bestView.Southwest.Latitude;
                    if (bestView.North > m_overallBestView.North)
                        north = bestView.Northeast.Latitude;

                    // Northeast takes north and east, southwest takes south and west, which
                    // matches how the edges were collected above.
                    m_overallBestView = new LocationRect(new Location(north, east),
                                                         new Location(south, west));
                }                
            }
        }

        public void Clear()
        {
            // Resets to the same state as the constructor, so the next added rect becomes the
            // view.
            m_overallBestView = new Telerik.Windows.Controls.Map.LocationRect();
            m_initialRectangle = true;
        }
    }
}
