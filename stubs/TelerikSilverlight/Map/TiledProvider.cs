// Stand-in for Telerik RadControls for Silverlight: the tiled map providers and tile sources of
// Telerik.Windows.Controls.Map (the map renderer is not rebuilt: a provider holds its sources, the selected
// one and its source commands; a source computes tile addresses).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Input;

namespace Telerik.Windows.Controls.Map
{
    public enum MapMode
    {
        Road,
        Aerial,
        Birdseye
    }

    /// <summary>A projection between geographic locations and logical map coordinates (0..1 across the world).</summary>
    public interface ISpatialReference
    {
        System.Windows.Point GeographicToLogical(Location geographicPoint);
        Location LogicalToGeographic(System.Windows.Point logicalPoint);
    }

    /// <summary>The spherical Mercator projection of web map tiles.</summary>
    public class MercatorProjection : ISpatialReference
    {
        public System.Windows.Point GeographicToLogical(Location geographicPoint)
        {
            double sinLatitude = Math.Sin(geographicPoint.Latitude * Math.PI / 180.0);
            double y = 0.5 - Math.Log((1 + sinLatitude) / (1 - sinLatitude)) / (4 * Math.PI);
            return new System.Windows.Point((geographicPoint.Longitude + 180.0) / 360.0, y);
        }

        public Location LogicalToGeographic(System.Windows.Point logicalPoint)
        {
            double latitude = 90.0 - 360.0 * Math.Atan(Math.Exp((logicalPoint.Y - 0.5) * 2 * Math.PI)) / Math.PI;
            return new Location(latitude, logicalPoint.X * 360.0 - 180.0);
        }
    }

    public abstract class TiledMapSource
    {
        protected TiledMapSource(int minZoomLevel, int maxZoomLevel, int tileWidth, int tileHeight)
        {
            MinZoomLevel = minZoomLevel;
            MaxZoomLevel = maxZoomLevel;
            TileWidth = tileWidth;
            TileHeight = tileHeight;
        }

        public int MinZoomLevel { get; private set; }
        public int MaxZoomLevel { get; private set; }
        public int TileWidth { get; private set; }
        public int TileHeight { get; private set; }

        public virtual string UniqueId
        {
            get { return GetType().FullName; }
        }

        public event EventHandler InitializeCompleted;

        public virtual void Initialize()
        {
            RaiseIntializeCompleted();
        }

        protected void RaiseIntializeCompleted()
        {
            EventHandler handler = InitializeCompleted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Address of the tile at the given zoom level and position.</summary>
        public Uri GetTileUri(int tileLevel, int tilePositionX, int tilePositionY)
        {
            return GetTile(tileLevel, tilePositionX, tilePositionY);
        }

        protected abstract Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY);

        /// <summary>The map zoom level of a tile level (tile levels count from a single pixel, so 256-pixel tiles start 8 levels up).</summary>
        protected int ConvertTileToZoomLevel(int tileLevel)
        {
            return tileLevel - (int)Math.Round(Math.Log(TileWidth, 2));
        }
    }

    /// <summary>An OpenStreetMap-style source: {prefix}, {zoom}, {x}, {y} of the template are filled per tile.</summary>
    public class OsmTileMapSource : TiledMapSource
    {
        private readonly string m_template;
        private readonly string[] m_prefixes;

        public OsmTileMapSource(string tileUrlTemplate, string[] tilePathPrefixes)
            : base(1, 18, 256, 256)
        {
            m_template = tileUrlTemplate;
            m_prefixes = tilePathPrefixes;
        }

        protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
        {
            string prefix = m_prefixes != null && m_prefixes.Length > 0
                ? m_prefixes[(tilePositionX + tilePositionY) % m_prefixes.Length] : string.Empty;
            return new Uri(m_template.Trim()
                .Replace("{prefix}", prefix)
                .Replace("{zoom}", tileLevel.ToString(CultureInfo.InvariantCulture))
                .Replace("{x}", tilePositionX.ToString(CultureInfo.InvariantCulture))
                .Replace("{y}", tilePositionY.ToString(CultureInfo.InvariantCulture)), UriKind.Absolute);
        }
    }

    public abstract class TiledProvider : MapProviderBase
    {
        private readonly Dictionary<string, TiledMapSource> m_sources = new Dictionary<string, TiledMapSource>();
        private readonly CommandBindingCollection m_commands = new CommandBindingCollection();
        private readonly Dictionary<Type, string> m_sourceLabels = new Dictionary<Type, string>();

        public Dictionary<string, TiledMapSource> MapSources
        {
            get { return m_sources; }
        }

        /// <summary>The unique ids of the sources, in the order they were added.</summary>
        public string[] SupportedSources
        {
            get { return new List<string>(m_sources.Keys).ToArray(); }
        }

        public string CurrentSource { get; private set; }

        public CommandBindingCollection CommandBindingCollection
        {
            get { return m_commands; }
        }

        public override ISpatialReference SpatialReference
        {
            get { return new MercatorProjection(); }
        }

        public override void SetMapSource(string uniqueId)
        {
            if (!m_sources.ContainsKey(uniqueId))
            {
                throw new ArgumentException("Unknown map source " + uniqueId, "uniqueId");
            }
            CurrentSource = ApplySourceModes(uniqueId);
        }

        protected virtual string ApplySourceModes(string uniqueId)
        {
            return uniqueId;
        }

        /// <summary>Registers the command that selects the sources of the given type (label shown on the map's source menu).</summary>
        protected void RegisterSetSourceCommand(Type sourceType, string text, object dataTemplate, Uri imageUri, object toolTip, object parameter)
        {
            m_sourceLabels[sourceType] = text;
        }

        public string GetSourceLabel(Type sourceType)
        {
            string text;
            return m_sourceLabels.TryGetValue(sourceType, out text) ? text : null;
        }
    }
}
