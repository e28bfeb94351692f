/*
 * Supplies Telerik map tiles from three web tile servers: a road map, a second road map and an
 * aerial map. The provider registers all three sources and adds a set-source command for each with
 * localized labels and theme icons. It starts on the road or aerial source chosen by the MapMode
 * passed in. ApplySourceModes keeps the Mode property in step as the active source changes, and
 * Clone rebuilds a provider from that mode.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls.Map;
using Telerik.Windows.Controls;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class OpenMapProvider : TiledProvider, ICloneable
    {
        /// <summary>
        /// Set by the constructor and by ApplySourceModes; it reads Aerial only when the source at
        /// SupportedSources index 2 is applied, otherwise Road.
        /// </summary>
        private MapMode m_mode;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenMapProvider"/> class.
        /// </summary>
        public OpenMapProvider(MapMode mode)
        {
            // The sources are registered under their own UniqueId values, and those ids are what
            // SetMapSource and ApplySourceModes later receive.
            OpenMapMainSource originalSource = new OpenMapMainSource();
            MapSources.Add( originalSource.UniqueId, originalSource );

            OpenMapQuestSource questSource = new OpenMapQuestSource();
            MapSources.Add( questSource.UniqueId, questSource );

            OpenMapAerialSource aerialSource = new OpenMapAerialSource();
            MapSources.Add( aerialSource.UniqueId, aerialSource );

            // The commands are registered before the initial source is chosen; each command is
            // tied to a source by its type.
            SetupCommands();

            m_mode = mode;

            // Any mode other than Road starts on the aerial source, and Road starts on the main
            // source and never on the second road source.
            if ( mode == MapMode.Road )
            {
                SetMapSource( originalSource.UniqueId );
            }
            else
            {
                SetMapSource( aerialSource.UniqueId );
            }
        }

        public MapMode Mode
        {
            get
            {
                return m_mode;
            }
        }

        private void SetupCommands()
        {
            // The inherited bindings are cleared first, so only the three commands registered
            // below remain.
            this.CommandBindingCollection.Clear();

            this.RegisterSetSourceCommand( typeof( OpenMapMainSource ), 
                                           LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_12"),
                                           null,
                                           new System.Uri("/Telerik.Windows.Controls.DataVisualization;component/themes/road.png", System.UriKind.RelativeOrAbsolute),
                                           null,
                                           null );
            
            this.RegisterSetSourceCommand( typeof( OpenMapQuestSource ),
                                           LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_13"),
                                           null,
                                           new System.Uri("/Telerik.Windows.Controls.DataVisualization;component/themes/road.png", System.UriKind.RelativeOrAbsolute), 
                                           null,
                                           null);

            this.RegisterSetSourceCommand( typeof( OpenMapAerialSource ),
                                           LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_14"),
                                           null,
                                           new System.Uri("/Telerik.Windows.Controls.DataVisualization;component/themes/aerial.png", System.UriKind.RelativeOrAbsolute), 
                                           null,
                                           null);
        }

        public override ISpatialReference SpatialReference
        {
            get
            {
                // Each read returns a new MercatorProjection instance.
                return new MercatorProjection();
            }
        }

        /// <summary>
        /// Applies the source modes.
        /// </summary>
        /// <param name="uniqueId">The unique id.</param>
        protected override string ApplySourceModes(string uniqueId)
        {
            // Any source id other than the one at SupportedSources index 2 sets Road mode, so both
            // road sources count as Road.
            if ( uniqueId == SupportedSources[2] )
            {
                m_mode = MapMode.Aerial;
            }
            else
            {
                m_mode = MapMode.Road;
            }

            return base.ApplySourceModes( uniqueId );
        }

        /// <summary>
        /// Creates a deep copy of the provider.
        /// </summary>
        public object Clone()
        {
            // Only the mode is copied into the new provider. If the second road source is active,
            // Mode is Road, so the clone starts on the main road source.
            return new OpenMapProvider(m_mode);
        }
    }

	/// <summary>
	/// The {prefix} placeholder in the URL template is filled from the three prefixes a, b and c.
	/// </summary>
	public class OpenMapMainSource : OsmTileMapSource
	{
        private static readonly string[] TilePathPrefixes = new string[3] 
                                                            { "a", "b", "c" };

        public OpenMapMainSource()
            : base("http://{prefix}.tile.openstreetmap.org/{zoom}/{x}/{y}.png", 
                   TilePathPrefixes )
        {       
        }

	}

	/// <summary>
	/// The URL template has no {prefix} placeholder, so the prefix list passed to the base class is
	/// not used in the tile address.
	/// </summary>
	public class OpenMapQuestSource : OsmTileMapSource
	{
        private static readonly string[] TilePathPrefixes = new string[3] 
                                                            { "a", "b", "c" };

        public OpenMapQuestSource()
            : base("http://otile1.mqcdn.com/tiles/1.0.0/osm/{zoom}/{x}/{y}.png", 
                   TilePathPrefixes )
        {
        }
    }

	public class OpenMapAerialSource : OsmTileMapSource
	{
        private static readonly string[] TilePathPrefixes = new string[3] 
                                                            { "a", "b", "c" };

        public OpenMapAerialSource()
            : base("http://oatile1.mqcdn.com/naip/{zoom}/{x}/{y}.png ", 
                   TilePathPrefixes )
        {
        }
    }
}
