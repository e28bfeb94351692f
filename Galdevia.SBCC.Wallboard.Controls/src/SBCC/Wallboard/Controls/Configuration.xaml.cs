/*
 * Builds a side panel of draggable items, grouped into panel bar sections, from which wallboard
 * widgets are dragged. Setup runs first: it localizes headers and either makes the XAML demo items
 * draggable or puts a placeholder into the queue, queue statistic and league table sections.
 * SetupConfiguationItems later replaces placeholders with service data, naming each item as a
 * prefix plus its numeric id. When a drag starts, RadPanelBarItem_DragInit picks the category from
 * the expanded section, recovers the id from the name or header text, and hands a DragDropItem to
 * the Telerik drag manager. Expanding or collapsing raises ExpandedChanged, and Close detaches
 * drag handlers.
 */
namespace Galdevia.SBCC.Wallboard.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Ink;
    using System.Windows.Media.Imaging;
    using System.Windows.Controls.Primitives;

    using Telerik.Windows.DragDrop;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Input;
        
    using Galdevia.SBCC.Wallboard;
    using Galdevia.SBCC.Wallboard.BusinessLogic;
    using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
    
    using Foundation = Galdevia.SBCC.Foundation;
    using ServiceAgents = Foundation.ServiceAgents;
    using System.Security.Cryptography;
    using Galdevia.SBCC.Foundation.ServiceAgents.managementService;

    public partial class Configuration : UserControl
    {

        /// <summary>
        /// Agent statistics that are excluded from the league table statistics
        /// </summary>
        private static readonly int[] m_blockedAgentStatistics = { 5, 6, 7, 8 };

        /////////////////////////////////////////////////////////////////////////
        // This argument class defines custom arguments which are needed when
        // an expander value has been changed
        //

        /// <summary>
        /// This argument class defines custom arguments which are needed when an expander value has been changed
        /// </summary>
        public class ExpandedChangedEventArgs : EventArgs
        {
            /// <summary>
            /// This member is used to store the boolean information for the event
            /// </summary>
            private readonly bool m_expanded;

            /////////////////////////////////////////////////////////////////////
            // standard accessor functions.
            //
            public bool Expanded { get { return m_expanded; } }

            /// <summary>
            /// Setup constructor
            /// </summary>
            /// <param name="expanded">Is the expander widget expanded or not</param>
            public ExpandedChangedEventArgs(bool expanded)
            {
                m_expanded = expanded;
            }
        }

        /// <summary>
        /// Defines the expander widget has changed event delegate
        /// </summary>
        public delegate void ExpandedChangedEventHandler(object sender, ExpandedChangedEventArgs e);

        // the event object that holds the list of event handlers
        private ExpandedChangedEventHandler m_expandedChanged;

        /// <summary>
        /// Event mechanism expander widget has changed
        /// </summary>
        public event ExpandedChangedEventHandler ExpandedChanged
        {
            // Handlers are stored in the private m_expandedChanged delegate, which
            // RaiseExpandedChanged invokes; adding the same handler twice makes it run twice per
            // change, because delegate combination keeps duplicates.
            add
            {
                // event handlers are added directly to the event object
                m_expandedChanged += value;
            }
            remove
            {
                // Removing a handler that was never added leaves the delegate unchanged; removing
                // the last one sets m_expandedChanged back to null, which RaiseExpandedChanged
                // checks before invoking.
                m_expandedChanged -= value;
            }
        }

        /// <summary>
        /// Unique name for a queue item
        /// </summary>
        private const string NAME_PREFIX_QUEUE = "Queue_";

        /// <summary>
        /// Unique name for a queue statistic item
        /// </summary>
        private const string NAME_PREFIX_QUEUE_STATISTIC = "QueueStatistic_";

        /// <summary>
        /// Unique name for an agent statistic item
        /// </summary>
        private const string NAME_PREFIX_AGENT_STATISTIC = "AgentStatistic_";

        /// <summary>
        /// Unique name for a league table statistic item
        /// </summary>
        private const string NAME_PREFIX_LTAGENT_STATISTIC = "LTAgentStatistic_";

        /////////////////////////////////////////////////////////////////////////
        // Constructors
        //

        /// <summary>
        /// Setup and default constructor
        /// </summary>
        public Configuration()
        {            
            // Required to initialize variables
            InitializeComponent();
        }

        /////////////////////////////////////////////////////////////////////////
        // public methods
        //
        
        /// <summary>
        /// Setup the resource objects for the custumizable controls bar
        /// </summary>
        /// <param name="definitionMgr">The current definition</param>
        public void Setup(WallboardDefinitionManager definitionMgr)
        {
            // setup locals strings
            SetupLocalizedUI();

            // setup default style
            this.Border1.Style = Application.Current.Resources["ConfigurationBorder"] as Style;

            // In disconnected demo mode the queue, queue statistic and league table sections keep
            // the items the XAML defines and only need dragging switched on; otherwise their
            // contents are replaced by placeholders until SetupConfiguationItems supplies service
            // data.
            if (DebugTools.DEMO_DISCONNECTED_MODE)
            {
                foreach (RadPanelBarItem item in this.Queues.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }

                foreach (RadPanelBarItem item in this.QueueStatistics.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }

                foreach (RadPanelBarItem item in this.LeagueTableStatistics.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }
            }
            else
            {
                // remove items from items control
                this.Queues.Items.Clear();
                this.QueueStatistics.Items.Clear();
                this.LeagueTableStatistics.Items.Clear();

                // set temporary element
                RadPanelBarItem tempItem = new RadPanelBarItem();
                // The placeholder gets a generated name rather than a prefix-plus-id name, and
                // dragging is never enabled on it, so it only serves as a label.
                tempItem.Name = VisualControlTreeUtility.GetRandomName<RadPanelBarItem>();
                // WALLBOARD_LABEL_26 is the shown text of each placeholder; all three sections use
                // the same header.
                tempItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_26");
                tempItem.Margin = new Thickness(5, 1, 0, 1);
                // Leaving exactly one placeholder keeps the section count at 1, below every
                // threshold SetupConfiguationItems checks, so the first data load replaces it.
                this.Queues.Items.Add(tempItem);

                // set temporary element
                tempItem = new RadPanelBarItem();
                tempItem.Name = VisualControlTreeUtility.GetRandomName<RadPanelBarItem>();
                tempItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_26");
                tempItem.Margin = new Thickness(5, 1, 0, 1);
                this.QueueStatistics.Items.Add(tempItem);

                // set temporary element
                tempItem = new RadPanelBarItem();
                tempItem.Name = VisualControlTreeUtility.GetRandomName<RadPanelBarItem>();
                tempItem.Header = LocalizationHelper.GetStringResource("WALLBOARD_LABEL_26");
                tempItem.Margin = new Thickness(5, 1, 0, 1);
                this.LeagueTableStatistics.Items.Add(tempItem);
            }
            
            // Graphs, Extras and Browsers come from the XAML in both modes, so their items are
            // made draggable here unconditionally; DragInit identifies them by header text, which
            // SetupLocalizedUI set at the start of this method.
            foreach (RadPanelBarItem item in this.Graphs.Items)
            {
                DragDropManager.SetAllowDrag(item, true);
                DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.Extras.Items)
            {
                DragDropManager.SetAllowDrag(item, true);
                DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.Browsers.Items)
            {
                DragDropManager.SetAllowDrag(item, true);
                DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }
        }

        /// <summary>
        /// Setup the configuration panel after receiving data from the MSMS
        /// </summary>
        /// <param name="queues">The list of queues</param>
        /// <param name="queueStatistics">The list of queue statistics</param>
        /// <param name="agentStatistics">The list of statistics</param>
        /// <param name="browserEnabled">Indicates whether the browser widgets should be enabled or not</param>
        public void SetupConfiguationItems(List<ServiceAgents.managementService.HuntGroup> queues, List<ServiceAgents.managementService.StatLookup> queueStatistics, List<StatLookup> agentStatistics, bool browserEnabled)
        {
            // A section is filled only while it holds fewer than five items, such as the single
            // placeholder from Setup; e.g. once 12 queues are loaded, later calls leave the
            // section alone, but with only 3 queues a later call rebuilds it. A null list skips
            // the section.
            if (queues != null && this.Queues.Items.Count < 5)
            {
                // Clearing first means a rebuild never duplicates entries, and the loop further
                // down attaches drag handlers to exactly the items added here.
                this.Queues.Items.Clear();

                foreach (ServiceAgents.managementService.HuntGroup queue in queues)
                {
                    RadPanelBarItem tempItem = new RadPanelBarItem();
                    // The name encodes the id after a fixed prefix; DragInit strips
                    // NAME_PREFIX_QUEUE and parses the rest, so queue 42 becomes "Queue_42" and is
                    // read back as 42. The header is display text only.
                    tempItem.Name = NAME_PREFIX_QUEUE + queue.HuntGroupId.ToString();
                    tempItem.Header = queue.Name;
                    tempItem.Margin = new Thickness(5, 1, 0, 1);
                    this.Queues.Items.Add(tempItem);
                }
                
                foreach (RadPanelBarItem item in this.Queues.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }
            }

            // Queue statistics are rebuilt while the section holds fewer than ten items, for
            // instance the single placeholder.
            if (queueStatistics != null && this.QueueStatistics.Items.Count < 10)
            {
                // List.Sort reorders the caller's list in place, using the display names
                // CompareNames looks up, so the section lists statistics alphabetically by shown
                // name.
                queueStatistics.Sort(CompareNames);
                this.QueueStatistics.Items.Clear();

                foreach (ServiceAgents.managementService.StatLookup statistic in queueStatistics)
                {
                    RadPanelBarItem tempItem = new RadPanelBarItem();
                    // Same naming scheme as queues, e.g. statistic 3 becomes "QueueStatistic_3";
                    // the header comes from Statistic.GetName rather than from the lookup record.
                    tempItem.Name = NAME_PREFIX_QUEUE_STATISTIC + statistic.StatId.ToString();
                    tempItem.Header = Statistic.GetName(statistic.StatId, null);
                    tempItem.Margin = new Thickness(5, 1, 0, 1);
                    this.QueueStatistics.Items.Add(tempItem);
                }

                foreach (RadPanelBarItem radPanelBarItem in this.QueueStatistics.Items)
                {
                    DragDropManager.SetAllowDrag(radPanelBarItem, true);
                    DragDropManager.AddDragInitializeHandler(radPanelBarItem, RadPanelBarItem_DragInit);
                }
            }
            
            // Rebuilt while the section holds four or fewer items, matching the four ids this
            // section accepts.
            if (agentStatistics != null && this.AgentStatistics.Items.Count <= 4)
            {
                agentStatistics.Sort(CompareNames);
                this.AgentStatistics.Items.Clear();

                foreach (ServiceAgents.managementService.StatLookup st in agentStatistics)
                {
                    // Only statistics 5, 6, 7 and 8 enter this section; these are the ids
                    // m_blockedAgentStatistics keeps out of the league table, so the two sections
                    // split the agent statistic list between them.
                    if (st.StatId == 5 || st.StatId == 6
                        || st.StatId == 7 || st.StatId == 8)                   
                    {
                        RadPanelBarItem tempItem = new RadPanelBarItem();
                        // Concatenating the int yields the same text as ToString, e.g.
                        // "AgentStatistic_7", which DragInit case 2 parses back to 7.
                        tempItem.Name = NAME_PREFIX_AGENT_STATISTIC + st.StatId;
                        tempItem.Header = Statistic.GetName(st.StatId, null);
                        tempItem.Margin = new Thickness(5, 1, 0, 1);
                        this.AgentStatistics.Items.Add(tempItem);
                    }
                }

                foreach (RadPanelBarItem item in this.AgentStatistics.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }
            }

            // The league table is filled from the same agentStatistics list, independently of the
            // block above, with its own threshold of fewer than ten items.
            if (agentStatistics != null && this.LeagueTableStatistics.Items.Count < 10)
            {
                // The list may already be sorted by the block above; sorting here keeps this
                // section ordered when that block was skipped by its threshold.
                agentStatistics.Sort(CompareNames);                
                this.LeagueTableStatistics.Items.Clear();

                foreach (ServiceAgents.managementService.StatLookup st in agentStatistics)
                {
                    // Every id outside m_blockedAgentStatistics (5 to 8) becomes a league table
                    // entry, e.g. ids 1, 5 and 9 give entries for 1 and 9 only.
                    if (!m_blockedAgentStatistics.Contains(st.StatId))
                    {
                        RadPanelBarItem tempItem = new RadPanelBarItem();
                        // DragInit case 3 strips exactly this prefix's length before parsing, so
                        // the name must use this prefix for the id to come back intact.
                        tempItem.Name = NAME_PREFIX_LTAGENT_STATISTIC + st.StatId;
                        tempItem.Header = Statistic.GetName(st.StatId, null);
                        tempItem.Margin = new Thickness(5, 1, 0, 1);
                        this.LeagueTableStatistics.Items.Add(tempItem);
                    }
                }

                foreach (RadPanelBarItem item in this.LeagueTableStatistics.Items)
                {
                    DragDropManager.SetAllowDrag(item, true);
                    DragDropManager.AddDragInitializeHandler(item, RadPanelBarItem_DragInit);
                }
            }

            // The browser section is only ever made visible here; passing false leaves its current
            // visibility unchanged.
            if (browserEnabled)
            {
                this.Browsers.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Expand the max panel 
        /// </summary>
        public void Expand()
        {
            // Only opens the expander; the Expanded handler then raises ExpandedChanged and hides
            // the tooltip.
            this.radExpander.IsExpanded = true;
        }

        /// <summary>
        /// Close the panel 
        /// </summary>
        public void Close()
        {
            // Detaches the drag start handler from each listed section's items so
            // RadPanelBarItem_DragInit no longer runs for them; the items themselves stay in the
            // lists.
            foreach (RadPanelBarItem item in this.Queues.Items)
            {
                // Remove DragInt Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.QueueStatistics.Items)
            {
                // Remove DragInt Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.LeagueTableStatistics.Items)
            {
                // Remove DragInt Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.Graphs.Items)
            {
                // Remove DragInit Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.Extras.Items)
            {
                // Remove DragInit Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }

            foreach (RadPanelBarItem item in this.Browsers.Items)
            {
                // Remove DragInit Event
                DragDropManager.RemoveDragInitializeHandler(item, RadPanelBarItem_DragInit);
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // protected methods
        //

        /// <summary>
        /// Event handler for drag start
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">Event arguments</param>
        protected void RadPanelBarItem_DragInit(object sender, DragInitializeEventArgs e)
        {
            // The handler is attached per item, so the sender is the item being dragged; any other
            // sender ends in the exception at the bottom.
            RadPanelBarItem chosenListBoxItem = sender as RadPanelBarItem;

            if (chosenListBoxItem != null)
            {
                // The dragged item's category is taken from the expanded section of radPanelBar,
                // not from the item's own parent; -1 means no section is open.
                int expandedIndex = -1;
                // The loop stops at the first expanded section, so if several were open the lowest
                // index would decide.
                for (int i = 0; i < this.radPanelBar.Items.Count; i++)
                {
                    RadPanelBarItem panel = this.radPanelBar.Items[i] as RadPanelBarItem;

                    if (panel != null && panel.IsExpanded)
                    {
                        expandedIndex = i;
                        break;
                    }
                }

                if (-1 != expandedIndex)
                {

                    BitmapImage iconBitmap = new BitmapImage();
                    DragDropItem dragDropItem;

                    // Section indices must match the panel bar order in the XAML: 0 queues, 1
                    // queue statistics, 2 agent statistics, 3 league table, 4 graphs, 5 extras, 6
                    // browsers.
                    switch (expandedIndex)
                    {
                        case 0:
                            iconBitmap.UriSource = new Uri("Images/Queues.png", UriKind.Relative);
                            // Strips the prefix and parses the remaining digits, e.g. "Queue_42"
                            // gives 42; a name without a numeric tail makes Int32.Parse throw.
                            int idQueue = Int32.Parse(chosenListBoxItem.Name.Substring(NAME_PREFIX_QUEUE.Length));
                            dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.Queue, idQueue);
                            break;
                        case 1:
                            iconBitmap.UriSource = new Uri("Images/Statistics.png", UriKind.Relative);
                            int idQueueStatistic = Int32.Parse(chosenListBoxItem.Name.Substring(NAME_PREFIX_QUEUE_STATISTIC.Length));
                            dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.QueueStatistic, idQueueStatistic);
                            break;
                        case 2:
                            iconBitmap.UriSource = new Uri("Images/Statistics.png", UriKind.Relative);
                            int idAgentStatistic = Int32.Parse(chosenListBoxItem.Name.Substring(NAME_PREFIX_AGENT_STATISTIC.Length));
                            dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.AgentStatistic, idAgentStatistic);
                            break;
                        case 3:
                            iconBitmap.UriSource = new Uri("Images/Ranking.png", UriKind.Relative);
                            int idAgentLeagueTable = Int32.Parse(chosenListBoxItem.Name.Substring(NAME_PREFIX_LTAGENT_STATISTIC.Length));
                            dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.RankedAgents, idAgentLeagueTable);
                            break;
                        case 4:
                            iconBitmap.UriSource = new Uri("Images/Graphs.png", UriKind.Relative);
                            // Graph items carry no id in their names, so the header is compared
                            // with the localized strings SetupLocalizedUI assigned; the graph's
                            // position, 0 to 2, becomes the payload id.
                            string graphHeader = chosenListBoxItem.Header.ToString();
                            if (graphHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_1")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.Graph, 0);
                            }
                            else if (graphHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_2")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.Graph, 1);
                            }
                            else if (graphHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_3")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.Graph, 2);
                            }
                            else
                            {
                                // A header matching none of the graph strings aborts the drag with
                                // an exception.
                                throw new WallboardException("Invalid graph payload type");
                            }

                            break;
                        // Extras map header text to a widget type without an id; the match only
                        // works while headers and lookups come from the same localized resources.
                        case 5:
                            iconBitmap.UriSource = new Uri("Images/Extras.png", UriKind.Relative);
                            string extrasHeader = chosenListBoxItem.Header.ToString();
                            if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_1")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.MarqueeQueue);
                            }
                            else if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_3")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.MarqueeAlarm);
                            }
                            else if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_4")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.MarqueeNews);
                            }
                            else if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_5")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.WebBrowser);
                            }
                            else if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_6")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.Clock);
                            }
                            else if (extrasHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_7")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.MarqueeRunningCall);
                            }
                            else
                            {
                                throw new WallboardException("Invalid extra payload type");
                            }

                            break;
                        // Browser entries 1 to 4 become WebBrowser payloads with ids 0 to 3, again
                        // matched by header text.
                        case 6:
                            iconBitmap.UriSource = new Uri("Images/Web.png", UriKind.Relative);
                            string browserHeader = chosenListBoxItem.Header.ToString();
                            if (browserHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_1")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.WebBrowser, 0);
                            }
                            else if (browserHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_2")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.WebBrowser, 1);
                            }
                            else if (browserHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_3")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.WebBrowser, 2);
                            }
                            else if (browserHeader.Equals(LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_4")))
                            {
                                dragDropItem = new DragDropItem(DragDropItem.DragDropItemType.WebBrowser, 3);
                            }
                            else
                            {
                                throw new WallboardException("Invalid browser payload type");
                            }

                            break;
                        // An expanded index above 6 has no mapping and aborts the drag.
                        default:
                            throw new WallboardException("Invalid panel bar expanded index");
                    }

                    // Builds the drag visual: a two-column grid with the section icon in an
                    // auto-sized first column and the item's header in a star-sized second column,
                    // styled by the DragItem resource.
                    Image dragImage = new Image();
                    dragImage.Name = VisualControlTreeUtility.GetRandomName<Image>();
                    dragImage.Source = iconBitmap;
                    dragImage.SetValue(Grid.ColumnProperty, 0);
                    Grid dragItemGrid = new Grid();
                    dragItemGrid.Name = VisualControlTreeUtility.GetRandomName<Grid>();
                    ColumnDefinition dragColumnDefinition = new ColumnDefinition();
                    dragColumnDefinition.Width = GridLength.Auto;
                    dragItemGrid.ColumnDefinitions.Add(dragColumnDefinition);
                    dragColumnDefinition = new ColumnDefinition();
                    dragColumnDefinition.Width = new GridLength(1, GridUnitType.Star);
                    dragItemGrid.ColumnDefinitions.Add(dragColumnDefinition);
                    TextBlock dragTextBlock = new TextBlock();
                    dragTextBlock.Name = VisualControlTreeUtility.GetRandomName<TextBlock>();
                    dragTextBlock.Text = chosenListBoxItem.Header.ToString();
                    dragTextBlock.Margin = new Thickness(10);
                    dragTextBlock.SetValue(Grid.ColumnProperty, 1);
                    dragItemGrid.Style = Application.Current.Resources["DragItem"] as Style;
                    dragItemGrid.Children.Add(dragImage);
                    dragItemGrid.Children.Add(dragTextBlock);
                    // The visual, the DragDropItem chosen in the switch and Copy as the only
                    // allowed effect are passed back through the drag arguments.
                    e.DragVisual = dragItemGrid;
                    e.Cancel = false;
                    e.Data = dragDropItem;
                    e.AllowedEffects = DragDropEffects.Copy;
                }
                else
                {
                    // With no expanded section the category can't be determined, so the drag is
                    // marked cancelled before the exception is raised.
                    e.Cancel = true;
                    throw new WallboardException("Invald panel bar expanded index");
                }
            }
            else
            {
                throw new WallboardException("Invalid panel bar item");
            }
        }

        /// <summary>
        /// Event handler for radExpander Expanded
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void radExpander_Expanded(object sender, RoutedEventArgs e)
        {
            // The handler does nothing until the imageContainer element has been assigned, so an
            // expand reported before that raises no event and leaves the tooltip alone.
            if (this.imageContainer != null)
            {
                // Subscribers get IsExpanded as read at this moment, which is true after an
                // expand.
                RaiseExpandedChanged();
                // hides tool tip
                this.Tooltip1.Visibility = Visibility.Collapsed;
            }    
        }

        /// <summary>
        /// Event handler for radExpander Collapsed
        /// </summary>
        /// <param name="sender">the sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void radExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            if (this.imageContainer != null)
            {
                RaiseExpandedChanged();
                // Unlike expanding, collapsing also calls KeepAliveManager.Save, after subscribers
                // have been notified.
                KeepAliveManager.Save();

                // show tool tip
                this.Tooltip1.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Implementation of the ondemand raising the event
        /// </summary>
        private void RaiseExpandedChanged()
        {
            // With no subscribers the delegate is null, so raising is skipped rather than invoked.
            if (m_expandedChanged != null)
            {
                // setup event arguments
                ExpandedChangedEventArgs args = new ExpandedChangedEventArgs(this.radExpander.IsExpanded);

                // raise event
                m_expandedChanged(this, args);
            }
        }

        /// <summary>
        /// Stat name compator used to sort the dynamic items in this control
        /// </summary>
        /// <param name="one">The first statistic</param>
        /// <param name="two">The second statistic</param>
        /// <returns>0 if the names are equal, a negative value if the first name sorts before the second, a positive value if it sorts after</returns>
        private static int CompareNames(StatLookup one, StatLookup two)
        {
            // Orders by the names Statistic.GetName returns for the two ids, using
            // String.Compare's culture-sensitive ordering, so sorting follows the shown labels
            // rather than numeric ids.
            return String.Compare(Statistic.GetName(one.StatId, null), Statistic.GetName(two.StatId, null));
        }

        /// <summary>
        /// Configure localized texts in this widget based on the business logic
        /// </summary>
        private void SetupLocalizedUI()
        {
            // Called from Setup; the Graph, Extra and Browser headers set below are the exact
            // strings RadPanelBarItem_DragInit later compares against, so both sides must use the
            // same resource keys.
            this.PanelBar1.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_1");
            this.PanelBar2.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_2");
            this.PanelBar3.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_3");
            this.PanelBar4.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_4");
            this.PanelBar5.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_5");
            this.PanelBar6.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_6");
            this.PanelBar7.Text = LocalizationHelper.GetStringResource("WALLBOARD_PANELBAR_7");

            this.Extra1.Header = LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_1");
            this.Extra3.Header = LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_3");
            this.Extra4.Header = LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_4");
            this.Extra6.Header = LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_6");
            this.Extra7.Header = LocalizationHelper.GetStringResource("WALLBOARD_EXTRA_7");

            this.Browser1.Header = LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_1");
            this.Browser2.Header = LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_2");
            this.Browser3.Header = LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_3");
            this.Browser4.Header = LocalizationHelper.GetStringResource("WALLBOARD_BROWSER_4");

            this.Graph1.Header = LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_1");
            this.Graph2.Header = LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_2");
            this.Graph3.Header = LocalizationHelper.GetStringResource("WALLBOARD_GRAPH_3");

            this.Tooltip1.Content = LocalizationHelper.GetStringResource("WALLBOARD_TOOLTIP_1");
        }
    }
}
