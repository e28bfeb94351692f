/*
 * Handles an item dropped on the wallboard grid, choosing the path by the item's type. Statistic,
 * text and custom items dropped on a panel whose cell accepts them are handed to that cell. Other
 * items, and statistics dropped on a panel of any other kind or on no panel, get a new cell entity
 * and control. CreateExpandPanel then sizes a panel from the control's spans, the panel is added
 * to DragDockPanelHost1, the layout is reset and saved, and Resize runs after
 * SIZE_CHANGE_DELAY_MS. When a cell refuses a drop, its panel is tinted and an alert is shown.
 * Closing the alert schedules the one-argument ResetNonDropPanel, which restores the panel through
 * HighlightPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using TableCell = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.TableCell;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using Telerik.Windows.Controls;

using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents;

using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;

namespace WallboardApplication
{
  public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
  {
    #region Private Namespace - Control Event Handlers

    /// <summary>
    /// Entry point for a drop. panelDrop is the panel under the pointer, or null for empty grid
    /// space. mousePoint and layoutDrop are only passed on, to the target cell or to
    /// CreateExpandPanel. No branch returns a value: success shows as a new or changed panel, and a
    /// refusal shows as an alert.
    /// </summary>
    private void ExpandGrid(DragDropItem dropItem, ContentControl panelDrop, Point mousePoint, bool layoutDrop)
    {
      // Both the host's width and its height must pass VerifyActualPosition before any branch
      // runs. If either fails, the drop is ignored silently, with no alert and no exception.
      if ( !GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualWidth) )
      {
        // Expansion will fail without dock panel control dimensions set; must abort.
        return;
      }

      if ( !GraphicsStyleManager.VerifyActualPosition(DragDockPanelHost1.ActualHeight) )
      {
        // Expansion will fail without dock panel control dimensions set; must abort.
        return;
      }

	    // A statistic dropped on a graph, league table, queue table or agent table panel is merged
	    // into that cell. Dropped on a panel of any other content, or with panelDrop null, it
	    // falls through and a new statistic cell is created.
	    if ( dropItem.Type == DragDropItem.DragDropItemType.Queue ) // Statistic
	    {
	      // Find drop target panel
        if ( panelDrop != null )
        {
          if ( panelDrop.Content is GraphCellControl || panelDrop.Content is LeagueTableCellControl || panelDrop.Content is TableCellControl ||
            panelDrop.Content is AgentTableCellControl )
          {
            // Attempt to add cell to existing cell
            IMovableEntityCell movableCell = panelDrop.Content as IMovableEntityCell;
            // The four control types are checked first, so a null here means one of them does not
            // implement IMovableEntityCell. This is treated as an invariant break and thrown.
            if ( movableCell != null )
            {
              string message;
              // The cell decides whether it accepts the item. On refusal it fills message, and
              // that text becomes the body of the alert.
              bool result = movableCell.HandleDragDrop(dropItem, mousePoint, out message);
              if ( !result )
              {
                // Expansion blocked
                panelDrop.Background = new SolidColorBrush(DROP_BLOCKED_BACKGROUND);

                DialogParameters dialogParameters = new DialogParameters();
                // The owner panel is carried by the dialog. After the alert closes,
                // ResetNonDropPanel gets this panel back through window.Owner to undo the blocked
                // tint.
                dialogParameters.Owner = panelDrop;
                dialogParameters.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_7");
                dialogParameters.Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Width = 400 };
                // The reset runs only after the user closes the alert, so the blocked background
                // stays visible while the message is shown.
                dialogParameters.Closed += ResetNonDropPanel;
                dialogParameters.OkButtonContent = LocalizationHelper.GetStringResource("OK");
                RadWindow.Alert(dialogParameters);

                // Clean-up
                return;
              }

              // Statistic added to existing cell
              return;
            }
            else
            {
              throw new WallboardException("Invalid movable cell type encountered");
            }
          }
        }

		    // Create statistic cell
		    QueueStatisticCell statisticCell = new QueueStatisticCell();
		    // Only the queue id comes from the drop item. The titles are blank and the statistic
		    // id is 0, so the cell starts with no statistic chosen.
		    statisticCell.QueueTitle = String.Empty;
		    statisticCell.QueueId = dropItem.Id;
		    statisticCell.StatisticTitle = String.Empty;
		    statisticCell.StatisticId = 0;
        statisticCell.ViewId = App.SupervisorViewId;

        QueueStatisticCellControl statisticCellControl =
          new QueueStatisticCellControl(m_definitionMgr, this, statisticCell, false, m_brushSet, App.FullAnimationMode);
		    // A random name gives each control a distinct name in the visual tree, so several
		    // cells of the same type can coexist.
		    statisticCellControl.Name = VisualControlTreeUtility.GetRandomName<QueueStatisticCellControl>();
		    statisticCellControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
        statisticCellControl.Expand += QueueStatisticCellControl_Expand;

        // Add new panel
	    DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, statisticCellControl.ColumnSpan, statisticCellControl.RowSpan, false);
        if ( panel != null )
        {
          // The panel takes its spans from the control, so the grid reserves the footprint the
          // control reports.
          panel.RowSpan = statisticCellControl.RowSpan;
          panel.ColumnSpan = statisticCellControl.ColumnSpan;

          panel.Content = statisticCellControl;
          // The template is looked up by key in the application resources. The as cast leaves the
          // template null if that key holds no ControlTemplate.
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          // The order matters: the panel is added, the host reflows, SetPanelConfiguration records
          // the new arrangement, and then Resize is queued.
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

		      // Execute resize operation
		      ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
		      // Resize is not called directly. It is scheduled on the UI thread after
		      // SIZE_CHANGE_DELAY_MS, so it runs after the layout reset rather than in the middle
		      // of it.
		      ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
	    }
	    else if ( dropItem.Type == DragDropItem.DragDropItemType.Text && panelDrop != null ) // Text/Label
	    {
          // Unlike the statistic branch, this branch accepts any content that implements
          // IMovableEntityCell. Any other content throws instead of falling back to a new cell.
          if ( panelDrop.Content is IMovableEntityCell )
          {
            // Attempt to add cell to existing cell
            IMovableEntityCell movableCell = panelDrop.Content as IMovableEntityCell;
            string message;
            bool result = movableCell.HandleDragDrop(dropItem, mousePoint, out message);
            // When the cell accepts the text, nothing more happens here: no layout reset, no
            // configuration save and no resize.
            if ( !result )
            {
              // Expansion blocked
              panelDrop.Background = new SolidColorBrush(DROP_BLOCKED_BACKGROUND);

              DialogParameters dialogParameters = new DialogParameters();
              dialogParameters.Owner = panelDrop;
              dialogParameters.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_7");
              dialogParameters.Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Width = 400 };
              dialogParameters.Closed += ResetNonDropPanel;
              dialogParameters.OkButtonContent = LocalizationHelper.GetStringResource("OK");
              RadWindow.Alert(dialogParameters);

              // Clean-up
              return;
            }
          }
          else
          {
            throw new WallboardException("Invalid movable cell type encountered");
          }
      }
	    else if ( dropItem.Type == DragDropItem.DragDropItemType.Custom && panelDrop != null )
	    {
          // Custom items follow the same rules as text: they need a target panel, they are only
          // merged, and they throw if the panel content is not a movable cell.
          if ( panelDrop.Content is IMovableEntityCell )
          {
            // Attempt to add cell to existing cell
            IMovableEntityCell movableCell = panelDrop.Content as IMovableEntityCell;
            string message;
            bool result = movableCell.HandleDragDrop(dropItem, mousePoint, out message);
            if ( !result )
            {
              // Expansion blocked
              panelDrop.Background = new SolidColorBrush(DROP_BLOCKED_BACKGROUND);

              DialogParameters dialogParameters = new DialogParameters();
              dialogParameters.Owner = panelDrop;
              dialogParameters.Header = LocalizationHelper.GetStringResource("WALLBOARD_WINDOW_7");
              dialogParameters.Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Width = 400 };
              dialogParameters.Closed += ResetNonDropPanel;
              dialogParameters.OkButtonContent = LocalizationHelper.GetStringResource("OK");
              RadWindow.Alert(dialogParameters);

              // Clean-up
              return;
            }
          }
          else
          {
            throw new WallboardException("Invalid movable cell type encountered");
          }
	    }
	    else if ( dropItem.Type == DragDropItem.DragDropItemType.Graph )
      {
        GraphCell graphCell = new GraphCell();
        // For graphs, the drop item's Id holds the graph type and is cast directly to GraphType.
        graphCell.GraphType = (GraphType) dropItem.Id;
        graphCell.ViewId = App.SupervisorViewId;
        graphCell.PointMarks = false;
        // A QueueId of -1 is also used for the ranked-agents cell below. The new graph starts with
        // no queue and with point marks off.
        graphCell.QueueId = -1;

        GraphCellControl graphCellControl = new GraphCellControl(m_definitionMgr, this, graphCell, m_brushSet, App.FullAnimationMode, App.Culture);
        graphCellControl.Name = VisualControlTreeUtility.GetRandomName<GraphCellControl>();

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, graphCellControl.ColumnSpan, graphCellControl.RowSpan, false);
        if (panel != null)
        {
          panel.RowSpan = graphCellControl.RowSpan;
          panel.ColumnSpan = graphCellControl.ColumnSpan;

          panel.Content = graphCellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
      }
      else if( dropItem.Type == DragDropItem.DragDropItemType.MessageBar )
      {
        // Create message bar cell
        MessageBarCell messageBarCell = new MessageBarCell();
        // These are fixed starting values for every new message bar: speed 15, right-to-left
        // direction, Verdana, size 38 and maximum size 180.
        messageBarCell.Speed = 15;
        messageBarCell.Direction = MessageBarDirection.RightToLeft;
        messageBarCell.FamilyName = "Verdana";
        messageBarCell.Size = 38;
        messageBarCell.MaximumSize = 180;

        MessageBarCellControl messageBarCellControl = new MessageBarCellControl(m_definitionMgr, this, messageBarCell, m_brushSet,
          App.FullAnimationMode, App.WallboardID, App.WallboardMessageBrokerSilverlightURL, App.WallboardMessageTimeOut);
        messageBarCellControl.Name = VisualControlTreeUtility.GetRandomName<MessageBarCellControl>();
        messageBarCellControl.AnimationCompleted += MessageBarCellControl_AnimationCompleted;
        messageBarCellControl.CommunicationsFaulted += MessageBarCellControl_CommunicationsFaulted;

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, DragDockPanelHost1.MaxColumns, messageBarCellControl.RowSpan, true);
        if (panel != null)
        {
          panel.RowSpan = messageBarCellControl.RowSpan;
          panel.ColumnSpan = DragDockPanelHost1.MaxColumns;

          panel.Content = messageBarCellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Suspend alarm updates
          SuspendCells(true);

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
      }
      else if( dropItem.Type == DragDropItem.DragDropItemType.RankedAgents )
      {
        // Create statistic cell
        RankedAgentsCell rankedAgentsCell = new RankedAgentsCell();
        // A ranked-agents cell starts as the best 10 agents, for no particular queue. Its
        // statistic comes from the drop item's Id.
        rankedAgentsCell.Type = RankedAgentsCell.RankType.Best;
        rankedAgentsCell.RankSize = 10;
        rankedAgentsCell.QueueId = -1;
        rankedAgentsCell.StatisticId = dropItem.Id;
        rankedAgentsCell.ViewId = App.SupervisorViewId;

        LeagueTableCellControl leagueTableCellControl =
          new LeagueTableCellControl(m_definitionMgr, this, rankedAgentsCell, m_brushSet, App.FullAnimationMode, App.ManagementServiceManager);
        leagueTableCellControl.Name = VisualControlTreeUtility.GetRandomName<LeagueTableCellControl>();

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, leagueTableCellControl.ColumnSpan, leagueTableCellControl.RowSpan, false);
        if ( panel != null )
        {
          panel.RowSpan = leagueTableCellControl.RowSpan;
          panel.ColumnSpan = leagueTableCellControl.ColumnSpan;

          panel.Content = leagueTableCellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
      }
      else if ( dropItem.Type == DragDropItem.DragDropItemType.WebBrowser )
	    {
        // Create web browser cell control
        int rowSpan;
        int columnSpan;

        // The drop item's Id picks the browser size. 0 gives 1×1, 1 gives 1 row by 2 columns, 2
        // gives 2 rows by 1 column, and any other value gives 2×2, so an Id of 7 yields 2×2.
        switch ( dropItem.Id )
        {
          case 0:
            rowSpan = 1;
            columnSpan = 1;
            break;
            
          case 1:
            rowSpan = 1;
            columnSpan = 2;
            break;

          case 2:
            rowSpan = 2;
            columnSpan = 1;
            break;

          default:
            rowSpan = 2;
            columnSpan = 2;
            break;
        }

        WebBrowserCell cell = new WebBrowserCell();
		    cell.RowSpan = rowSpan;
		    cell.ColumnSpan = columnSpan;

        WebBrowserCellControl cellControl 
          = new WebBrowserCellControl(m_definitionMgr, cell);
        cellControl.Name = VisualControlTreeUtility.GetRandomName<WebBrowserCellControl>();

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, columnSpan, rowSpan, false);
        if ( panel != null )
        {
          panel.RowSpan = rowSpan;
          panel.ColumnSpan = columnSpan;

          panel.Content = cellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
	    }
	    else if ( dropItem.Type == DragDropItem.DragDropItemType.QueueTable )
	    {
		    // Create table cell
		    TableCell tableCell = new TableCell();
		    // A queue table starts at 1×1 with empty queue and statistic lists. Sorting is off,
		    // with sort index -1.
		    tableCell.RowSpan = 1;
		    tableCell.ColumnSpan = 1;
        tableCell.ViewId = App.SupervisorViewId;
		    tableCell.QueueIds = new List<int>();
		    tableCell.StatisticIds = new List<int>();
        tableCell.SortDirection = TableCell.SortDirectionOption.Off;
        tableCell.SortStatisticIndex = -1;

		    // m_syncGridOperations is passed to each queue and agent table control created here.
		    TableCellControl tableCellControl = new TableCellControl(m_definitionMgr, this, tableCell, m_brushSet, m_syncGridOperations, App.FullAnimationMode);
		    tableCellControl.Name = VisualControlTreeUtility.GetRandomName<TableCellControl>();
		    // Both table types report view changes to the statistic cell's handler. Alarm,
		    // collapse and expand events go to handlers specific to each table type.
		    tableCellControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
        tableCellControl.AlarmSettingsChanged += TableCellControl_AlarmSettingsChanged;
        tableCellControl.RowCollapsed += TableCellControl_RowCollapsed;
        tableCellControl.ColumnCollapsed += TableCellControl_ColumnCollapsed;
        tableCellControl.RowExpanded += TableCellControl_RowExpanded;
        tableCellControl.ColumnExpanded += TableCellControl_ColumnExpanded;

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, tableCellControl.ColumnSpan, tableCellControl.RowSpan, false);
        if ( panel != null )
        {
          panel.RowSpan = tableCellControl.RowSpan;
          panel.ColumnSpan = tableCellControl.ColumnSpan;

          panel.Content = tableCellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
	    }
      else if ( dropItem.Type == DragDropItem.DragDropItemType.AgentTable )
      {
        // Create table cell
        TableCell tableCell = new TableCell();
        tableCell.RowSpan = 1;
        tableCell.ColumnSpan = 1;
        tableCell.ViewId = App.SupervisorViewId;
        tableCell.QueueIds = new List<int>();
        // The agent table also needs an AgentIds list, which the queue table does not set.
        tableCell.AgentIds = new List<int>();
        tableCell.StatisticIds = new List<int>();
        tableCell.SortDirection = TableCell.SortDirectionOption.Off;
        tableCell.SortStatisticIndex = -1;

        var tableCellControl = new AgentTableCellControl(m_definitionMgr, this, tableCell, m_brushSet, m_syncGridOperations, App.FullAnimationMode);
        tableCellControl.Name = VisualControlTreeUtility.GetRandomName<AgentTableCellControl>();
        tableCellControl.ViewSettingsChanged += QueueStatisticCellControl_ViewSettingsChanged;
        tableCellControl.AlarmSettingsChanged += AgentTableCellControl_AlarmSettingsChanged;
        tableCellControl.RowCollapsed += AgentTableCellControl_RowCollapsed;
        tableCellControl.ColumnCollapsed += AgentTableCellControl_ColumnCollapsed;
        tableCellControl.RowExpanded += AgentTableCellControl_RowExpanded;
        tableCellControl.ColumnExpanded += AgentTableCellControl_ColumnExpanded;

        // Add new panel
        DragDockPanel panel = CreateExpandPanel(dropItem, panelDrop, mousePoint, layoutDrop, tableCellControl.ColumnSpan, tableCellControl.RowSpan, false);
        if ( panel != null )
        {
          panel.RowSpan = tableCellControl.RowSpan;
          panel.ColumnSpan = tableCellControl.ColumnSpan;

          panel.Content = tableCellControl;
          panel.Template = Application.Current.Resources["ReducedHeaderControlTemplate"] as ControlTemplate;

          // Update arrangement
          DragDockPanelHost1.AddPanel(panel);
          DragDockPanelHost1.ResetLayout();
          SetPanelConfiguration();

          // Execute resize operation
          ThreadingUtility.UIFunction expandGridFunction = new ThreadingUtility.UIFunction(Resize);
          ThreadingUtility.ExecuteUIFunction(this, expandGridFunction, true, SIZE_CHANGE_DELAY_MS);
        }
      }
      else
      {
        // This is reached for an unknown type, and also for Text or Custom items dropped with no
        // target panel.
        throw new WallboardException("Invalid drop item type");
      }
    }

    /// <summary>
    /// Runs when the blocked-drop alert closes, with the RadWindow as sender. It removes itself
    /// from that window's Closed event, then schedules the one-argument overload with the window's
    /// owner after DROP_BLOCKED_DELAY_MS.
    /// </summary>
    private void ResetNonDropPanel(object param, WindowClosedEventArgs e)
    {
      RadWindow window = param as RadWindow;
      if ( window != null )
      {
        window.Closed -= ResetNonDropPanel;

        ThreadingUtility.UIFunction resetPanelFunction = ResetNonDropPanel;
        // The owner passed here is the panelDrop set when the alert was built. The delay holds the
        // blocked tint briefly before the panel is restored.
        ThreadingUtility.ExecuteUIFunction(this, resetPanelFunction, window.Owner, DROP_BLOCKED_DELAY_MS);
      }
      else
      {
        throw new WallboardException("Invalid window");
      }
    }

    /// <summary>
    /// Restores a panel after a refused drop. The owner must be a DragDockPanel whose content
    /// implements IMovableEntityCell. Any other owner or content raises WallboardException.
    /// </summary>
    private void ResetNonDropPanel(object param)
    {
      DragDockPanel panel = param as DragDockPanel;
      if ( panel != null )
      {
        if ( panel.Content is IMovableEntityCell )
        {
          IMovableEntityCell movableCell = panel.Content as IMovableEntityCell;

          // Revert expanded statistics
          HighlightPanel(panel, movableCell);
        }
        else
        {
          throw new WallboardException("Invalid movable cell type encountered");
        }
      }
      else
      {
        throw new WallboardException("Invalid drag dock panel");
      }
    }

    #endregion
  }
}
