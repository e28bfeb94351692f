/*
 * Supplies a Telerik tiled map provider that offers road and aerial tile sources and records which
 * one is shown. The constructor registers both sources, replaces the base command bindings with
 * one command per source, and selects the starting source. ApplySourceModes keeps the recorded
 * mode in step when the displayed source changes, and Clone uses that mode to build a new provider
 * showing the same kind of map.
 */
using System;
using System.Windows;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// Clone builds a new provider from the current mode, so only the road/aerial choice carries
    /// over.
    /// </summary>
    public class YahooMapProvider : TiledProvider, ICloneable
    {
        // Local members
        private MapMode m_mode = MapMode.Road;

        public YahooMapProvider(MapMode mode)
            : base()
        {
            YahooMapRoadSource road = new YahooMapRoadSource();
            this.MapSources.Add(road.UniqueId, road);

            YahooMapAerialSource aerial = new YahooMapAerialSource();
            this.MapSources.Add(aerial.UniqueId, aerial);

            // Register the map sources as commands
            SetupCommands();

            // Set the default map mode to show
            m_mode = mode;
            // Any mode other than Road, not just Aerial, starts on the aerial source.
            if (mode == MapMode.Road)
            {
                SetMapSource(road.UniqueId);
            }
            else
            {
                SetMapSource(aerial.UniqueId);
            }
        }

        /// <summary>
        /// Gets the map mode for this provider.
        /// </summary>
        public MapMode Mode
        {
            get
            {
                return m_mode;
            }
        }

        #region Command Registration

        private void SetupCommands()
        {
            // Clearing first leaves exactly the two source-switching commands registered below.
            this.CommandBindingCollection.Clear();

            // Register other map source types as commands
            this.RegisterSetSourceCommand(typeof(YahooMapRoadSource), LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_15"), null,
                new Uri("/Telerik.Windows.Controls.DataVisualization;component/themes/road.png", UriKind.RelativeOrAbsolute), null, null);
            this.RegisterSetSourceCommand(typeof(YahooMapAerialSource), LocalizationHelper.GetStringResource("CALLMAPPING_LABEL_16"), null,
                new Uri("/Telerik.Windows.Controls.DataVisualization;component/themes/aerial.png", UriKind.RelativeOrAbsolute), null, null);
        }

        /// <summary>
        /// Override to provide the specific spatial reference for the Yahoo map data.
        /// </summary>
        public override ISpatialReference SpatialReference
        {
            get
            {
                // A new projection is created on every read.
                return new MercatorProjection();
            }
        }

        protected override string ApplySourceModes(string uniqueId)
        {
            // The first supported source counts as road; any other source id is recorded as aerial
            // before the base class applies it.
            if (uniqueId == this.SupportedSources[0])
            {
                m_mode = MapMode.Road;
            }
            else
            {
                m_mode = MapMode.Aerial;
            }
            return base.ApplySourceModes(uniqueId);
        }

        #endregion

        #region ICloneable Implementation

        public object Clone()
        {
            return new YahooMapProvider(m_mode);
        }

        #endregion
    }
}
