/*
 * Fits the panel host to the space the layout gives it, forwards configuration data, shuts down
 * the hosted cells and reacts to the settings window's events. Most handlers walk
 * DragDockPanelHost1.Children, skip any child that is not a DragDockPanel, and then act on the
 * panel's content by type. Several of them throw WallboardException when the content does not
 * implement IMovableEntityCell, which ends the walk at that panel. Changes to the shared
 * definition are written between m_definitionMgr.Lock and Unlock and are followed by
 * SetEntitiesDirty. Close detaches the event and drag-drop handlers that these methods rely on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Threading;

using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;

using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using WallboardDefinition = Galdevia.SBCC.Wallboard.BusinessLogic.Entities.WallboardDefinition;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Wallboard.Controls;
using Galdevia.SBCC.Wallboard.Controls.DragDockPanels;


//-----------------------------------------------------------------------------
// This module contains the MainPage section of the Wallboard Application.
//-----------------------------------------------------------------------------
namespace WallboardApplication
{
    public partial class MainPage : UserControl, IStatisticsUpdate, IDefinitionProvider, IMainPageServices
    {
        //-----------------------------------------------------------------------
        // METHOD
        //-----------------------------------------------------------------------
        // <summary>
        // This function will cause the main wallboard to resize itself.
        // </summary>
        public void Resize(object param)
        {
            // Note that if this function is called very early, before
            // the layout is ready then VerifyActualPosition will return False 
            // and we should ignore the call
            if (!GraphicsStyleManager.VerifyActualPosition(this.DockPanelRow.ActualHeight))
            {
                return;
            }
            // The width gets the same check as the height, so a call made before both dimensions
            // are measured does nothing.
            if (!GraphicsStyleManager.VerifyActualPosition(this.DockPanelColumn.ActualWidth))
            {
                return;
            }
            // In dock-panel mode the grid keeps the definition's aspect ratio and may leave unused
            // space. In wall-panel mode, handled in the else branch, the host fills the whole row
            // and column.
            if (this.DragDockPanelHost1.DockPanelsMode)
            {
                //------------------------------------------------------------------
                // We are resizing Docking Panels and adjusting the content accordingly:
                //------------------------------------------------------------------              

                Double widthHeightRatio = GraphicsStyleManager.GetWidthHeightRatio(m_definitionMgr.Definition.AspectRatio);

                // First, we try assuming we will automatically size to the larger height since
                // we are given a generous amount of landscape space to grow into.

                Double rectHeight = this.DockPanelRow.ActualHeight / this.DragDockPanelHost1.MaxRows;
                // rectHeight is the height of one row, and rectWidth is the width of the whole
                // grid. For example, with a row height of 600, MaxRows 3, MaxColumns 4 and a ratio
                // of 1.5, each row is 200 high and the grid is 200*4*1.5 = 1200 wide.
                Double rectWidth = rectHeight * this.DragDockPanelHost1.MaxColumns * widthHeightRatio;

                // Re-assess if the width is overflowing our container, if it is, resize based on width

                if ((rectWidth) > (this.DockPanelColumn.ActualWidth - LAYOUT_MARGIN))
                {
                    // The height is shrunk by the overflow factor so that the recomputed width
                    // lands exactly on the available width. Continuing the example with 900
                    // available: 200/(1200/900) = 150, and then 150*4*1.5 = 900.
                    rectHeight = rectHeight / (rectWidth / (this.DockPanelColumn.ActualWidth - LAYOUT_MARGIN));
                    rectWidth = rectHeight * this.DragDockPanelHost1.MaxColumns * widthHeightRatio;
                }

                // This turns the per-row height back into the height of the whole grid, so the
                // example gives 150*3 = 450.
                Double rectHeightActual = rectHeight * this.DragDockPanelHost1.MaxRows;

                // The rectangle takes the final size at once, while the host grows or shrinks to
                // it over the 1000 ms animation below.
                this.RectangleDragDockPanel.Width = rectWidth;
                this.RectangleDragDockPanel.Height = rectHeightActual;

                StoryboardCreator.AnimateSize(this.DragDockPanelHost1, new Size(rectWidth, rectHeightActual), 1000);
                
                // param is a boxed Boolean. BackgroundSettings_AspectRatioChanged passes true,
                // which selects the delayed path. Null or false resizes the panels immediately,
                // and any other non-null type would make the cast throw.
                if (param != null && (Boolean)param)
                {
                    // Set resize action after a short delay to allow for the actual host to be sized.
                    // Else when calling from a settings action all dock panels would use initial sizes besides the first.
                    ThreadingUtility.UIFunction resizePanels = ResizePanels;
                    ThreadingUtility.ExecuteUIFunction(this, resizePanels, null, SIZE_CHANGE_DELAY_MS);
                }
                else
                {
                    // No delay necessary, execute action immediately.
                    ResizePanels(null);
                }
            }
            else
            {
                //------------------------------------------------------------------
                // We are resizing Wall Panels and adjusting the content accordingly:
                //------------------------------------------------------------------              
                this.RectangleDragDockPanel.Width = this.DockPanelColumn.ActualWidth;
                // No aspect ratio is applied here. The rectangle and the host take the full
                // measured column width and row height.
                this.RectangleDragDockPanel.Height = this.DockPanelRow.ActualHeight;

                StoryboardCreator.AnimateSize(this.DragDockPanelHost1, new Size(this.DockPanelColumn.ActualWidth,
                    this.DockPanelRow.ActualHeight), 1000);

                // The same delayed or immediate choice as in dock-panel mode, driven by the same
                // boxed flag.
                if (param != null && (Boolean)param)
                {
                    // Set resize action after a short delay to allow for the actual host to be sized.
                    // Else when calling from a settings action all wall panels would use initial sizes besides the first.
                    ThreadingUtility.UIFunction resizePanels = ResizePanels;
                    ThreadingUtility.ExecuteUIFunction(this, resizePanels, null, SIZE_CHANGE_DELAY_MS);
                }
                else
                {
                    // No delay necessary, execute action immediately.
                    ResizePanels(null);
                }
            }
        }


        //-----------------------------------------------------------------------
        // METHOD
        //-----------------------------------------------------------------------
        public void ProcessConfiguration(List<HuntGroup> queues,
            List<StatLookup> queueStatistics, List<StatLookup> agentStatistics, Boolean browserEnabled)
        {
            // The lists are passed straight to the configuration control, and this page keeps no
            // copy of them.
            this.Configuration1.SetupConfiguationItems(queues, queueStatistics, agentStatistics, browserEnabled);
        }

        //-----------------------------------------------------------------------
        // METHOD
        //-----------------------------------------------------------------------
        // <summary>
        // Process a shutdown.
        // </summary>
        public string BeforeClose()
        {
            // The texts that the cells return are joined, each followed by "&". For example, cells
            // returning "a=1", an empty string and "b=2" give "a=1&b=2&". The result is empty when
            // no cell returns any text.
            String sReturn = String.Empty;

            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                if (dockPanel.Content is IMovableEntityCell)
                {
                    IMovableEntityCell movableEntity = dockPanel.Content as IMovableEntityCell;
                    string sTemp = movableEntity.BeforeClose();
                    if (String.IsNullOrEmpty(sTemp) == false)
                    {
                        sReturn += sTemp;
                        sReturn += "&";
                    }
                }
                else
                {
                    // When a panel's content is not a movable cell, the exception stops the walk,
                    // so cells in later panels are not asked for their text.
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }
            return sReturn;
        }

        //-----------------------------------------------------------------------
        // METHOD
        //-----------------------------------------------------------------------
        // <summary>
        // Process a shutdown.
        // </summary>
        public void Close()
        {
            //-----------------------------------------------------------------------
            // Close all the contents first.
            //-----------------------------------------------------------------------
            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                if (dockPanel.Content is IMovableEntityCell)
                {
                    IMovableEntityCell movableEntity = dockPanel.Content as IMovableEntityCell;
                    // Every cell is told the application is closing. An exception for a
                    // non-movable panel skips all of the teardown steps below.
                    movableEntity.Close(CloseReason.ApplicationClosed);
                }
                else
                {
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }

            // The drop and drag-over handlers are removed from both the panel rectangle and the
            // layout root.
            DragDropManager.RemoveDropHandler(this.RectangleDragDockPanel, RectangleDragDockPanel_Drop);
            DragDropManager.RemoveDragOverHandler(this.RectangleDragDockPanel, RectangleDragDockPanel_DragOver);

            DragDropManager.RemoveDropHandler(this.LayoutRoot, LayoutRoot_Drop);
            DragDropManager.RemoveDragOverHandler(this.LayoutRoot, LayoutRoot_DragOver);

            this.Configuration1.Close();
            this.Header1.Close();
            this.Footer1.Close();
            m_backgroundSettings1.CloseWindow();
            // The debug message handler is detached only when the debug window flag is set.
            if (DebugTools.DEBUG_WINDOW_ENABLED == true)
            {
                this.DragDockPanelHost1.DebugMessage -= DragDockPanelHost_WriteDebugMessage;
            }

            // Remove events we handled earlier.
            //
            this.Header1.ElementUpdated -= Header_ElementUpdated;
            // These unsubscriptions cover the header, footer, configuration and settings events
            // that this class handles.
            this.Footer1.UpdateIntervalChanged -= Footer_UpdateIntervalChanged;
            this.Configuration1.ExpandedChanged -= Configuration_ExpandedChanged;
            m_backgroundSettings1.ColorChanged -= BackgroundSettings_ColorChanged;
            m_backgroundSettings1.SettingsChanged -= BackgroundSettings_SettingsChanged;
            m_backgroundSettings1.BusyStatusChanged -= BackgroundSettings_BusyStatusChanged;
            m_backgroundSettings1.AspectRatioChanged -= BackgroundSettings_AspectRatioChanged;
            m_backgroundSettings1.AnimationTypeChanged -= BackgroundSettings_AnimationTypeChanged;
            m_backgroundSettings1.ManualLayoutChanged -= BackgroundSettings_ManualLayoutChanged;
            m_backgroundSettings1.ManualFontSizeReset -= BackgroundSettings_ManualFontSizeReset;
            m_backgroundSettings1.PerCellColoursChanged -= BackgroundSettings_PerCellColoursChanged;
            // The tiled background layer is closed last, after all event handlers are detached.
            this.TiledBackgroundImage1.Close();
        }

        //-----------------------------------------------------------------------
        // METHOD
        //-----------------------------------------------------------------------
        /// <summary>
        /// Show or hide the mouse cursor
        /// </summary>
        /// <param name="show">
        ///     True to show, False to hide
        /// </param>
        public void ShowCursor(Boolean show)
        {
            if (show)
            {
                // BackgroundSettings_BusyStatusChanged writes the same Cursor property and sets it
                // to Arrow when the settings window stops being busy.
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                this.Cursor = Cursors.None;
            }
        }

        public void EnableLogoff(Boolean enabled)
        {
            // Only forwards the flag to the footer, which owns the logoff control.
            this.Footer1.EnableLogoff(enabled);
        }

        public bool ReloadDefinition()
        {
            bool bReturn = false;

            // A reload is done by navigating the browser window to the page's own URI, which
            // restarts the application and reads the definition again. In design mode nothing
            // happens and the method returns false.
            if (m_designMode == false)
            {
                bReturn = true;
                HtmlPage.Window.Navigate(HtmlPage.Document.DocumentUri);
            }
            return bReturn;
        }


        //-----------------------------------------------------------------------
        // EVENTS
        //-----------------------------------------------------------------------

        //-----------------------------------------------------------------------
        // EVENT
        // Window write debug information
        //-----------------------------------------------------------------------
        // <summary>
        // An Window for used for testing, allowing internal error messages to be outputted.
        // </summary>
        private void DragDockPanelHost_WriteDebugMessage(object sender, DebugMessageEventArgs e)
        {
            // Forwards the host's debug messages to the page's debug output.
            WriteDebugMessage(e.Message);
        }

        //-----------------------------------------------------------------------
        // EVENT
        // A Click event for the clear button found on the debug output text box.
        //-----------------------------------------------------------------------
        private void ClearDebugOutput_Click(object sender, RoutedEventArgs e)
        {
            // Empties the debug text box and changes nothing else.
            this.DebugOutput.Text = String.Empty;
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void Footer_UpdateIntervalChanged(object sender, EventArgs e)
        {
            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                // Only graph cells have their update interval refreshed, and content of any other
                // type is passed over without an error.
                if (dockPanel.Content is GraphCellControl)
                {
                    IMovableEntityCell movableEntity = dockPanel.Content as IMovableEntityCell;
                    movableEntity.RefreshUpdateInterval();
                }
            }
        }

        /// <summary>
        /// Failure to load the Background Image specified in the definition will
        /// resort to revert back to the default.
        /// </summary>
        //-------------------------------------------------------------------
        private void BackgroundImage1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {
            // When the configured image fails to load, the definition's background is replaced
            // with the packaged grey image, a 0.6 opacity, no tiling and a 100 by 100 tile size.
            this.m_definitionMgr.Lock();
            this.m_definitionMgr.Definition.Background = new Background();
            this.m_definitionMgr.Definition.Background.ImageName = "Images/GreyBackground.png";
            this.m_definitionMgr.Definition.Background.Resize = false;
            this.m_definitionMgr.Definition.Background.StretchMode = Stretch.UniformToFill;
            this.m_definitionMgr.Definition.Background.Opacity = 0.6;
            this.m_definitionMgr.Definition.Background.Tiled = false;
            this.m_definitionMgr.Definition.Background.TileSize = new Size(100.0, 100.0);

            this.m_definitionMgr.Unlock();
            // The entities are marked dirty only after the lock is released.
            this.m_definitionMgr.SetEntitiesDirty();
            // The page background is rebuilt from the replaced definition, with an empty
            // BitmapImage passed in.
            SetupBackground(this.m_definitionMgr.Definition, new BitmapImage());
            // Setup is run again so that the settings window reflects the fallback background
            // values.
            this.m_backgroundSettings1.Setup(this.m_definitionMgr,
                                             App.ImageUploadHandlerURL,
                                             App.WallboardID);
            
            return;
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void Settings_Click(object sender, RoutedEventArgs e)
        {
            // Opening the window is the only action. Changes made in it come back through the
            // BackgroundSettings_* handlers.
            m_backgroundSettings1.ShowWindow();
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void BackgroundSettings_AspectRatioChanged(object sender, EventArgs e)
        {
            // Delay resize to allow for wall dock panel changes to adjust to new layout.
            ThreadingUtility.UIFunction resizePanels = Resize;
            // Passing true makes Resize delay its own panel resize as well, so the panels are
            // resized after two SIZE_CHANGE_DELAY_MS waits.
            ThreadingUtility.ExecuteUIFunction(this, resizePanels, true, SIZE_CHANGE_DELAY_MS);
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void BackgroundSettings_AnimationTypeChanged(object sender, EventArgs e)
        {
            // Both queue statistic control types get the animation type converted from the
            // definition. Other content types are left as they are, and no exception is thrown
            // here.
            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                if (dockPanel.Content is QueueStatisticsCellControl)
                {
                    QueueStatisticsCellControl stats = dockPanel.Content as QueueStatisticsCellControl;
                    stats.SetAnimationType(this.m_definitionMgr.Definition.AnimationType.ToCellAnimation());
                }
                else if (dockPanel.Content is QueueStatisticCellControl)
                {
                    QueueStatisticCellControl stats = dockPanel.Content as QueueStatisticCellControl;
                    stats.SetAnimationType(this.m_definitionMgr.Definition.AnimationType.ToCellAnimation());
                }
            }
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void BackgroundSettings_BusyStatusChanged(object sender, BackgroundSettings.BusyStatusChangedEventArgs e)
        {
            // Wait is shown while the settings window reports busy, and Arrow is restored when it
            // is not.
            if (e.Busy)
            {
                this.Cursor = Cursors.Wait;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void BackgroundSettings_ColorChanged(object sender, BackgroundSettings.ColorChangedEventArgs e)
        {
            // The brushes in m_brushSet are animated over 1000 ms. The same set is then handed to
            // every cell through SetColor below.
            StoryboardCreator.AnimateLinearBrushStartColor(this.m_brushSet.BackBrush, e.BackgroundStartColor, 1000, 0);

            StoryboardCreator.AnimateSolidBrushStartColor(this.m_brushSet.BackSolidBrush, e.BackgroundStartColor, 1000);

            StoryboardCreator.AnimateSolidBrushStartColor(this.m_brushSet.ForeSolidBrush, e.ForegroundStartColor, 1000);

            StoryboardCreator.AnimateLinearBrushStartColor(this.m_brushSet.ReverseBackBrush, e.BackgroundStartColor, 1000, 1);

            // The intermediate brush mixes the new start colour with the definition's current end
            // colour, which this handler does not change.
            SolidColorBrush sbIntermediateColor = GraphicsStyleManager.CreateSolidIntermediateBrush(
                e.BackgroundStartColor, this.m_definitionMgr.Definition.BackgroundColorRange.EndColor);

            StoryboardCreator.AnimateSolidBrushStartColor(this.m_brushSet.BackSolidInterBrush, sbIntermediateColor.Color, 1000);


            // The new colours are stored in the definition under the lock after the animations
            // have started.
            this.m_definitionMgr.Lock();
            this.m_definitionMgr.Definition.ForegroundColor = e.ForegroundStartColor;
            this.m_definitionMgr.Definition.BackgroundColorRange.StartColor = e.BackgroundStartColor;
            this.m_definitionMgr.Unlock();
            this.m_definitionMgr.SetEntitiesDirty();

            // Update the colors of all dock panels
            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                // A QueueStatisticsCellControl panel gets the shared header foreground only if
                // per-cell colours are off, or the cell has no statistic, or its StatisticCell has
                // no scheme of its own. Cells with their own scheme keep their header colour.
                if (dockPanel.Content is QueueStatisticsCellControl)
                {
                    QueueStatisticsCellControl stats = dockPanel.Content as QueueStatisticsCellControl;
                    if (this.m_definitionMgr.Definition.PerCellColorScheme == false ||
                        stats.Statistic == null ||
                        ((StatisticCell)stats.Statistic).ColourScheme == null)
                    {
                        dockPanel.HeaderForeground = this.m_brushSet.ForeSolidBrush;
                    }
                }
                // This is a separate if, not an else, so queue statistics cells also reach
                // SetColor here. Every movable cell receives the brush set.
                if (dockPanel.Content is IMovableEntityCell)
                {
                    IMovableEntityCell movableEntity = dockPanel.Content as IMovableEntityCell;
                    movableEntity.SetColor(this.m_brushSet);
                }
                else
                {
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }
        }

        //-----------------------------------------------------------------------
        //-----------------------------------------------------------------------
        private void BackgroundSettings_SettingsChanged(object sender, BackgroundSettings.SettingsChangedEventArgs e)
        {
            // The values are read from the current definition and not from e. The event arguments
            // only carry a replacement image.
            WallboardDefinition definition = this.m_definitionMgr.Definition;
            
            if (definition.Background != null)
            {
                // Turning tiling on shows the tiled layer, copies the current image into it, and
                // hides the plain brush by setting its opacity to zero.
                if (definition.Background.Tiled == true &&
                    this.TiledBackgroundImage1.Visibility == Visibility.Collapsed)
                {
                    //
                    // We are turning "tiled" mode back on
                    //
                    this.TiledBackgroundImage1.Visibility = Visibility.Visible;
                    this.TiledBackgroundImage1.ImageSource = this.BackgroundImage1.ImageSource;
                    this.BackgroundImage1.Opacity = 0.0;
                }
                else if (definition.Background.Tiled == false &&
                         this.TiledBackgroundImage1.Visibility == Visibility.Visible)
                {
                    // Turning tiling off puts BackgroundImage1 back as the layout root's
                    // background and copies the tiled image into it. Its opacity is restored just
                    // below.
                    this.LayoutRoot.Background = this.BackgroundImage1;
                    this.BackgroundImage1.ImageSource = this.TiledBackgroundImage1.ImageSource;
                    this.TiledBackgroundImage1.Visibility = Visibility.Collapsed;
                }

                // Stretch and opacity, or opacity and tile size, are applied to whichever layer is
                // now in use.
                if (this.TiledBackgroundImage1.Visibility == Visibility.Collapsed)
                {
                    BackgroundImage1.Stretch = definition.Background.StretchMode;
                    BackgroundImage1.Opacity = definition.Background.Opacity;
                }
                else
                {
                    TiledBackgroundImage1.Opacity = definition.Background.Opacity;
                    TiledBackgroundImage1.ImageSize = definition.Background.TileSize;
                    TiledBackgroundImage1.Update();
                }
            }

            foreach (UIElement panel in this.DragDockPanelHost1.Children)
            {
                DragDockPanel dockPanel = panel as DragDockPanel;
                if (dockPanel == null)
                {
                    continue;
                }

                // Content opacity from the definition is applied to every dock panel.
                dockPanel.Opacity = definition.ContentOpacity;

                // Update the font of all the dock panels
                FontFamily font = new FontFamily(definition.FontFamilyName);

                if (dockPanel.Content is IMovableEntityCell)
                {
                    IMovableEntityCell movableEntity = dockPanel.Content as IMovableEntityCell;
                    movableEntity.SetFontFamily(font);
                    if (dockPanel.Content is QueueStatisticsCellControl)
                    {
                        // Only queue statistics panels also get their header font changed.
                        dockPanel.HeaderFontFamily = font;
                    }
                }
                else
                {
                    throw new WallboardException("Invalid movable cell type encountered");
                }
            }

            // A null e reapplies the definition values above without changing the image.
            if (e != null)
            {
                //
                // Check to see if the URL has changed, if it has changed
                // then a new image has been uploaded and the current image must be changed
                //
                if (null != e.BackgroundImageURL)
                {
                    // An uploaded image given by URL replaces the image of the layer currently in
                    // use.
                    BitmapImage img = new BitmapImage();
                    img.UriSource = e.BackgroundImageURL;
                    if (TiledBackgroundImage1.Visibility == Visibility.Collapsed)
                    {
                        this.BackgroundImage1.ImageSource = img;
                    }
                    else
                    {
                        this.TiledBackgroundImage1.ImageSource = img;
                    }
                }
                else if (null != e.BackgroundImageStream)
                {
                    BitmapImage bitmapImage = new BitmapImage();
                    bitmapImage.SetSource(e.BackgroundImageStream);
                    // A stream image goes to whichever layer is currently visible.
                    if (TiledBackgroundImage1.Visibility == Visibility.Collapsed)
                    {
                        this.BackgroundImage1.ImageSource = bitmapImage;
                    }
                    else
                    {
                        this.TiledBackgroundImage1.ImageSource = bitmapImage;
                    }
                }
                else
                {
                    //
                    // Note. if the image is null then the WallboardDefinition state has been populated with the URL.
                    // The else condition happens when the default image is used.
                    //
                    this.TiledBackgroundImage1.ImageSource = null;

                    BitmapImage defaultImage = new BitmapImage();
                    Uri defaultImageUri = new Uri("Images/GreyBackground.png", UriKind.Relative);
                    StreamResourceInfo defaultImageInfo = Application.GetResourceStream(defaultImageUri);
                    defaultImage.SetSource(defaultImageInfo.Stream);
                    this.BackgroundImage1.ImageSource = defaultImage;

                    this.BackgroundImage1.Opacity = 0.0;
                    this.TiledBackgroundImage1.Opacity = 0.0;
                    this.TiledBackgroundImage1.Visibility = Visibility.Collapsed;
                }
            }

            // The footer is brought up to date last, after the background and panels have been
            // changed.
            this.Footer1.SetupBackground(this.m_definitionMgr);
        }

    }
}
