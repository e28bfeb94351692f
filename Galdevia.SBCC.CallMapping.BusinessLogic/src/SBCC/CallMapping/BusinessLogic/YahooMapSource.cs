using System;
using System.Windows;
using System.Windows.Browser;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// Road tiles from Yahoo; also serves as the type key for the road source command.
    /// </summary>
    public class YahooMapRoadSource : TiledMapSource
    {
        #region Constants
        
        private const string ROAD_MAP_URL = "http://us.maps2.yimg.com/us.png.maps.yimg.com/png?v=3.52&t=m&x={0}&y={1}&z={2}";

        #endregion

        /// <summary>
        /// Tile levels 1 to 20, with 256x256 pixel tiles.
        /// </summary>
        public YahooMapRoadSource()
            : base(1, 20, 256, 256)
        {
        }

        /// <summary>
        /// There is nothing to load asynchronously, so initialization completes at once.
        /// </summary>
        public override void Initialize()
        {
            base.RaiseIntializeCompleted();
        }

        /// <summary>
        /// Returns a URL string for a given tile level and tile position.
        /// </summary>
        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            // Example: at zoom 3 the Yahoo zoom is 15 and the midpoint is 4. Rows 0..3 become 3..0
            // and rows 4..7 become -1..-4, so Yahoo y counts from the equator, upward positive.
            int zoom = ConvertTileToZoomLevel(tileLevel);

            // Yahoo zoom levels run in the opposite direction, counting down from 18.
            double yahooMapsZoomLevel = 18 - zoom;

            // Yahoo map tiles are upside-down compared to the map control so invert the requested Y position
            // The maximum Y value is 2 ^ zoom, this is halved to get the mid-point
            double midPointScale = Math.Pow(2, zoom) / 2;
            double inverseTilePositionY;
            if (tilePositionY < midPointScale)
            {
                // For a row above the midpoint: y = mid - row - 1, e.g. row 0 at zoom 3 gives 3.
                inverseTilePositionY = midPointScale - Convert.ToDouble(tilePositionY) - 1.0;
            }
            else
            {
                // For a row at or below the midpoint: y = -(row + 1 - mid), e.g. row 4 at zoom 3
                // gives -1.
                inverseTilePositionY = (Convert.ToDouble(tilePositionY) + 1 - midPointScale) * -1;
            }
            
            // Construct the tile URL
            string roadUrl = String.Format(ROAD_MAP_URL, tilePositionX, inverseTilePositionY, yahooMapsZoomLevel);

            // Return the URI
            return new Uri(roadUrl, UriKind.Absolute);
        }
    }

    /// <summary>
    /// Aerial tiles use the same level range, tile size, zoom inversion and y mapping as the road
    /// source; only the URL differs.
    /// </summary>
    public class YahooMapAerialSource : TiledMapSource
    {
        #region Constants

        private const string AERIAL_MAP_URL = "http://us.maps3.yimg.com/aerial.maps.yimg.com/tile?v=1.7&t=a&x={0}&y={1}&z={2}";

        #endregion

        public YahooMapAerialSource()
            : base(1, 20, 256, 256)
        { 
        }

        public override void Initialize()
        {
            base.RaiseIntializeCompleted();
        }

        /// <summary>
        /// Returns a URL string for a given tile level and tile position.
        /// </summary>
        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            int zoom = ConvertTileToZoomLevel(tileLevel);

            // Yahoo zoom levels run in the opposite direction, counting down from 18.
            double yahooMapsZoomLevel = 18 - zoom;

            // Yahoo map tiles are upside-down compared to the map control so invert the requested Y position
            // The maximum Y value is 2 ^ zoom, this is halved to get the mid-point
            double midPointScale = Math.Pow(2, zoom) / 2;
            double inverseTilePositionY;
            if (tilePositionY < midPointScale)
            {
                // Same mapping as the road source; both must change together or the two layers
                // will misalign.
                inverseTilePositionY = midPointScale - Convert.ToDouble(tilePositionY) - 1.0;
            }
            else
            {
                inverseTilePositionY = (Convert.ToDouble(tilePositionY) + 1 - midPointScale) * -1;
            }

            // Construct the tile URL
            string aerialUrl = String.Format(AERIAL_MAP_URL, tilePositionX, inverseTilePositionY, yahooMapsZoomLevel);

            // Return the URI
            return new Uri(aerialUrl, UriKind.Absolute);
        }
    }
}
