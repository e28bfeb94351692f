/*
 * Describes one dragged wallboard item as a kind from DragDropItemType plus a numeric Id. The
 * single-argument constructor leaves Id at its default of 0.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public class DragDropItem
    {
        public DragDropItem(DragDropItemType type, int id)
        {
            Type = type;
            Id = id;
        }

        public DragDropItem(DragDropItemType type)
        {
            Type = type;
        }

        public DragDropItemType Type { get; set; }
        public int Id { get; set; }

        /// <summary>
        /// Members are numbered in declaration order from 0, so inserting one in the middle shifts
        /// the numeric value of every later member.
        /// </summary>
        public enum DragDropItemType
        {
            Queue,
            QueueStatistic,
            AgentStatistic,
            Graph,
            TitleBar,
            CompanyLogo,
            MessageBar,
            RankedAgents,
            WebBrowser,
            QueueTable,
            AgentTable,
            // Kinds the wallboard's palette and page also drag (032 Configuration, 091 MainPage).
            Agent,
            Skill,
            AgentSkillCombo,
            KeepAlive,
            Clock,
            Announcement,
            Carousel,
            DefaultBackground,
            Text,
            Custom,
            SummaryStatistic,
            Tile,
            MarqueeQueue,
            MarqueeAlarm,
            MarqueeNews,
            MarqueeRunningCall,
            ImageCellControl,
            ListViewCellControl,
            GridViewCellControl
        }
    }
}
