// Stand-in for Telerik RadControls for Silverlight: MapProviderBase and BingMapProvider of
// Telerik.Windows.Controls.Map (the map renderer is not rebuilt: a provider holds its sources and the commands of its
// source menu; the Bing Maps tile service, keyed and outside, can't be had, so its sources address no tiles).
using System;
using System.Collections.Generic;

namespace Telerik.Windows.Controls.Map
{
    public abstract class MapProviderBase
    {
        private readonly List<MapCommand> m_commands = new List<MapCommand>();

        public abstract ISpatialReference SpatialReference { get; }

        public abstract void SetMapSource(string uniqueId);

        /// <summary>The commands of the map's source menu.</summary>
        public List<MapCommand> Commands
        {
            get { return m_commands; }
        }
    }

    /// <summary>A command of the map's source menu; IsAllowed shows or hides it.</summary>
    public class MapCommand
    {
        public MapCommand(string text)
        {
            Text = text;
            IsAllowed = true;
        }

        public string Text { get; private set; }
        public bool IsAllowed { get; set; }
    }

    public class BingMapProvider : TiledProvider
    {
        private sealed class BingSource : TiledMapSource
        {
            private readonly string m_id;

            public BingSource(string id) : base(1, 20, 256, 256)
            {
                m_id = id;
            }

            public override string UniqueId
            {
                get { return m_id; }
            }

            protected override Uri GetTile(int tileLevel, int tilePositionX, int tilePositionY)
            {
                return null;
            }
        }

        public BingMapProvider(MapMode mode, bool labelVisible, string applicationId)
        {
            ApplicationId = applicationId;
            IsLabelVisible = labelVisible;
            foreach (MapMode sourceMode in new[] { MapMode.Road, MapMode.Aerial, MapMode.Birdseye })
            {
                BingSource source = new BingSource("Bing" + sourceMode);
                MapSources.Add(source.UniqueId, source);
                Commands.Add(new MapCommand(sourceMode.ToString()));
            }
            Mode = mode;
            SetMapSource("Bing" + mode);
        }

        public string ApplicationId { get; private set; }
        public bool IsLabelVisible { get; set; }
        public MapMode Mode { get; private set; }
    }
}
