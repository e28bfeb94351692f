/*
 * Holds a complete wallboard layout: a Rows by Columns grid, title, logo, footer, background,
 * colour settings, culture and font names, and the movable entities placed on the grid. The enums
 * that cells and entities share sit beside it: call scope, aspect ratio, graph type, message bar
 * direction, entity type and animation.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public sealed class WallboardDefinition
    {
        #region Public Members
        public double ContentOpacity { get; set; }
        public int Rows { get; set; }
        public int Columns { get; set; }

        public TitleBar TitleBar { get; set; }
        public LogoImage LogoImage { get; set; }
        public FooterBar FooterBar { get; set; }

        public List<MovableEntity> MovableEntities { get; set; }

        public ColorRange BackgroundColorRange { get; set; }
        public Color ForegroundColor { get; set; }
        public string CultureName { get; set; }
        public Background Background { get; set; }
        public string FontFamilyName { get; set; }

        public AnimationType AnimationType { get; set; }
        public AspectRatio AspectRatio { get; set; }
        public ManualLayout ManualLayoutMode { get; set; }

        public bool PerCellColorScheme { get; set; }

        #endregion
    }

    #region Enums
    /// <summary>
    /// Aliases share values with the main names, so UNKNOWN equals None and ALL equals Both. None
    /// is the zero value and a new StatisticCell's default.
    /// </summary>
    public enum CallScope
    {
        None = 0,
        Internal,
        External,
        Both,
        // the names the graph settings (032) use
        UNKNOWN = None, INTERNAL = Internal, EXTERNAL = External, ALL = Both
    }

    public enum AspectRatio
    {
        Ratio1to1618,
        Ratio1to1,
        Ratio1to11,
        Ratio1to12,
        Ratio1to13,
        Ratio1to14,
        Ratio1to15,
        Ratio1to16,
        Ratio1to17,
        Ratio1to18,
        Ratio1to19,
        Ratio1to2,
    }

    public enum GraphType
    {
        Area,
        Bar,
        Line
    }

    public enum MessageBarDirection
    {
        LeftToRight,
        RightToLeft
    }

    /// <summary>
    /// Has one member per kind of MovableEntity payload; QueueTable and AgentTable both carry a
    /// TableCell.
    /// </summary>
    public enum MovableEntityType
    {
        QueueStatisticCell,
        QueueStatisticsCell,
        Graph,
        MessageBar,
        RankedAgents,
        WebBrowser,
        QueueTable,
        AgentTable
    }

    /// <summary>
    /// None is listed last, so an unassigned AnimationType is RollingBiDirectional, not None.
    /// </summary>
    public enum AnimationType
    {
        RollingBiDirectional,
        RollingUniDirectional,
        Fade,
        Size,
        Color,
        Flash,
        None
    }
    #endregion
}
