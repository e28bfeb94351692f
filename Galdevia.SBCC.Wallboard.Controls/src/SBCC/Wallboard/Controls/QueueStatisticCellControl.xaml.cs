/*
 * Shows one queue statistic as a wallboard cell made of a queue name, a statistic name and an
 * animated value, with a settings dialog and a highlight menu item. The constructor renders the
 * names and, when a statistic name resolves, registers the cell with StatisticUpdateManager, which
 * then feeds values into UpdateStatistic; Close removes that registration. Each value is animated
 * into the value control, failed backend updates are counted, and the alarm status is evaluated. A
 * non-black alarm colour starts a StartAlarm/EndAlarm loop that uses delayed UI callbacks to fade
 * the background to the alarm colour and back. Font sizes come either from the cell size or from a
 * manual size stored in the definition, and every change to the cell definition is made between
 * the definition manager's Lock and Unlock and then marked dirty.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Browser;
using System.Windows.Threading;
using System;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Displays a queue statistic.
    /// </summary>
    public partial class QueueStatisticCellControl : UserControl, IMovableEntityCell
    {
        /// <summary>
        /// Base font size for the statistic name when the locale allows large text. The queue name
        /// always uses this base, and the value size is derived from the queue name size.
        /// </summary>
        private const double RESIZE_FONT_SIZE_LARGE = 22;
        /// <summary>
        /// Smaller base for the statistic name, used when LocalizationHelper.IsSmallTextNeeded is
        /// true.
        /// </summary>
        private const double RESIZE_FONT_SIZE_SMALL = 15;
        /// <summary>
        /// Width handed to GraphicsStyleManager.GetFontSize together with the base font size and
        /// the actual cell size.
        /// </summary>
        private const double RESIZE_WIDTH = 280;
        /// <summary>
        /// Multipliers from the queue name font size to the value font size, picked by value type.
        /// For example, a 20 point queue name gives a numeric value of 52, a time span of 38, and
        /// enum text of 34, or 18 when small text is needed.
        /// </summary>
        private const double VALUE_SIZE_FACTOR_NUMERIC = 2.6;
        private const double VALUE_SIZE_FACTOR_TIMESPAN = 1.9;
        private const double VALUE_SIZE_FACTOR_TEXT_LARGE = 1.7;
        private const double VALUE_SIZE_FACTOR_TEXT_SMALL = 0.9;
        /// <summary>
        /// Length of each half of an alarm flash, the fade to the alarm colour and the fade back.
        /// It is also the delay before the next callback, so one full flash cycle takes 2400 ms.
        /// </summary>
        private const int ALARM_ANIMATION_DURATION_MS = 1200;
        private const int ALARM_FLASH_DURATION_MS = 1200;
        /// <summary>
        /// Duration of the font size animations used when m_animateTextSize is true.
        /// </summary>
        private const int RESIZE_TEXT_DURATION_MS = 500;
        /// <summary>
        /// Consecutive failed backend updates tolerated before the value gets a gray status box.
        /// </summary>
        private const int MAX_UPDATE_FAILURES = 10;

        /// <summary>
        /// Background colours for the warning and critical states. GetAlarmColor maps every other
        /// status to black, and the alarm code treats black as no alarm.
        /// </summary>
        private static readonly Color ALARM_COLOUR_WARNING = Color.FromArgb(255, 255, 172, 26);
        private static readonly Color ALARM_COLOUR_CRITICAL = Color.FromArgb(255, 198, 55, 29);

        /// <summary>
        /// Cell definition shared with the definition manager. Writes to it happen between
        /// m_definitionMgr.Lock and Unlock, followed by SetMovableEntriesDirty.
        /// </summary>
        private readonly BusinessLogic.Entities.QueueStatisticCell m_queueCell;
        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly bool m_hideQueue;
        private readonly IMainPageServices m_mainServices;
        /// <summary>
        /// Default brushes, used whenever no per-cell colour scheme applies.
        /// </summary>
        private BrushSet m_brushSet;
        /// <summary>
        /// Background brush last built by the alarm code or by ResetAlarm. It starts as the brush
        /// set's normal background.
        /// </summary>
        private Brush m_alarmBackBrush;
        /// <summary>
        /// Render sets this to Empty, then to Assigned once the statistic name resolves. Only
        /// Assigned cells are registered for updates and get a configured settings dialog.
        /// </summary>
        private CellState m_state;
        private bool m_highlighted;
        /// <summary>
        /// Set after UpdateStatistic has applied the per-cell colour scheme once, so later updates
        /// do not rebuild the brushes.
        /// </summary>
        private bool m_colourScheme;
        private readonly bool m_animateTextSize;
        /// <summary>
        /// Alarm colour of the last flash. EndAlarm uses it as the starting colour of the fade
        /// back.
        /// </summary>
        private Color m_linearFillColor = Colors.Black;
        /// <summary>
        /// Starts at NA, so the first warning or critical status starts a flash loop in
        /// SetAlarmState.
        /// </summary>
        private AlarmStatus m_alarmStatus = AlarmStatus.ALARM_STATUS_NA;
        /// <summary>
        /// Asks the flash loop to end after the current cycle. SetAlarmState sets it when the
        /// status turns black, and whichever of StartAlarm or EndAlarm ends the loop clears it.
        /// </summary>
        private bool m_alarmStop;
        /// <summary>
        /// Serializes alarm status, highlight and background changes across SetAlarmState,
        /// StartAlarm, EndAlarm, ResetAlarm and SetHighlight.
        /// </summary>
        private readonly object m_syncAlarmState = new object();
        /// <summary>
        /// Last value that got past the failure handling, or null until one arrives. Its type
        /// selects the value size multiplier.
        /// </summary>
        private StatisticUpdateManager.StatisticValue m_value;
        /// <summary>
        /// Number of consecutive failed updates, reset to zero by a successful one.
        /// </summary>
        private int m_updateFailureCount;
        /// <summary>
        /// Settings dialog for this cell. Its events are attached in the constructor and detached
        /// in Close.
        /// </summary>
        private readonly StatisticSettings m_statisticSettings1 = new StatisticSettings();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="definitionMgr">Wallboard definition manager.</param>
        /// <param name="mainServices">Main page services interface.</param>
        /// <param name="cell">The cell definition.</param>
        /// <param name="hideQueue">True, if queue name should not be shown.</param>
        /// <param name="brushSet">The brush set to use for colouring.</param>
        /// <param name="animateTextSize">True, if the text size of the title should be animated.</param>
        public QueueStatisticCellControl(
                WallboardDefinitionManager definitionMgr,
                IMainPageServices mainServices,
                BusinessLogic.Entities.QueueStatisticCell cell,
                bool hideQueue,
                BrushSet brushSet,
                bool animateTextSize)
        {
            m_queueCell = cell;
            m_definitionMgr = definitionMgr;
            m_mainServices = mainServices;
            m_hideQueue = hideQueue;
            m_brushSet = brushSet;
            // Until an alarm or colour scheme replaces it, the alarm code's background is the
            // normal brush set background.
            m_alarmBackBrush = brushSet.BackBrush;
            m_animateTextSize = animateTextSize;

            InitializeComponent();

            SetupLocalizedUI();

            QueueName.FontFamily = new FontFamily(definitionMgr.Definition.FontFamilyName);
            StatisticName.FontFamily = new FontFamily(definitionMgr.Definition.FontFamilyName);

            // The value control needs the definition, the default foreground and the animation
            // flag before the first value arrives.
            StatisticValue.Setup(definitionMgr, m_brushSet.ForeSolidBrush, m_animateTextSize);

            // Render decides m_state, so the Assigned check below depends on it running first.
            Render();

            if (m_state == CellState.Assigned)
            {
                // This registration and RemoveStatistic in Close both happen only for Assigned
                // cells, which keeps them paired.
                StatisticUpdateManager.AddStatistic(m_queueCell);

                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
                SettingsMenuItem.IsEnabled = true;
                // Watermarks are set only for assigned cells, in the same way as after a
                // successful drop in HandleDragDrop.
                QueueName.WatermarkTemplate =
                    Application.Current.Resources["TextWatermark"] as DataTemplate;
                QueueName.Watermark =
                        LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_2");
                StatisticName.WatermarkTemplate =
                    Application.Current.Resources["TextWatermark"] as DataTemplate;
                StatisticName.Watermark =
                        LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_3");
            }
            // The settings events are attached whatever the state, because HandleDragDrop can
            // assign a statistic later and reuse the same dialog.
            m_statisticSettings1.ViewSettingsChanged +=
                StatisticSettings_ViewSettingsChanged;
            m_statisticSettings1.AlarmSettingsChanged +=
                StatisticSettings_AlarmSettingsChanged;
            m_statisticSettings1.ManualFontSizeChanged +=
                StatisticSettings_ManualFontSizeChanged;
            m_statisticSettings1.ColorSchemeChanged +=
                StatisticSettings_ColorSchemeChanged;
        }

        #region IMovableEntityCell Members

        /// <summary>
        /// The cell always spans one row and one column. SetTextSize passes these spans to
        /// GetFontSize.
        /// </summary>
        public int RowSpan
        {
            get { return 1; }
        }

        public int ColumnSpan
        {
            get { return 1; }
        }

        public CellState State
        {
            get { return m_state; }
        }

        public bool Highlighted
        {
            get { return m_highlighted; }
        }

        /// <summary>
        /// Returns the cell only when it is Assigned and null otherwise, while StatisticFragment
        /// always returns the underlying cell.
        /// </summary>
        public BusinessLogic.Entities.QueueStatisticCell Statistic
        {
            get
            {
                if (CellState.Assigned == m_state)
                {
                    return m_queueCell;
                }

                return null;
            }
        }

        public BusinessLogic.Entities.QueueStatisticCell StatisticFragment
        {
            get { return m_queueCell; }
        }

        /// <summary>
        /// Updates the statistic value.
        /// </summary>
        /// <param name="value">The statistic value to set.</param>
        /// <param name="updated">Indication whether update on backend was successful; True, if update was
        /// successful; False, if update was not successful; null, if result is irrelevant
        /// for processing.</param>
        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
            // A null or typeless value is ignored completely: the failure count, the alarm state
            // and m_value stay unchanged.
            if ((value == null) || (StatisticUpdateManager.StatisticValueType.None == value.Type))
            {
                return;
            }
            // Applies the highlight stored in the definition once. It passes updateDefinition
            // false because the definition already holds that value.
            if (m_queueCell.Highlighted && !HighlightMenuItem.IsChecked)
            {
                HighlightMenuItem.IsChecked = true;
                SetHighlight(false, true);
            }

            // Applies the per-cell scheme only on the first update that finds one. A highlighted
            // cell gets a solid background; other cells get a linear fill from the scheme
            // background to the definition's end colour.
            if (!m_colourScheme && m_definitionMgr.Definition.PerCellColorScheme &&
                (m_queueCell.ColourScheme != null))
            {
                QueueName.Foreground = new SolidColorBrush(m_queueCell.ColourScheme.ForegroundColor);
                StatisticName.Foreground = QueueName.Foreground;
                StatisticValue.SetForeground(QueueName.Foreground as SolidColorBrush);
                if (m_highlighted)
                {
                    m_mainServices.SetManualBackground(this, new SolidColorBrush(m_queueCell.ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(this,
                        GraphicsStyleManager.CreateLinearFillBrush(m_queueCell.ColourScheme.BackgroundColor, 
                        m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }
                m_colourScheme = true;
            }

            // The value is animated before the failure handling, so a failed update still shows
            // the value it carries.
            StatisticValue.AnimateToTarget(value);

            // A null flag, as sent by StatisticSettings_AlarmSettingsChanged, skips failure
            // counting and goes straight to the alarm evaluation.
            if (updated != null)
            {
                if (false == updated)
                {
                    // With MAX_UPDATE_FAILURES at 10, the first nine failures only raise the count
                    // to 9. The tenth and every later consecutive failure turn the status box gray
                    // and leave the count at 9. Every failure returns before the alarm evaluation
                    // and without storing m_value.
                    if (m_updateFailureCount >= MAX_UPDATE_FAILURES - 1)
                    {
                        StatisticValue.SetStatusBox(new SolidColorBrush(Colors.Gray));
                        return;
                    }
                    m_updateFailureCount++;
                    return;
                }
                // A successful update clears the gray status box and restarts the failure count.
                StatisticValue.SetStatusBox(null);
                m_updateFailureCount = 0;
            }

            bool isEffective;
            bool isExternalEffective;
            // Asks which alarm scopes apply to this statistic: one for queue cells and one for
            // cells without a queue.
            BusinessLogic.Statistic.GetAlarmScope(m_queueCell.StatisticId, out isEffective, out isExternalEffective);
            // A cell whose QueueId is 0 uses the external scope flag; any other QueueId uses the
            // normal one. If neither applies, the alarm state is left as it is.
            if (((0 != m_queueCell.QueueId) && isEffective) || (
                    (0 == m_queueCell.QueueId) && isExternalEffective))
            {
                // Value types other than Numeric and TimeSpan keep NA. NA maps to black, so
                // SetAlarmState asks any running flash loop to stop.
                AlarmStatus alarmStatus = AlarmStatus.ALARM_STATUS_NA;
                switch (value.Type)
                {
                    case StatisticUpdateManager.StatisticValueType.Numeric:
                        alarmStatus = Alarm.GetStatus(m_queueCell, value.NumericValue, 0);
                        break;
                    case StatisticUpdateManager.StatisticValueType.TimeSpan:
                        // Time spans are compared in seconds together with their ID. For example,
                        // 1 minute 30 seconds is passed as 90.
                        alarmStatus = Alarm.GetStatus(m_queueCell,
                            (float)value.TimeSpanValue.TimeSpan.TotalSeconds,
                            value.TimeSpanValue.ID);
                        break;
                }
                SetAlarmState(alarmStatus);
            }

            // The first stored value fixes the value type, so the layout is recomputed once with
            // the matching size multiplier.
            if (m_value == null)
            {
                m_value = value;
                // Resize takes the actual size from the main services, so an empty size is enough
                // here. In manual layout mode Resize returns at once and SetManualFontSize applies
                // the stored size instead.
                Resize(Size.Empty);
                SetManualFontSize();
                return;
            }
            m_value = value;
        }

        /// <summary>
        /// Reloads the settings dialog from the current view settings, but only for assigned cells.
        /// </summary>
        public void RefreshSupervisorViewSettings()
        {
            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        public void RefreshAlarmSettings()
        {
        }

        public void RefreshUpdateInterval()
        {
        }

        /// <summary>
        /// Applies the per-cell scheme when the definition enables it and the cell has one.
        /// Otherwise it restores the brush set background and foregrounds;
        /// StatisticValue.SetForeground(null) is the call used for that default.
        /// </summary>
        public void RefreshPerCellColours()
        {
            if (m_definitionMgr.Definition.PerCellColorScheme &&
                (m_queueCell.ColourScheme != null))
            {
                QueueName.Foreground = new SolidColorBrush(m_queueCell.ColourScheme.ForegroundColor);
                StatisticName.Foreground = QueueName.Foreground;
                StatisticValue.SetForeground(QueueName.Foreground as SolidColorBrush);
                if (m_highlighted)
                {
                    m_mainServices.SetManualBackground(this, new SolidColorBrush(m_queueCell.ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(this,
                        GraphicsStyleManager.CreateLinearFillBrush(m_queueCell.ColourScheme.BackgroundColor, 
                        m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }
            }
            else
            {
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                QueueName.Foreground = m_brushSet.ForeSolidBrush;
                StatisticName.Foreground = m_brushSet.ForeSolidBrush;
                StatisticValue.SetForeground(null);
            }
            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// Applies the definition's reset font size. The size is written into the cell only when it
        /// differs from what is stored, which avoids marking the definition dirty for no change.
        /// </summary>
        public void ResetManualFontSize()
        {
            if ((m_definitionMgr.Definition.ManualLayoutMode != null) &&
                m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                SetManualFontSize(m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize);
                if ((m_queueCell.ManualFontSize == null) ||
                    (m_queueCell.ManualFontSize.Size != 
                    m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize))
                {
                    m_definitionMgr.Lock();
                    m_queueCell.ManualFontSize = new BusinessLogic.Entities.FontStyle();
                    m_queueCell.ManualFontSize.Size =
                        m_definitionMgr.Definition.ManualLayoutMode.ResetFontSize;
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();
                }
                if (m_state == CellState.Assigned)
                {
                    m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                        ViewSettingsManager.Settings);
                }
            }
        }

        /// <summary>
        /// In manual layout mode, uses the stored manual size. If the cell has none yet, it first
        /// stores the queue name's current size rounded, for example 21.6 becomes 22, and marks the
        /// definition dirty.
        /// </summary>
        public void SetManualFontSize()
        {
            if ((m_definitionMgr.Definition.ManualLayoutMode != null) &&
                m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                if (m_queueCell.ManualFontSize == null)
                {
                    m_definitionMgr.Lock();
                    m_queueCell.ManualFontSize = new BusinessLogic.Entities.FontStyle();
                    m_queueCell.ManualFontSize.Size = (int)Math.Round(QueueName.FontSize);
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();
                }

                SetManualFontSize(m_queueCell.ManualFontSize.Size);
            }
            // The settings dialog is refreshed even when manual layout mode is off.
            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// Disables the context menu on the canvas while the host resizes the cell and enables it
        /// again afterwards.
        /// </summary>
        public void NotifyResizing(bool resizing)
        {
            ContextMenuController.DisableMenu(resizing, CanvasRoot);
        }

        public void NotifySuspend(bool suspend)
        {
        }

        /// <summary>
        /// In manual layout mode the stored manual size wins and nothing is resized. An empty cell
        /// size from the main services means no size is known yet, and the text sizes are left as
        /// they are.
        /// </summary>
        public void Resize(Size size)
        {
            if ((m_definitionMgr.Definition.ManualLayoutMode != null) &&
                m_definitionMgr.Definition.ManualLayoutMode.Enabled)
            {
                return;
            }

            Size cellSize = m_mainServices.GetCellSize(this);
            if (!cellSize.Equals(Size.Empty))
            {
                SetTextSize(cellSize);
            }
        }

        /// <summary>
        /// Only reloads the settings dialog of an assigned cell.
        /// </summary>
        public void SetColor(BrushSet brushSet)
        {
            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// Changes the font of all three text parts, including the value control.
        /// </summary>
        public void SetFontFamily(FontFamily fontFamily)
        {
            QueueName.FontFamily = fontFamily;
            StatisticName.FontFamily = fontFamily;
            StatisticValue.SetFontFamily(fontFamily);
        }

        public void SetAnimationType(AnimationType animationType)
        {
            StatisticValue.SetAnimationType(animationType);
        }

        /// <summary>
        /// Minimize, Maximize and Restore size the text from the given size directly, even in
        /// manual layout mode, unlike Resize.
        /// </summary>
        public void Minimize(Size size)
        {
            SetTextSize(size);
        }

        public void Maximize(Size size)
        {
            SetTextSize(size);
        }

        public void Restore(Size size)
        {
            SetTextSize(size);
        }

        /// <summary>
        /// Accepts a dropped queue or agent statistic. A cell that is already Assigned or in Dialog
        /// state raises Expand with the item and the drop point. Any other cell takes the statistic
        /// itself. It returns false with a localized message when the statistic does not fit this
        /// cell, and it throws for unknown item types or statistics whose name cannot be resolved.
        /// </summary>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            failureMessage = null;
            if (item.Type == DragDropItem.DragDropItemType.QueueStatistic)
            {
                // A cell whose QueueId is 0 accepts only statistics that have a system scope
                // group.
                if ((m_queueCell.QueueId == 0) &&
                    (!BusinessLogic.Statistic.HasSystemScopeGroup(item.Id)))
                {
                    failureMessage =
                        LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                    return false;
                }
                if ((m_state == CellState.Assigned) || (m_state == CellState.Dialog))
                {
                    var e = new ExpandEventArgs(item, mousePoint);
                    RaiseExpand(e);
                }
                else
                {
                    m_definitionMgr.Lock();
                    // The new id is stored and marked dirty before the name lookup, so it is
                    // already in the definition if the lookup fails and the exception below is
                    // thrown.
                    m_queueCell.StatisticId = item.Id;
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();
                    string statisticName = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                    if (statisticName != null)
                    {
                        StatisticName.Text = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                        // Empty moves to Assigned; any other state that reaches this point moves
                        // to Dialog.
                        if (m_state == CellState.Empty)
                        {
                            m_state = CellState.Assigned;
                        }
                        else
                        {
                            m_state = CellState.Dialog;
                        }
                    }
                    else
                    {
                        throw new WallboardException("Invalid statistic");
                    }

                    // Only a newly assigned cell gets the default call scope, the update
                    // registration, the settings dialog and the watermarks, matching the
                    // constructor's setup.
                    if (m_state == CellState.Assigned)
                    {
                        m_definitionMgr.Lock();
                        m_queueCell.CallScope = BusinessLogic.Statistic.GetDefaultScope(
                            m_queueCell.StatisticId);
                        m_definitionMgr.Unlock();
                        m_definitionMgr.SetMovableEntriesDirty();

                        StatisticUpdateManager.AddStatistic(m_queueCell);

                        m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                            ViewSettingsManager.Settings);
                        SettingsMenuItem.IsEnabled = true;
                        QueueName.WatermarkTemplate =
                            Application.Current.Resources["TextWatermark"] as DataTemplate;
                        QueueName.Watermark =
                                LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_2");
                        StatisticName.WatermarkTemplate =
                            Application.Current.Resources["TextWatermark"] as DataTemplate;
                        StatisticName.Watermark =
                                LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_3");
                    }
                }
            }
            else if (item.Type == DragDropItem.DragDropItemType.AgentStatistic)
            {
                // Agent statistics pass the same system scope check as queue statistics on cells
                // whose QueueId is 0.
                if ((m_queueCell.QueueId == 0) &&
                    (false == BusinessLogic.Statistic.HasSystemScopeGroup(item.Id)))
                {
                    failureMessage =
                        LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                    return false;
                }
                if (m_queueCell.QueueId == 0)
                {
                    // On cells whose QueueId is 0, the statistics with ids 7 and 8 are also
                    // refused with the same message.
                    if (item.Id == 7 ||
                        item.Id == 8)
                    {
                        failureMessage =
                            LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
                        return false;
                    }
                }
                // A cell with a QueueId of 1 or more refuses every agent statistic with its own
                // message.
                if (m_queueCell.QueueId >= 1)
                {
                    failureMessage =
                        LocalizationHelper.GetStringResource("WALLBOARD_ERROR_16");
                    return false;
                }
                if ((m_state == CellState.Assigned) || (m_state == CellState.Dialog))
                {
                    var e = new ExpandEventArgs(item, mousePoint);
                    RaiseExpand(e);
                }
                else
                {
                    m_definitionMgr.Lock();
                    m_queueCell.StatisticId = item.Id;
                    m_definitionMgr.Unlock();
                    m_definitionMgr.SetMovableEntriesDirty();
                    string statisticName = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                    if (statisticName != null)
                    {
                        StatisticName.Text = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                        if (m_state == CellState.Empty)
                        {
                            m_state = CellState.Assigned;
                        }
                        else
                        {
                            m_state = CellState.Dialog;
                        }
                    }
                    else
                    {
                        throw new WallboardException("Invalid statistic");
                    }

                    if (m_state == CellState.Assigned)
                    {
                        m_definitionMgr.Lock();
                        m_queueCell.CallScope = BusinessLogic.Statistic.GetDefaultScope(
                            m_queueCell.StatisticId);
                        m_definitionMgr.Unlock();
                        m_definitionMgr.SetMovableEntriesDirty();

                        StatisticUpdateManager.AddStatistic(m_queueCell);

                        m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                            ViewSettingsManager.Settings);
                        SettingsMenuItem.IsEnabled = true;
                        QueueName.WatermarkTemplate =
                            Application.Current.Resources["TextWatermark"] as DataTemplate;
                        QueueName.Watermark =
                                LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_2");
                        StatisticName.WatermarkTemplate =
                            Application.Current.Resources["TextWatermark"] as DataTemplate;
                        StatisticName.Watermark =
                                LocalizationHelper.GetStringResource("WALLBOARD_WATERMARK_3");
                    }
                }
            }
            else
            {
                // Only queue and agent statistics can be dropped here; any other item type throws.
                throw new WallboardException("Invalid drop item type");
            }
            return true;
        }

        /// <summary>
        /// Returns a string to result in a warning before the close.
        /// </summary>
        /// <returns>Warning string or null.</returns>
        public string BeforeClose()
        {
            return String.Empty;
        }

        /// <summary>
        /// Unregisters from updates first, while m_state still shows whether a registration exists.
        /// It then detaches the dialog events before hiding and closing the dialog, so no late
        /// dialog event reaches this control, and finally closes the text and value controls.
        /// </summary>
        public void Close(CloseReason reason)
        {
            if (m_state == CellState.Assigned)
            {
                StatisticUpdateManager.RemoveStatistic(m_queueCell);
            }

            m_statisticSettings1.ViewSettingsChanged -= StatisticSettings_ViewSettingsChanged;
            m_statisticSettings1.AlarmSettingsChanged -= StatisticSettings_AlarmSettingsChanged;
            m_statisticSettings1.ManualFontSizeChanged -= StatisticSettings_ManualFontSizeChanged;
            m_statisticSettings1.ColorSchemeChanged -= StatisticSettings_ColorSchemeChanged;
            m_statisticSettings1.Hide();
            m_statisticSettings1.CloseWindow();

            QueueName.Close();
            StatisticName.Close();

            StatisticValue.Close();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Passes on the settings dialog's view settings changes to the host.
        /// </summary>
        public event StatisticSettings.ViewSettingsChangedEventHandler ViewSettingsChanged;

        /// <summary>
        /// Raised by HandleDragDrop when something is dropped on a cell that already shows a
        /// statistic, so the host can place the item elsewhere.
        /// </summary>
        public delegate void ExpandEventHandler(object sender, ExpandEventArgs e);

        public event ExpandEventHandler Expand;

        /// <summary>
        /// Holds the dropped item and the mouse position of the drop that raised Expand.
        /// </summary>
        public class ExpandEventArgs : EventArgs
        {
            private readonly DragDropItem m_dragDropItem;
            private readonly Point m_mousePoint;

            public ExpandEventArgs(DragDropItem dragDropItem, Point mousePoint)
            {
                m_dragDropItem = dragDropItem;
                m_mousePoint = mousePoint;
            }

            public DragDropItem DragDropItem
            {
                get { return m_dragDropItem; }
            }

            public Point MousePoint
            {
                get { return m_mousePoint; }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Renders the initial statistic content display state. 
        /// </summary>
        private void Render()
        {
            // Sets up the names and the initial state. It throws when no cell definition was
            // given.
            if (m_queueCell != null)
            {
                if (!m_hideQueue)
                {
                    QueueName.Text =
                        Queue.GetName(m_queueCell.QueueId, m_queueCell.QueueTitle);
                    // Both branches set the state to Empty. The state becomes Assigned below only
                    // if the statistic name resolves.
                    m_state = CellState.Empty;
                    QueueName.Style = Application.Current.Resources[
                        "TextStyleStatistic"] as Style;
                }
                else
                {
                    QueueName.Visibility = Visibility.Collapsed;
                    m_state = CellState.Empty;
                }
                // A null name means the statistic id is unknown, for example on a cell without a
                // statistic. The cell then stays Empty and its statistic name text is not set.
                string statisticName = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                if (statisticName != null)
                {
                    StatisticName.Text =
                        BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, m_queueCell.StatisticTitle);
                    if (m_state == CellState.Empty)
                    {
                        m_state = CellState.Assigned;
                    }
                    else
                    {
                        m_state = CellState.Dialog;
                    }
                }
                StatisticName.Style = Application.Current.Resources[
                    "TextStyleStatistic"] as Style;
                QueueName.Foreground = m_brushSet.ForeSolidBrush;
                StatisticName.Foreground = m_brushSet.ForeSolidBrush;
            }
            else
            {
                throw new WallboardException("Invalid queue statistic parameter");
            }
        }

        /// <summary>
        /// Sets the text size depending on the size. Called by Resize method.
        /// </summary>
        /// <param name="size">Size of the control.</param>
        private void SetTextSize(Size size)
        {
            // The statistic name gets a localized base size, while the queue name always uses the
            // large base.
            double fontSize = RESIZE_FONT_SIZE_LARGE;
            if (LocalizationHelper.IsSmallTextNeeded)
            {
                fontSize = RESIZE_FONT_SIZE_SMALL;
            }
            double setFontSize = GraphicsStyleManager.GetFontSize(size, fontSize,
                RESIZE_WIDTH, true, RowSpan, ColumnSpan,
                m_definitionMgr.Definition.AspectRatio);
            if (m_animateTextSize)
            {
                StoryboardCreator.AnimateSimpleDoubleProperty(
                    StatisticName, FontSizeProperty, "(Control.FontSize)",
                    setFontSize, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                StatisticName.FontSize = setFontSize;
            }

            // This queue name size is also the base for the value size below.
            setFontSize = GraphicsStyleManager.GetFontSize(size,
                RESIZE_FONT_SIZE_LARGE, RESIZE_WIDTH, true, RowSpan, ColumnSpan,
                m_definitionMgr.Definition.AspectRatio);
            if (m_animateTextSize)
            {
                StoryboardCreator.AnimateSimpleDoubleProperty(
                    QueueName, FontSizeProperty, "(Control.FontSize)",
                    setFontSize, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                QueueName.FontSize = setFontSize;
            }

            // Before any value arrives the numeric multiplier is used. For example, a 20 point
            // queue name gives a 52 point value.
            if (m_value != null)
            {
                switch (m_value.Type)
                {
                    case StatisticUpdateManager.StatisticValueType.Numeric:
                        StatisticValue.Resize(VALUE_SIZE_FACTOR_NUMERIC * setFontSize);
                        break;
                    case StatisticUpdateManager.StatisticValueType.TimeSpan:
                        StatisticValue.Resize(VALUE_SIZE_FACTOR_TIMESPAN * setFontSize);
                        break;
                    case StatisticUpdateManager.StatisticValueType.EnumText:
                        double factor = VALUE_SIZE_FACTOR_TEXT_LARGE;
                        if (LocalizationHelper.IsSmallTextNeeded)
                        {
                            factor = VALUE_SIZE_FACTOR_TEXT_SMALL;
                        }
                        StatisticValue.Resize(factor * setFontSize);
                        break;
                    default:
                        // Any value type other than Numeric, TimeSpan and EnumText throws.
                        throw new WallboardException("Invalid statistic type encountered");
                }
            }
            else
            {
                StatisticValue.Resize(VALUE_SIZE_FACTOR_NUMERIC * setFontSize);
            }
        }

        /// <summary>
        /// Highlights the statistic box.
        /// </summary>
        /// <param name="updateDefinition">True, if wallboard definition should be updated.</param>
        /// <param name="highlighted">True, if statistic should be highlighted.</param>
        private void SetHighlight(bool updateDefinition, bool highlighted)
        {
            // The font weight and host highlight change under the alarm lock, so they cannot
            // interleave with an alarm background change.
            lock (m_syncAlarmState)
            {
                m_highlighted = highlighted;
                if (m_highlighted)
                {
                    QueueName.FontWeight = FontWeights.SemiBold;
                    StatisticName.FontWeight = FontWeights.SemiBold;
                }
                else
                {
                    QueueName.FontWeight = FontWeights.Normal;
                    StatisticName.FontWeight = FontWeights.Normal;
                }

                // The main services redraw the cell background for the new highlight state.
                m_mainServices.SetCellHighlight(this, m_highlighted);
            }
            // Only user actions write the flag back to the definition; the initial sync in
            // UpdateStatistic passes false.
            if (updateDefinition)
            {
                m_definitionMgr.Lock();
                m_queueCell.Highlighted = m_highlighted;
                m_definitionMgr.Unlock();
                m_definitionMgr.SetMovableEntriesDirty();
            }
        }

        /// <summary>
        /// Sets the manual font size.
        /// </summary>
        /// <param name="size">Font size to set.</param>
        private void SetManualFontSize(int size)
        {
            // Applies one fixed size to both names and scales the value from it. For example, 18
            // gives a numeric value of 46.8 and a time span of 34.2.
            if (m_animateTextSize)
            {
                StoryboardCreator.AnimateSimpleDoubleProperty(
                    StatisticName, FontSizeProperty, "(Control.FontSize)",
                    size, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                StatisticName.FontSize = size;
            }

            if (m_animateTextSize)
            {
                StoryboardCreator.AnimateSimpleDoubleProperty(
                    QueueName, FontSizeProperty, "(Control.FontSize)",
                    size, RESIZE_TEXT_DURATION_MS);
            }
            else
            {
                QueueName.FontSize = size;
            }

            if (m_value != null)
            {
                switch (m_value.Type)
                {
                    case StatisticUpdateManager.StatisticValueType.Numeric:
                        StatisticValue.Resize(VALUE_SIZE_FACTOR_NUMERIC * size);
                        break;
                    case StatisticUpdateManager.StatisticValueType.TimeSpan:
                        StatisticValue.Resize(VALUE_SIZE_FACTOR_TIMESPAN * size);
                        break;
                    case StatisticUpdateManager.StatisticValueType.EnumText:
                        double factor = VALUE_SIZE_FACTOR_TEXT_LARGE;
                        if (LocalizationHelper.IsSmallTextNeeded)
                        {
                            factor = VALUE_SIZE_FACTOR_TEXT_SMALL;
                        }
                        StatisticValue.Resize(factor * size);
                        break;
                    default:
                        throw new WallboardException("Invalid statistic type encountered");
                }
            }
            else
            {
                StatisticValue.Resize(VALUE_SIZE_FACTOR_NUMERIC * size);
            }
        }

        /// <summary>
        /// Setup texts in the UI.
        /// </summary>
        private void SetupLocalizedUI()
        {
            // The settings item's header is made of two localized strings joined together.
            SettingsMenuItem.Header =
                LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_1") +
                LocalizationHelper.GetStringResource("WALLBOARD_POSTDIALOG");
            HighlightMenuItem.Header =
                LocalizationHelper.GetStringResource("WALLBOARD_MENUITEM_2");
        }

        /// <summary>
        /// Starts or stops the flash loop when the alarm status changes. Repeating the same status
        /// does nothing.
        /// </summary>
        private void SetAlarmState(AlarmStatus alarmState)
        {
            lock (m_syncAlarmState)
            {
                if (alarmState != m_alarmStatus)
                {
                    bool changedWithoutBlack = false;
                    // A flash loop is started only when the previous status is NA.
                    if (m_alarmStatus != AlarmStatus.ALARM_STATUS_NA)
                    {
                        changedWithoutBlack = true;
                    }
                    m_alarmStatus = alarmState;
                    Color alarmColour;
                    alarmColour = GetAlarmColor();
                    // A non-black colour coming from NA disables the highlight item and starts the
                    // loop. A black colour only sets the stop flag, and the running loop ends at
                    // its next EndAlarm. A change between two non-black statuses, such as warning
                    // to critical, needs no action because each StartAlarm reads the colour again.
                    if ((Colors.Black != alarmColour) && !changedWithoutBlack)
                    {
                        HighlightMenuItem.IsEnabled = false;
                        StartAlarm(null);
                    }
                    else if (Colors.Black == alarmColour)
                    {
                        m_alarmStop = true;
                    }
                }
            }
        }

        /// <summary>
        /// Fades the background towards the current alarm colour and schedules EndAlarm after the
        /// fade. If the colour is black by the time it runs, it ends the loop instead.
        /// </summary>
        private void StartAlarm(object param)
        {
            lock (m_syncAlarmState)
            {
                Color alarmColour = GetAlarmColor();
                if (Colors.Black != alarmColour)
                {
                    // An unhighlighted cell gets a three-colour linear brush with the alarm colour
                    // in the middle, and gradient stops 1 and 2 are animated over
                    // ALARM_ANIMATION_DURATION_MS.
                    if (!m_highlighted)
                    {
                        if (m_definitionMgr.Definition.PerCellColorScheme &&
                            (m_queueCell.ColourScheme != null))
                        {
                            m_alarmBackBrush =
                                GraphicsStyleManager.CreateLinearFillBrush(m_queueCell.ColourScheme.BackgroundColor,
                                    alarmColour, m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        else
                        {
                            m_alarmBackBrush =
                                GraphicsStyleManager.CreateLinearFillBrush(
                                    m_definitionMgr.Definition.BackgroundColorRange.StartColor, alarmColour,
                                    m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        m_mainServices.SetManualBackground(this, m_alarmBackBrush);
                        // Remembered so that EndAlarm can build its fade back from this colour.
                        m_linearFillColor = alarmColour;
                        StoryboardCreator.AnimateLinearBrushGradientStop(
                                m_alarmBackBrush as LinearGradientBrush, 0, ALARM_ANIMATION_DURATION_MS, 1,
                                m_animateTextSize);
                        StoryboardCreator.AnimateLinearBrushGradientStop(
                                m_alarmBackBrush as LinearGradientBrush, 0, ALARM_ANIMATION_DURATION_MS, 2,
                                m_animateTextSize);
                    }
                    else
                    {
                        // A highlighted cell gets a solid brush in its normal background colour,
                        // which is then animated to the alarm colour.
                        if (m_definitionMgr.Definition.PerCellColorScheme &&
                            (m_queueCell.ColourScheme != null))
                        {
                            m_alarmBackBrush = new SolidColorBrush(
                                m_queueCell.ColourScheme.BackgroundColor);
                        }
                        else
                        {
                            m_alarmBackBrush =
                                new SolidColorBrush(m_definitionMgr.Definition.BackgroundColorRange.StartColor);
                        }
                        m_mainServices.SetManualBackground(this, m_alarmBackBrush);

                        StoryboardCreator.AnimateSolidBrushStartColor(
                            m_alarmBackBrush as SolidColorBrush,
                            alarmColour, ALARM_ANIMATION_DURATION_MS);
                    }
                    // EndAlarm runs after the 1200 ms fade and turns the colour back.
                    ThreadingUtility.UIFunction endFunction = EndAlarm;
                    ThreadingUtility.ExecuteUIFunction(this, endFunction, null,
                        ALARM_ANIMATION_DURATION_MS);
                }
                else
                {
                    // Ends the loop: clears the stop request, gives the highlight item back and
                    // restores the normal background.
                    m_alarmStop = false;
                    HighlightMenuItem.IsEnabled = true;
                    ResetAlarm(null);
                }
            }
        }

        /// <summary>
        /// Fades the background back to normal, then either schedules the next StartAlarm or, when
        /// stopping, schedules ResetAlarm. Both are scheduled 1200 ms later, after the fade has
        /// run.
        /// </summary>
        private void EndAlarm(object param)
        {
            lock (m_syncAlarmState)
            {
                // The fade back follows the brush type that is actually on screen, which
                // StartAlarm chose from m_highlighted.
                Brush currentBackground = m_mainServices.GetManualBackground(this);
                if (currentBackground is LinearGradientBrush)
                {
                    if (!m_highlighted)
                    {
                        if (m_definitionMgr.Definition.PerCellColorScheme &&
                            (m_queueCell.ColourScheme != null))
                        {
                            // Builds a linear brush from the last alarm colour back to the normal
                            // start colour, or to the scheme background, and animates the same two
                            // gradient stops.
                            m_alarmBackBrush = GraphicsStyleManager.CreateLinearFillBrush(
                                m_linearFillColor, m_queueCell.ColourScheme.BackgroundColor,
                                m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        else
                        {
                            m_alarmBackBrush = GraphicsStyleManager.CreateLinearFillBrush(
                                m_linearFillColor,
                                m_definitionMgr.Definition.BackgroundColorRange.StartColor,
                                m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                        }
                        m_mainServices.SetManualBackground(this, m_alarmBackBrush);

                        StoryboardCreator.AnimateLinearBrushGradientStop(
                            m_alarmBackBrush as LinearGradientBrush, 0, ALARM_ANIMATION_DURATION_MS, 1,
                            m_animateTextSize);
                        StoryboardCreator.AnimateLinearBrushGradientStop(
                            m_alarmBackBrush as LinearGradientBrush, 0, ALARM_ANIMATION_DURATION_MS, 2,
                            m_animateTextSize);
                    }
                    else
                    {
                        // A linear background on a highlighted cell is treated as invalid and
                        // throws.
                        throw new WallboardException("Invalid alarm background brush");
                    }
                }
                else if (currentBackground is SolidColorBrush)
                {
                    // A solid background is animated back to the scheme background or the
                    // definition's start colour.
                    if (m_definitionMgr.Definition.PerCellColorScheme &&
                        (m_queueCell.ColourScheme != null))
                    {
                        StoryboardCreator.AnimateSolidBrushStartColor(currentBackground as SolidColorBrush,
                            m_queueCell.ColourScheme.BackgroundColor, ALARM_ANIMATION_DURATION_MS);
                    }
                    else
                    {
                        StoryboardCreator.AnimateSolidBrushStartColor(currentBackground as SolidColorBrush,
                            m_definitionMgr.Definition.BackgroundColorRange.StartColor, ALARM_ANIMATION_DURATION_MS);
                    }
                }
                else
                {
                    throw new WallboardException("Invalid alarm background brush");
                }
                // After the fade back, the loop continues only if the status still has an alarm
                // colour and no stop was requested.
                Color alarmColour = GetAlarmColor();
                if (Colors.Black != alarmColour)
                {
                    // The next StartAlarm reads the colour again, so a change between warning and
                    // critical shows in the next flash.
                    if (!m_alarmStop)
                    {
                        // alarmColour is different
                        ThreadingUtility.UIFunction startFunction = StartAlarm;
                        ThreadingUtility.ExecuteUIFunction(this, startFunction, null,
                            ALARM_ANIMATION_DURATION_MS);
                    }
                    else
                    {
                        // A requested stop ends the loop after this fade back: the flag is
                        // cleared, the highlight item is enabled and the background is reset.
                        m_alarmStop = false;
                        HighlightMenuItem.IsEnabled = true;
                        ThreadingUtility.UIFunction resetFunction = ResetAlarm;
                        ThreadingUtility.ExecuteUIFunction(this, resetFunction, null,
                            ALARM_ANIMATION_DURATION_MS);
                    }
                }
                else
                {
                    // New alarm colour is black. So stop alarm.
                    m_alarmStop = false;
                    // The status already maps to black, so any pending stop request is dropped
                    // along with the loop.
                    HighlightMenuItem.IsEnabled = true;
                    ThreadingUtility.UIFunction resetFunction = ResetAlarm;
                    ThreadingUtility.ExecuteUIFunction(this, resetFunction, null,
                        ALARM_ANIMATION_DURATION_MS);
                }
            }
        }

        /// <summary>
        /// Maps warning and critical to their colours and every other status to black, the no-alarm
        /// marker that the alarm methods check.
        /// </summary>
        private Color GetAlarmColor()
        {
            Color alarmColor = Colors.Black;
            if (m_alarmStatus == AlarmStatus.ALARM_STATUS_WARNING)
            {
                alarmColor = ALARM_COLOUR_WARNING;
            }
            else if (m_alarmStatus == AlarmStatus.ALARM_STATUS_CRITICAL)
            {
                alarmColor = ALARM_COLOUR_CRITICAL;
            }
            return alarmColor;
        }

        /// <summary>
        /// Restores the normal background for the current highlight and colour scheme: a solid
        /// brush for highlighted cells and a linear or brush-set background for the others.
        /// </summary>
        private void ResetAlarm(object param)
        {
            lock (m_syncAlarmState)
            {
                if (m_highlighted)
                {
                    if (m_definitionMgr.Definition.PerCellColorScheme &&
                        (m_queueCell.ColourScheme != null))
                    {
                        m_alarmBackBrush = new SolidColorBrush(
                            m_queueCell.ColourScheme.BackgroundColor);
                    }
                    else
                    {
                        m_alarmBackBrush = m_brushSet.BackSolidBrush;
                    }
                }
                else if (m_definitionMgr.Definition.PerCellColorScheme &&
                            (m_queueCell.ColourScheme != null))
                {
                    m_alarmBackBrush = GraphicsStyleManager.CreateLinearFillBrush(
                        m_queueCell.ColourScheme.BackgroundColor,
                        m_definitionMgr.Definition.BackgroundColorRange.EndColor);
                }
                else
                {
                    m_alarmBackBrush = m_brushSet.BackBrush;
                }
                m_mainServices.SetManualBackground(this, m_alarmBackBrush);
            }
        }

        #endregion

        #region Event Handler Methods

        /// <summary>
        /// The dialog opens only once view settings are loaded.
        /// </summary>
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            if (ViewSettingsManager.Settings != null)
            {
                m_statisticSettings1.ShowWindow();
            }
        }

        /// <summary>
        /// The canvas width follows the layout width only when
        /// GraphicsStyleManager.VerifyActualPosition accepts that width.
        /// </summary>
        private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (GraphicsStyleManager.VerifyActualPosition(LayoutRoot.ActualWidth))
            {
                CanvasRoot.Width = LayoutRoot.ActualWidth;
            }
        }

        /// <summary>
        /// Highlight changes are ignored unless the alarm status is NA, because the flash loop
        /// manages the background while an alarm runs.
        /// </summary>
        private void Highlight_Click(object sender, RoutedEventArgs e)
        {
            if (m_alarmStatus != AlarmStatus.ALARM_STATUS_NA)
            {
                return;
            }
            SetHighlight(true, HighlightMenuItem.IsChecked);
        }

        private void StatisticSettings_ViewSettingsChanged(object sender,
            StatisticSettings.ViewSettingsChangedEventArgs e)
        {
            RaiseViewSettingsChanged(e);
        }

        /// <summary>
        /// Re-runs the alarm evaluation on the last value with a null flag, so the failure count is
        /// left alone.
        /// </summary>
        private void StatisticSettings_AlarmSettingsChanged(object sender, EventArgs e)
        {
            if (m_value != null)
            {
                UpdateStatistic(m_value, null);
            }
        }

        /// <summary>
        /// Applies the size that the settings dialog stored in the cell.
        /// </summary>
        private void StatisticSettings_ManualFontSizeChanged(object sender, EventArgs e)
        {
            SetManualFontSize(m_queueCell.ManualFontSize.Size);
        }

        /// <summary>
        /// Uses the cell's scheme whenever it has one, without checking the definition's
        /// PerCellColorScheme flag as RefreshPerCellColours does.
        /// </summary>
        private void StatisticSettings_ColorSchemeChanged(object sender, EventArgs e)
        {
            if (m_queueCell.ColourScheme != null)
            {
                QueueName.Foreground = new SolidColorBrush(m_queueCell.ColourScheme.ForegroundColor);
                StatisticName.Foreground = QueueName.Foreground;
                StatisticValue.SetForeground(QueueName.Foreground as SolidColorBrush);
                if (m_highlighted)
                {
                    m_mainServices.SetManualBackground(this, new SolidColorBrush(m_queueCell.ColourScheme.BackgroundColor));
                }
                else
                {
                    m_mainServices.SetManualBackground(this,
                        GraphicsStyleManager.CreateLinearFillBrush(m_queueCell.ColourScheme.BackgroundColor,
                        m_definitionMgr.Definition.BackgroundColorRange.EndColor));
                }
            }
            else
            {
                m_mainServices.SetManualBackground(this, m_brushSet.BackBrush);
                QueueName.Foreground = m_brushSet.ForeSolidBrush;
                StatisticName.Foreground = m_brushSet.ForeSolidBrush;
                StatisticValue.SetForeground(null);
            }
        }

        /// <summary>
        /// Stores the edited queue name as a custom title. Text equal to the name returned for an
        /// empty title stores an empty title, so the cell keeps showing the standard name.
        /// </summary>
        private void QueueName_LostFocus(object sender, RoutedEventArgs e)
        {
            m_definitionMgr.Lock();
            string queueValue = Queue.GetName(m_queueCell.QueueId, String.Empty);
            // For example, with a standard name of Sales, editing the text to Sales Team stores
            // that as the title, while leaving it as Sales stores an empty title.
            if (QueueName.Text != queueValue)
            {
                m_queueCell.QueueTitle = QueueName.Text;
            }
            else
            {
                m_queueCell.QueueTitle = String.Empty;
            }
            m_definitionMgr.Unlock();
            m_definitionMgr.SetMovableEntriesDirty();

            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// Does the same for the statistic name, comparing against the name returned for an empty
        /// title.
        /// </summary>
        private void StatisticName_LostFocus(object sender, RoutedEventArgs e)
        {
            m_definitionMgr.Lock();
            string statisticValue = BusinessLogic.Statistic.GetName(m_queueCell.StatisticId, String.Empty);
            if (StatisticName.Text != statisticValue)
            {
                m_queueCell.StatisticTitle = StatisticName.Text;
            }
            else
            {
                m_queueCell.StatisticTitle = String.Empty;
            }
            m_definitionMgr.Unlock();
            m_definitionMgr.SetMovableEntriesDirty();

            if (m_state == CellState.Assigned)
            {
                m_statisticSettings1.Setup(m_definitionMgr, m_queueCell,
                    ViewSettingsManager.Settings);
            }
        }

        /// <summary>
        /// Leaves full-screen mode of the Silverlight host when the queue name editor gets focus.
        /// </summary>
        private void QueueName_GotFocus(object sender, RoutedEventArgs e)
        {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// Each time the menu opens or closes, the settings item is enabled only while no dialog
        /// window is open, and only for assigned cells.
        /// </summary>
        private void ContextMenu_OpenedClosed(object sender, RoutedEventArgs e)
        {
            if (CellState.Assigned == m_state)
            {
                SettingsMenuItem.IsEnabled = !DialogWindow.DialogOpen;
            }
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void RaiseViewSettingsChanged(StatisticSettings.ViewSettingsChangedEventArgs e)
        {
            if (ViewSettingsChanged != null)
            {
                ViewSettingsChanged(this, e);
            }
        }

        private void RaiseExpand(ExpandEventArgs e)
        {
            if (Expand != null)
            {
                Expand(this, e);
            }
        }

        #endregion

    }
}
