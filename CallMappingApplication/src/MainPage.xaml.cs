/*
 * Plots telephone callers (CLIs) on a Telerik RadMap. Each number is cleaned, decoded into
 * country, area or local codes by CLIDecoder, and geocoded by a GeoLocator. Every reply comes back
 * through GeoLocator_GetLocationCompleted, which calls AddPin and then moves the view according to
 * m_zoomMode. Numbers arrive one at a time through MapCLI, or as lists that
 * ProcessHistoricalCLIsBatch and ProcessGroupCLIsBatch work through in small batches, each batch
 * handing itself back to ThreadingUtility with a delay. MapPointManager holds the per-location pin
 * data, ViewPortController gathers best-view rectangles, DynamicMapSource holds what DynamicLayer
 * draws, and the NameCount, PlotCount and PinCount text blocks are the running totals that
 * UpdateStatus turns into a percentage. Execute must be called after construction; it wires the
 * map, the Footer events and, optionally, a switch mode in which calls are counted against switch
 * pins loaded from the management service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Resources;
using System.Windows.Threading;
using Galdevia.SBCC.CallMapping.BusinessLogic;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;
using TransitionEffects;
using Switch = Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch;

namespace CallMappingApplication
{
    public partial class MainPage : UserControl
    {
        #region Constants
        /// <summary>
        /// Chooses how GeoLocator_GetLocationCompleted moves the view after an area-coded result is
        /// pinned. None leaves the view alone. Best zooms to the combined best view of all pins and
        /// does not revert. BestWithRevert zooms to this result's own view and restores the
        /// previous view once ZOOM_TIMEOUT_MS has passed.
        /// </summary>
        internal enum ZoomMode {
            None,
            Best,
            BestWithRevert
        };
        public const string APP_NAME = "IPOCCR Customer Mapping Application";
        /// <summary>
        /// MapPointClick treats a second pin click within 500 ms of the recorded click time as a
        /// double click. A longer gap only records the new time.
        /// </summary>
        private static readonly TimeSpan MAP_POINT_DOUBLE_CLICK_TIMER = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// Storyboard_Completed uses this as the ChromaKeyAlphaEffect key colour. Video pixels this
        /// close to it, within MAP_POINT_CLICK_VIDEO_CHROMA_LEVEL tolerance, become transparent
        /// over the map.
        /// </summary>
        private static readonly Color MAP_POINT_CLICK_VIDEO_CHROMA_COLOUR = Colors.Black;
        /// <summary>
        /// Execute passes this tile source name to SetMapSource on the initial provider.
        /// </summary>
        private static readonly string OPEN_PROVIDER_SOURCE = typeof(OpenMapMainSource).FullName;
        /// <summary>
        /// AddPin, LoadMap and MapSwitch apply this range to pin text labels through
        /// MapLayer.SetZoomRange, so labels only show from zoom 12 to zoom 20.
        /// </summary>
        private static readonly ZoomRange TEXT_ZOOM_RANGE = new ZoomRange(12.0, 20.0);
        /// <summary>
        /// This static initializer reads INITIAL_MAP_MODE, which is declared further down. That is
        /// fine because a const is a compile-time value and does not depend on static field
        /// initialization order.
        /// </summary>
        private static readonly MapProviderBase INITIAL_PROVIDER = new OpenMapProvider(INITIAL_MAP_MODE);
        /// <summary>
        /// A historical run decodes and geocodes at most two numbers per batch. The next batch
        /// follows after 50 ms when every GetLocation call in the batch returned true, and after
        /// 100 ms otherwise.
        /// </summary>
        private const int HISTORICAL_CLIS_BATCH_SIZE = 2;
        private const int HISTORICAL_CLIS_BATCH_LONG_DELAY_MS = 100;
        private const int HISTORICAL_CLIS_BATCH_SHORT_DELAY_MS = 50;
        /// <summary>
        /// Group runs (all codes, countries, areas, localities) also take two pre-decoded CLIs per
        /// batch. They wait only 5 ms, or 50 ms after any GetLocation call that returned false.
        /// </summary>
        private const int GROUP_CLIS_BATCH_SIZE = 2;
        private const int GROUP_CLIS_BATCH_LONG_DELAY_MS = 50;
        private const int GROUP_CLIS_BATCH_SHORT_DELAY_MS = 5;
        private const MapMode INITIAL_MAP_MODE = MapMode.Road;
        private const bool INITIAL_LABELS_ENABLED = true;
        private const GeoLocatorProvider INITIAL_GEO_PROVIDER = GeoLocatorProvider.Open;
        /// <summary>
        /// The size formulas in this file treat one logical map unit as 256 pixels at zoom 0,
        /// doubling with each zoom level. A pixel length divided by 256 and by 2^zoom is therefore
        /// a logical length.
        /// </summary>
        private const double TILE_SIZE_PIXELS = 256.0;
        /// <summary>
        /// A BestWithRevert zoom lasts this long. Then TimerCallack restores the saved centre and
        /// zoom level.
        /// </summary>
        private const int ZOOM_TIMEOUT_MS = 5000;
        /// <summary>
        /// The default and outline overlays are application resources. Each overlay is a KML file
        /// and a shape file read together by RenderDefaultLayer or RenderOutlineLayer.
        /// </summary>
        private const string DEFAULT_OVERLAY_KML_FILE = "Default.kml";
        private const string DEFAULT_OVERLAY_SHP_FILE = "Default.shp";
        private const string OUTLINE_OVERLAY_KML_FILE = "Outline.kml";
        private const string OUTLINE_OVERLAY_SHP_FILE = "Outline.shp";
        /// <summary>
        /// ZoomView zooms to this level when given a single location. It is also the zoom used to
        /// size fallback best-view rectangles for pins that have no rectangle of their own.
        /// </summary>
        private const int ZOOM_LEVEL_DEFAULT = 12;
        /// <summary>
        /// A switchId equal to this makes MapCLI decode the number even in switch mode.
        /// Footer_DecodeSingleCLIRequest relies on this so a manual request is always geocoded.
        /// </summary>
        private const int INVALID_SWITCH_ID = 0;
        /// <summary>
        /// Radius in degrees of the circle on which ProcessSwitchLocations spreads switches with
        /// identical coordinates. Three switches at (10, 20) go to angles 0, 120 and 240 degrees,
        /// which gives (10.1, 20), (9.95, 20.0866) and (9.95, 19.9134).
        /// </summary>
        private const double LOCATION_MATCH_CIRCLE_RADIUS = 0.1;
        /// <summary>
        /// After ProcessSwitchLocations has adjusted the coordinates, MapSwitches is scheduled with
        /// this delay.
        /// </summary>
        private const int MAP_SWITCH_DELAY_MS = 1000;
        /// <summary>
        /// Side length in pixels of the click hit box. SetMouseClickRectangle converts it to
        /// degrees for the current zoom.
        /// </summary>
        private const int MAP_POINT_CLICK_RECTANGLE_SIZE_PIXELS = 12;
        /// <summary>
        /// Click images are named with this prefix plus a Guid. The storyboard carries the same
        /// Guid, so Storyboard_Completed can find the image again through DynamicLayer.FindName.
        /// </summary>
        private const string MAP_POINT_CLICK_IMAGE_PREFIX = "ClickImage_";
        /// <summary>
        /// The pixelate transition from pin to click image takes 8 s. Chained clicks also start
        /// after a random delay of up to MAP_POINT_CLICK_DELAY_MS.
        /// </summary>
        private const int MAP_POINT_CLICK_TRANSITION_MS = 8000;
        private const int MAP_POINT_CLICK_DELAY_MS = 12000;
        /// <summary>
        /// Half-size in degrees of the square around a finished click video in which
        /// Media_MediaEnded looks for further pins to chain.
        /// </summary>
        private const double MAP_POINT_CLICK_RADIUS = 0.4;
        /// <summary>
        /// The chain probability starts at 0.6 for each user-started click. After every finished
        /// video it is multiplied by 0.5, so it runs 0.6, 0.3, 0.15.
        /// </summary>
        private const double MAP_POINT_CLICK_CHAIN_PROBABILITY = 0.6;
        private const double MAP_POINT_CLICK_CHAIN_FACTOR = 0.5;
        private const double MAP_POINT_CLICK_VIDEO_CHROMA_LEVEL = 0.18;
        /// <summary>
        /// These factors multiply m_mouseClickRectangleSize to offset the click image and video
        /// from the pin. With a size of 0.01 degrees the image sits 0.0105 north and 0.015 west of
        /// the pin, and the video sits a further 0.0075 north and 0.006 east of the image.
        /// </summary>
        private const double MAP_POINT_CLICK_IMAGE_LOCATION_VERTICAL_FACTOR = 1.05;
        private const double MAP_POINT_CLICK_IMAGE_LOCATION_HORIZONTAL_FACTOR = -1.5;
        private const double MAP_POINT_CLICK_VIDEO_LOCATION_VERTICAL_FACTOR = 0.75;
        private const double MAP_POINT_CLICK_VIDEO_LOCATION_HORIZONTAL_FACTOR = 0.6;
        /// <summary>
        /// These characters are removed before a number is validated. For example "(01) 234-567"
        /// becomes "01234567".
        /// </summary>
        private static readonly char[] CLI_STRIP = new char[] { '(', ')', '-', ' ' };
        /// <summary>
        /// Everything from the first '@' onwards is dropped, so a SIP-style "12345@host" becomes
        /// "12345".
        /// </summary>
        private const char CLI_SIP_CALL_SUFFIX = '@';
        #endregion

        #region Fields

        #region Private
        /// <summary>
        /// A single mode shared by every pending geocode. Each entry point sets it before starting
        /// requests, so a late reply is handled with whatever mode was set last.
        /// </summary>
        private ZoomMode m_zoomMode = ZoomMode.None;
        /// <summary>
        /// True while a reverting zoom waits for its timer. Both ZoomView overloads do nothing
        /// while it is set, so the saved view cannot be overwritten before it is restored.
        /// </summary>
        private bool m_zoomActive = false;
        /// <summary>
        /// The zoom level and centre to return to after a reverting zoom. A centre of (0, 0) means
        /// there is nothing to restore.
        /// </summary>
        private int m_zoomLevel = 0;
        private Telerik.Windows.Controls.Map.Location m_centre = new Telerik.Windows.Controls.Map.Location(0.0, 0.0);
        /// <summary>
        /// Per-location pin data and call counts. Lookups go by Location, so a pin's MapLayer
        /// location must stay equal to the key its data was stored under.
        /// </summary>
        private readonly MapPointManager m_mapPointManager = new MapPointManager();
        private readonly ViewPortController m_viewPortController = new ViewPortController();
        /// <summary>
        /// Switches by SwitchId, filled by MapSwitch. MapCLI looks calls up here, and MapPointMove
        /// keeps the stored coordinates equal to the pin positions so MapPointRelease can match
        /// them.
        /// </summary>
        private readonly Dictionary<int, Switch> m_switchPoints = new Dictionary<int, Switch>();
        /// <summary>
        /// Everything DynamicLayer draws: pins, text labels, and the click images and videos held
        /// in FixedInformationElements.
        /// </summary>
        private readonly DynamicMapSource m_dynamicMapSource = new DynamicMapSource();
        private GeoLocatorProvider m_geoProvider = INITIAL_GEO_PROVIDER;
        /// <summary>
        /// Set when a switch pin is pressed and cleared on release. MapPointMove only moves a pin
        /// while this is true.
        /// </summary>
        private bool m_draggingSwitch = false;
        /// <summary>
        /// Non-null only during a code export started by ButtonCountries_Click, ButtonAreas_Click
        /// or ButtonLocalities_Click. AddPin and the NoResult and BadResult replies append one
        /// element per code. The other entry points set it to null so their results are not
        /// exported.
        /// </summary>
        private StringBuilder m_codeOutputXML = null;
        /// <summary>
        /// The element name, root name and isolated-storage file name for the current export. They
        /// are set together with m_codeOutputXML.
        /// </summary>
        private string m_codeTagName = null;
        private string m_codeTagsName = null;
        private string m_codeFileName = null;
        /// <summary>
        /// The historical number list and the index of its next batch. Clearing m_historicalRun,
        /// which Footer_CancelHistoricalSettings does, stops the run at the next batch boundary.
        /// </summary>
        private List<string> m_historicalCLIs = null;
        private int m_historicalCLIsIndex = 0;
        private bool m_historicalRun = false;
        /// <summary>
        /// When false, MapCLI ignores numbers unless forceRun is set. It is cleared when switch
        /// mode starts, and Footer_PauseMap sets it to the opposite of the pause state.
        /// </summary>
        private bool m_realtimeRun = true;
        /// <summary>
        /// Set once the switch list has arrived. From then on MapCLI and ProcessHistoricalCLIs
        /// count calls against switch ids instead of geocoding numbers.
        /// </summary>
        private bool m_switchMode = false;
        /// <summary>
        /// Pre-decoded CLIs for a group run, the index of the next batch, and the running flag that
        /// cancel clears.
        /// </summary>
        private List<CLI> m_groupCLIs = null;
        private int m_groupCLIsIndex = 0;
        private bool m_groupRun = false;
        /// <summary>
        /// Options mirrored from the developer checkboxes and passed to every decode and geocode
        /// call.
        /// </summary>
        private bool m_useLocations = true;
        private bool m_useSpecialDecoders = true;
        private bool m_useLocalCache = true;
        private bool m_useInternet = true;
        /// <summary>
        /// Map mode and label visibility, remembered from the outgoing provider so the next
        /// provider is created with the same settings.
        /// </summary>
        private MapMode m_mapMode = MapMode.Road;
        private bool m_showLabels = true;
        private readonly Random m_randomizer = new Random();
        /// <summary>
        /// Position in the hidden key sequence checked by LayoutRoot_KeyUp.
        /// </summary>
        private int m_clickKeyStep = 0;
        /// <summary>
        /// Toggled by the key sequence. When true, a double click on a pin starts the click
        /// animation instead of opening the information window.
        /// </summary>
        private bool m_clickPinEnabled = false;
        /// <summary>
        /// Loaded on first use in ClickPin and then shared by every click image.
        /// </summary>
        private BitmapImage m_bitmapClick = null;
        /// <summary>
        /// Time of the last pin click that started a new click pair. It is shared by all pins, so
        /// two clicks on different pins within 500 ms also count as a double click.
        /// </summary>
        private DateTime m_lastPinPointClickTime = DateTime.MinValue;
        /// <summary>
        /// Size in degrees of the click hit box, as last worked out by SetMouseClickRectangle for
        /// the zoom level at that moment.
        /// </summary>
        private double m_mouseClickRectangleSize = 0;
        /// <summary>
        /// Current probability that a nearby pin is chained when a click video ends.
        /// </summary>
        private double m_radiusClick = 0;
        #endregion

        #region Internal
        /// <summary>
        /// Log of decode and geocode problems, shown through ButtonResults in developer mode.
        /// </summary>
        private readonly ResultsWindow m_resultsWindow1 = new ResultsWindow();
        #endregion

        #endregion

        /// <summary>
        /// Only loads the XAML. Execute must still be called to configure the map and wire up the
        /// footer.
        /// </summary>
        public MainPage() {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Sets up the page once. When switchLocations is true the switch list is requested
        /// asynchronously, and switch mode only begins when ManagementService_ListAllSwitches
        /// receives the reply.
        /// </summary>
        public void Execute(bool switchLocations) {
            // The provider must be assigned before its map source is selected. RenderDefaultLayer
            // also sets the Z order that places DynamicLayer above DefaultLayer.
            RadMapMain.Provider = INITIAL_PROVIDER;
            RadMapMain.Provider.SetMapSource(OPEN_PROVIDER_SOURCE);

            RenderDefaultLayer();

            RadMapMain.UseSpringAnimations = true;
            RadMapMain.MouseDragMode = MouseDragBehavior.Drag;
            RadMapMain.MouseDoubleClickMode = MouseBehavior.ZoomToPoint;
            RadMapMain.MouseClickMode = MouseBehavior.Center;
            RadMapMain.MouseWheelMode = MouseWheelBehavior.ZoomToPoint;
            RadMapMain.Language = System.Windows.Markup.XmlLanguage.GetLanguage(App.Culture.Name);
            RadMapMain.DistanceUnit = DistanceUnit.Kilometer;
            RadMapMain.MouseLocationIndicatorVisibility = Visibility.Collapsed;
            RadMapMain.MinZoomLevel = 1;
            RadMapMain.MaxZoomLevel = 20;
            RadMapMain.IsMiniMapExpanded = false;
            RadMapMain.MiniMapHeight = 120;
            RadMapMain.MiniMapWidth = 150;
            RadMapMain.MiniMapExpanderVisibility = Visibility.Visible;
            RadMapMain.MouseLocationIndicatorVisibility = Visibility.Collapsed;

            // The ZoomGrids and DynamicSource must be set on DynamicLayer before any pin is added.
            // SetInitialView then applies the start position taken from App.
            InitializeDynamicSource();
            SetInitialView();

            // Developer mode shows the three tool panels and starts with the local cache checkbox
            // unchecked.
            if(App.IsDeveloperMode) {
                DeveloperModePanel1.Visibility = Visibility.Visible;
                DeveloperModePanel2.Visibility = Visibility.Visible;
                DeveloperModePanel3.Visibility = Visibility.Visible;
                CheckBoxUseLocalCache.IsChecked = false;
            }

            // Close removes these with new delegates for the same methods. Delegates with the same
            // target and method are equal, so the removal matches.
            Footer1.ClearMap += new EventHandler(Footer_ClearMap);
            Footer1.LoadMap += new EventHandler(Footer_LoadMap);
            Footer1.SaveMap += new EventHandler(Footer_SaveMap);
            Footer1.BestViewMap += new EventHandler(Footer_BestViewMap);
            Footer1.HistoricalSettingsCompleted += new Footer.HistoricalSettingsEventHandler(Footer_HistoricalSettingsCompleted);
            Footer1.CancelHistoricalSettings += new EventHandler(Footer_CancelHistoricalSettings);
            Footer1.ChangeProvider += new EventHandler(Footer_ChangeProvider);
            Footer1.ChangeScale += new EventHandler(Footer_ChangeScale);
            Footer1.ShowHidePosition += new EventHandler(Footer_ShowHidePosition);
            Footer1.ChangeOverlay += new EventHandler(Footer_ChangeOverlay);
            Footer1.PauseMap += new Footer.PausedEventHandler(Footer_PauseMap);
            Footer1.DecodeSingleCLIRequest += new Footer.DecodeCLIEventHandler(Footer_DecodeSingleCLIRequest);

            Footer1.Setup(App.ExitURL, App.HelpURL);

            if(switchLocations) {
                App.ManagementServiceManager.ListAllSwitches(ManagementService_ListAllSwitches);
            }
        }

        /// <summary>
        /// In switch mode with a real switchId, the call is counted on that switch's pin and
        /// nothing is geocoded. Otherwise the number is cleaned and validated, then decoded. The
        /// geocode completes later in GeoLocator_GetLocationCompleted.
        /// </summary>
        public void MapCLI(string number, int switchId, bool forceRun, bool revertZoom) {
            try {
                if(m_switchMode && (INVALID_SWITCH_ID != switchId)) {
                    // Add switch location
                    if(m_switchPoints.ContainsKey(switchId)) {
                        // NameCount counts every item attempted and PlotCount every item plotted.
                        // UpdateStatus divides the two, so an unknown switch id lowers the
                        // percentage.
                        NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();
                        Switch switchDevice = m_switchPoints[switchId];
                        Telerik.Windows.Controls.Map.Location switchLocation = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                        // A CallCount of 1 after AddMapPoint means this call created the point, so
                        // the pin still has to be placed. A higher count means the pin is already
                        // on the map.
                        MapPointManager.MapPointData pointData = m_mapPointManager.AddMapPoint(switchLocation,
                            MapPointManager.PinType.Switch, MapPointManager.CountryPinType.NA,
                            MapPointClick, MapPointMove, MapPointRelease, false);
                        // After the map has been cleared the switch pin is created afresh, so it
                        // is placed on the map again.
                        if(1 == pointData.CallCount) {
                            MapLayer.SetLocation(pointData.Pin, switchLocation);
                            m_dynamicMapSource.Add(pointData.Pin);
                            // Switch pins get 6 + MaxCallCountCategories. That keeps them above
                            // area pins, which top out at 2 + MaxCallCountCategories, and above
                            // country pins at 3 + MaxCallCountCategories.
                            Canvas.SetZIndex(pointData.Pin, 6 + MapPointManager.MaxCallCountCategories);
                            DynamicLayer.Refresh();
                            PinCount.Text = (int.Parse(PinCount.Text) + 1).ToString();
                            // A switch has no geocoded rectangle, so its best view is a rectangle
                            // the size of the map viewport at ZOOM_LEVEL_DEFAULT, centred on the
                            // switch.
                            m_viewPortController.AddBestView(GetRectangleForCentreAndZoom(switchLocation, ZOOM_LEVEL_DEFAULT));
                            Footer1.EnableClear(true);
                        }
                        // The tooltip is rebuilt on every call so the count stays current. The
                        // CALLMAPPING_TEXT_8 line must stay last, because ShowInformationWindow
                        // splits the tooltip on it.
                        TextBlock toolTip = new TextBlock();
                        toolTip.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_11") + switchDevice.IPAddress;
                        toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.AreaCallCount.ToString();
                        toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8") + switchDevice.LocationDescription;
                        ToolTipService.SetToolTip(pointData.Pin, toolTip);
                        PlotCount.Text = (int.Parse(PlotCount.Text) + 1).ToString();
                    } else if(App.IsDeveloperMode) {
                        m_resultsWindow1.AddResult("Decode Realtime Switch Failure: " + switchId);
                        ButtonResults.IsEnabled = true;
                    }
                    UpdateStatus();
                } else {
                    // Only the part before '@' is kept, then the CLI_STRIP characters are removed.
                    int index = number.IndexOf(CLI_SIP_CALL_SUFFIX);
                    if(-1 != index) {
                        number = number.Substring(0, index);
                    }
                    foreach(char strip in CLI_STRIP) {
                        number = number.Replace(strip.ToString(), "");
                    }
                    long numericCLIValue;
                    // long.TryParse rejects anything that still contains non-digits, and numbers
                    // of more than 19 digits. A leading sign or surrounding whitespace still
                    // parses, so those are not rejected here.
                    bool isNumericCLI = long.TryParse(number, out numericCLIValue);
                    // While paused, numbers are dropped silently unless forceRun is set. Dropped
                    // numbers are not counted in NameCount.
                    if((m_realtimeRun || forceRun) && !String.IsNullOrEmpty(number) && (number.Length >= App.NumberMinimumLength) && isNumericCLI) {
                        if(revertZoom) {
                            m_zoomMode = ZoomMode.BestWithRevert;
                        } else {
                            m_zoomMode = ZoomMode.Best;
                        }
                        // Stops an unfinished code export from picking up realtime results.
                        m_codeOutputXML = null;

                        // Decoding parameters are rebuilt from App settings and the current geo
                        // provider on every call, so provider changes apply straight away.
                        CLIDecoder.CLIDecodingParameters cliParameters = CreateCLIDecodingParameters();

                        NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();

                        CLIDecoder decoder = new CLIDecoder(cliParameters);
                        GeoLocator geoLocator = CreateGeoLocator();
                        // The handler detaches itself when the reply arrives. RetryAction lets the
                        // locator call NumberRetry for a second attempt.
                        geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                        geoLocator.RetryAction = NumberRetry;
                        try {
                            // A decode failure is only logged in developer mode. UpdateStatus runs
                            // because NameCount has already been increased for this number.
                            CLI cli = decoder.Decode(number, m_useSpecialDecoders, m_useLocalCache);
                            geoLocator.GetLocation(cli, m_useLocations, m_useLocalCache, m_useInternet, RadMapMain, App.Culture);
                        } catch(Exception exception) {
                            if(App.IsDeveloperMode) {
                                m_resultsWindow1.AddResult("Decode Realtime CLI Failure: " + number + " - " + exception.ToString());
                                ButtonResults.IsEnabled = true;
                            }
                            UpdateStatus();
                        }
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Resets the map exactly as ClearMap does, for callers outside the page.
        /// </summary>
        public void MapClear() {
            m_dynamicMapSource.Clear();
            DynamicLayer.Refresh();
            m_resultsWindow1.ClearResults();
            ButtonResults.IsEnabled = false;
            PinCount.Text = "0";
            NameCount.Text = "0";
            PlotCount.Text = "0";
            // Gets the same three pin handlers that AddMapPoint received when the pins were
            // created.
            m_mapPointManager.Clear(MapPointClick, MapPointMove, MapPointRelease);
            m_viewPortController.Clear();
            Footer1.EnableClear(false);
            UpdateStatus();
        }

        /// <summary>
        /// In switch mode each switch id counts as one call and the numbers are ignored. Otherwise
        /// a batched historical run starts, but a call made while a run is active is ignored.
        /// </summary>
        public void ProcessHistoricalCLIs(List<string> CLINumbers, List<int> switchIds) {
            try {
                if(m_switchMode) {
                    foreach(int switchId in switchIds) {
                        NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();
                        if(m_switchPoints.ContainsKey(switchId)) {
                            Switch switchDevice = m_switchPoints[switchId];
                            Telerik.Windows.Controls.Map.Location location = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                            MapPointManager.MapPointData pointData = m_mapPointManager.AddMapPoint(location,
                                MapPointManager.PinType.Switch, MapPointManager.CountryPinType.NA,
                                null, null, null, false);
                            TextBlock toolTip = new TextBlock();
                            toolTip.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_11") + switchDevice.IPAddress;
                            toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.AreaCallCount.ToString();
                            toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8") + switchDevice.LocationDescription;
                            ToolTipService.SetToolTip(pointData.Pin, toolTip);
                            PlotCount.Text = (int.Parse(PlotCount.Text) + 1).ToString();
                        } else if(App.IsDeveloperMode) {
                            m_resultsWindow1.AddResult("Decode Realtime Switch Failure: " + switchId);
                            ButtonResults.IsEnabled = true;
                        }
                    }
                    UpdateStatus();
                } else {
                    if(!m_historicalRun) {
                        // Historical results never move the view.
                        m_zoomMode = ZoomMode.None;
                        m_historicalCLIs = CLINumbers;
                        m_historicalCLIsIndex = 0;
                        m_historicalRun = true;
                        Footer1.EnableCancelHistorical(true);
                        // The first batch runs synchronously. Each later batch is scheduled by the
                        // batch before it.
                        ProcessHistoricalCLIsBatch(null);
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Hides the pointer completely when show is false.
        /// </summary>
        public void ShowCursor(bool show) {
            if(show) {
                Cursor = Cursors.Arrow;
            } else {
                Cursor = Cursors.None;
            }
        }

        public void EnableLogoff(bool enabled) {
            Footer1.EnableLogoff(enabled);
        }

        /// <summary>
        /// Detaches the footer handlers, closes the footer and disposes the map. The page cannot be
        /// used afterwards.
        /// </summary>
        public void Close() {
            Footer1.ClearMap -= new EventHandler(Footer_ClearMap);
            Footer1.LoadMap -= new EventHandler(Footer_LoadMap);
            Footer1.SaveMap -= new EventHandler(Footer_SaveMap);
            Footer1.BestViewMap -= new EventHandler(Footer_BestViewMap);
            Footer1.HistoricalSettingsCompleted -= new Footer.HistoricalSettingsEventHandler(Footer_HistoricalSettingsCompleted);
            Footer1.CancelHistoricalSettings -= new EventHandler(Footer_CancelHistoricalSettings);
            Footer1.ChangeProvider -= new EventHandler(Footer_ChangeProvider);
            Footer1.ChangeScale -= new EventHandler(Footer_ChangeScale);
            Footer1.ShowHidePosition -= new EventHandler(Footer_ShowHidePosition);
            Footer1.ChangeOverlay -= new EventHandler(Footer_ChangeOverlay);
            Footer1.PauseMap -= new Footer.PausedEventHandler(Footer_PauseMap);
            Footer1.DecodeSingleCLIRequest -= new Footer.DecodeCLIEventHandler(Footer_DecodeSingleCLIRequest);

            Footer1.Close();
            RadMapMain.Dispose();
        }

        /// <summary>
        /// Processes the next batch of m_historicalCLIs and then schedules the following batch. A
        /// new decoder and geolocator are created per batch. The bool returned by GetLocation
        /// chooses the short or the long delay.
        /// </summary>
        private void ProcessHistoricalCLIsBatch(object param) {
            try {
                CLIDecoder.CLIDecodingParameters cliParameters = CreateCLIDecodingParameters();

                CLIDecoder decoder = new CLIDecoder(cliParameters);
                GeoLocator geoLocator = CreateGeoLocator();
                geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                geoLocator.RetryAction = NumberRetry;

                bool allMapped = true;

                // Math.Min keeps GetRange inside the list. A list of 5 gives batches [0,1], [2,3]
                // and [4]. An empty list gives an empty range, and then the run ends.
                int localCLIsBatchSize = Math.Min(HISTORICAL_CLIS_BATCH_SIZE, m_historicalCLIs.Count - m_historicalCLIsIndex);
                foreach(string number in m_historicalCLIs.GetRange(m_historicalCLIsIndex, localCLIsBatchSize)) {
                    string processNumber = number;
                    int index = processNumber.IndexOf(CLI_SIP_CALL_SUFFIX);
                    if(-1 != index) {
                        processNumber = processNumber.Substring(0, index);
                    }
                    foreach(char strip in CLI_STRIP) {
                        processNumber = processNumber.Replace(strip.ToString(), "");
                    }
                    long numericCLIValue;
                    bool isNumericCLI = long.TryParse(processNumber, out numericCLIValue);
                    // Unlike MapCLI there is no pause check here. Numbers that fail validation are
                    // skipped without being counted in NameCount.
                    if(!String.IsNullOrEmpty(processNumber) && (processNumber.Length >= App.NumberMinimumLength) && isNumericCLI) {
                        NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();
                        try {
                            CLI cli = decoder.Decode(processNumber, m_useSpecialDecoders, m_useLocalCache);
                            bool mapped = geoLocator.GetLocation(cli, m_useLocations, m_useLocalCache, m_useInternet, RadMapMain, App.Culture);
                            if(!mapped) {
                                allMapped = false;
                            }
                        } catch(Exception exception) {
                            if(App.IsDeveloperMode) {
                                m_resultsWindow1.AddResult("Decode Historic CLI Failure: " + processNumber + " - " + exception.ToString());
                                ButtonResults.IsEnabled = true;
                            }
                            UpdateStatus();
                        }
                    }
                }

                // The index always advances by the full batch size. After the last batch of a
                // 5-item list it is 6, Math.Min gives -1, and the test below ends the run.
                m_historicalCLIsIndex = m_historicalCLIsIndex + HISTORICAL_CLIS_BATCH_SIZE;
                localCLIsBatchSize = Math.Min(HISTORICAL_CLIS_BATCH_SIZE, m_historicalCLIs.Count - m_historicalCLIsIndex);
                // When a cancel has cleared m_historicalRun, this batch becomes the last one even
                // if items remain.
                if((localCLIsBatchSize > 0) && m_historicalRun) {
                    int delayTime = HISTORICAL_CLIS_BATCH_SHORT_DELAY_MS;
                    if(!allMapped) {
                        delayTime = HISTORICAL_CLIS_BATCH_LONG_DELAY_MS;
                    }
                    // Hands this method back to ThreadingUtility with the chosen delay, so the
                    // next batch runs as a fresh UI callback rather than inside this call.
                    ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(this.ProcessHistoricalCLIsBatch);
                    ThreadingUtility.ExecuteUIFunction(this, function, null, delayTime);
                } else {
                    // Disables the cancel button and allows a new historical run.
                    Footer1.EnableCancelHistorical(false);
                    m_historicalRun = false;
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Works like ProcessHistoricalCLIsBatch, except the CLIs are already decoded and NameCount
        /// was raised for the whole list when the run started. It shares the Footer's historical
        /// cancel button.
        /// </summary>
        private void ProcessGroupCLIsBatch(object param) {
            try {
                GeoLocator geoLocator = CreateGeoLocator();
                geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                geoLocator.RetryAction = NumberRetry;

                bool allMapped = true;

                int localCLIsBatchSize = Math.Min(GROUP_CLIS_BATCH_SIZE, m_groupCLIs.Count - m_groupCLIsIndex);
                foreach(CLI cli in m_groupCLIs.GetRange(m_groupCLIsIndex, localCLIsBatchSize)) {
                    bool mapped = geoLocator.GetLocation(cli, m_useLocations, m_useLocalCache, m_useInternet, RadMapMain, App.Culture);
                    if(!mapped) {
                        allMapped = false;
                    }
                }

                m_groupCLIsIndex = m_groupCLIsIndex + GROUP_CLIS_BATCH_SIZE;
                localCLIsBatchSize = Math.Min(GROUP_CLIS_BATCH_SIZE, m_groupCLIs.Count - m_groupCLIsIndex);
                if((localCLIsBatchSize > 0) && m_groupRun) {
                    int delayTime = GROUP_CLIS_BATCH_SHORT_DELAY_MS;
                    if(!allMapped) {
                        delayTime = GROUP_CLIS_BATCH_LONG_DELAY_MS;
                    }
                    ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(this.ProcessGroupCLIsBatch);
                    ThreadingUtility.ExecuteUIFunction(this, function, null, delayTime);
                } else {
                    Footer1.EnableCancelHistorical(false);
                    m_groupRun = false;
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Places or updates the pin for one geocoded result. AddMapPoint returns the point for the
        /// location and, judging by the CallCount test, a count of 1 marks a new point. The tooltip
        /// is refreshed, a best view is recorded, and during an export the code is appended to the
        /// XML.
        /// </summary>
        private void AddPin(Telerik.Windows.Controls.Map.Location location, Telerik.Windows.Controls.Map.LocationRect bestView, string query, CLI cli) {
            MapPointManager.MapPointData pointData;
            if(null != cli) {
                MapPointManager.CountryPinType countryPinType;
                // Maps the decoder's trunk-national type to the pin's country category. Veritcal
                // maps to VOIP, and any other type maps to NA.
                switch(cli.TrunkNationalType) {
                    case CLI.TrunkNationalCLIType.Mobile: {
                            countryPinType = MapPointManager.CountryPinType.Mobile;
                            break;
                        }
                    case CLI.TrunkNationalCLIType.Veritcal: {
                            countryPinType = MapPointManager.CountryPinType.VOIP;
                            break;
                        }
                    case CLI.TrunkNationalCLIType.Nationwide: {
                            countryPinType = MapPointManager.CountryPinType.Nationwide;
                            break;
                        }
                    case CLI.TrunkNationalCLIType.Geographic: {
                            countryPinType = MapPointManager.CountryPinType.Geographic;
                            break;
                        }
                    default: {
                            countryPinType = MapPointManager.CountryPinType.NA;
                            break;
                        }
                }
                // A CLI without an area code is pinned at country level. One with an area code
                // becomes an Area pin.
                MapPointManager.PinType pinType = MapPointManager.PinType.CountryOutside;
                if(cli.HasAreaCode) {
                    pinType = MapPointManager.PinType.Area;
                }
                pointData = m_mapPointManager.AddMapPoint(location,
                    pinType, countryPinType,
                    MapPointClick, MapPointMove, MapPointRelease, App.MapTextEnabled);
            } else {
                pointData = m_mapPointManager.AddMapPoint(location,
                    MapPointManager.PinType.Area, MapPointManager.CountryPinType.NA,
                    MapPointClick, MapPointMove, MapPointRelease, App.MapTextEnabled);
            }

            if(1 == pointData.CallCount) {
                MapLayer.SetLocation(pointData.Pin, location);
                m_dynamicMapSource.Add(pointData.Pin);
                if(null != pointData.Text) {
                    MapLayer.SetLocation(pointData.Text, location);
                    MapLayer.SetZoomRange(pointData.Text, TEXT_ZOOM_RANGE);
                    m_dynamicMapSource.Add(pointData.Text);
                }
                DynamicLayer.Refresh();

                // New area pins start at Z 3 with their text at 4. Country pins start at 3 +
                // MaxCallCountCategories so they sit above every area pin, and each text label
                // sits one above its pin.
                if((null != cli) && cli.HasAreaCode) {
                    Canvas.SetZIndex(pointData.Pin, 2 + 1);
                    if(null != pointData.Text) {
                        Canvas.SetZIndex(pointData.Text, 3 + 1);
                    }
                } else {
                    Canvas.SetZIndex(pointData.Pin, 2 + 1 + MapPointManager.MaxCallCountCategories);
                    if(null != pointData.Text) {
                        Canvas.SetZIndex(pointData.Text, 3 + 1 + MapPointManager.MaxCallCountCategories);
                    }
                }

                PinCount.Text = (int.Parse(PinCount.Text) + 1).ToString();
            } else if((null != cli) && cli.HasAreaCode) {
                // On later calls only area pins are re-ranked. A pin in call-count category 4
                // moves to Z 6 and its text to 7. Country pins keep their first Z index.
                Canvas.SetZIndex(pointData.Pin, 2 + (int)(pointData.CallCountCategory));
                if(null != pointData.Text) {
                    Canvas.SetZIndex(pointData.Text, 3 + (int)(pointData.CallCountCategory));
                }
            }

            // PlotCount rises for every plotted call, including repeat calls to an existing pin.
            PlotCount.Text = (int.Parse(PlotCount.Text) + 1).ToString();

            TextBlock toolTip = new TextBlock();
            // Area pins show a single call count. Other pins show the total and the per-category
            // counts. Both end with the CALLMAPPING_TEXT_8 line holding the query, which
            // ShowInformationWindow looks for.
            if(MapPointManager.PinType.Area == pointData.PinType) {
                toolTip.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.AreaCallCount.ToString();
            } else {
                toolTip.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_2") + pointData.CallCount.ToString() + 
                    "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_3") + pointData.CountryGeographicCount.ToString() + 
                    "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_4") + pointData.CountryNationwideCount.ToString() + 
                    "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_5") + pointData.CountryVOIPCount.ToString() + 
                    "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_6") + pointData.CountryMobileCount.ToString() + 
                    "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_7") + pointData.CountryOtherCount.ToString();
            }
            toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8") + query;
            ToolTipService.SetToolTip(pointData.Pin, toolTip);

            // The geocoder's rectangle is only used when all four edges are non-zero. Any zero
            // edge, including a real edge on the equator or the prime meridian, falls back to a
            // viewport-sized rectangle at ZOOM_LEVEL_DEFAULT.
            if((0 != bestView.North) && (0 != bestView.South) && (0 != bestView.East) && (0 != bestView.West)) {
                m_viewPortController.AddBestView(bestView);
            } else {
                m_viewPortController.AddBestView(GetRectangleForCentreAndZoom(location, ZOOM_LEVEL_DEFAULT));
            }

            Footer1.EnableClear(true);

            if(null != m_codeOutputXML) {
                AddLocationToXML(cli, location, bestView);
            }
        }

        /// <summary>
        /// Appends one export element for the most specific code the CLI has: local first, then
        /// area, then country. A CLI with none of these appends nothing. cli is dereferenced, so it
        /// must not be null.
        /// </summary>
        private void AddLocationToXML(CLI cli, Telerik.Windows.Controls.Map.Location location, Telerik.Windows.Controls.Map.LocationRect bestView) {
            string name = null;
            string code = null;
            if(cli.HasLocalCode) {
                code = cli.LocalCode;
                name = cli.LocalCodeName;
            } else if(cli.HasAreaCode) {
                code = cli.AreaCode;
                name = cli.AreaCodeName;
            } else if(cli.HasCountryCode) {
                code = cli.CountryCode;
                name = cli.CountryCodeName;
            }
            if((null != name) && (null != code)) {
                // Writes an element such as <AreaCode Code="20"> with a Name child. The code and
                // name text are appended as they are, without XML escaping.
                m_codeOutputXML.Append("\t<");
                m_codeOutputXML.Append(m_codeTagName);
                m_codeOutputXML.Append(" Code=\"");
                m_codeOutputXML.Append(code);
                m_codeOutputXML.Append("\"");
                m_codeOutputXML.Append(">\r\n");
                m_codeOutputXML.Append("\t\t<Name>");
                m_codeOutputXML.Append(name);
                m_codeOutputXML.Append("</Name>\r\n");
                // Coordinates are written with the current culture's number format. When either
                // coordinate is zero the Location element is left out, so NoResult and BadResult
                // entries carry only the code and name.
                if ((0 != location.Latitude) && (0 != location.Longitude)) {
                    m_codeOutputXML.Append("\t\t<Location>\r\n\t\t\t<Latitude>");
                    m_codeOutputXML.Append(location.Latitude.ToString());
                    m_codeOutputXML.Append("</Latitude>\r\n\t\t\t<Longitude>");
                    m_codeOutputXML.Append(location.Longitude.ToString());
                    m_codeOutputXML.Append("</Longitude>\r\n\t\t</Location>\r\n");
                }
                // Follows the same all-four-edges-non-zero rule as AddPin. StringBuilder.Append
                // formats these doubles with the current culture.
                if ((0 != bestView.North) && (0 != bestView.South) && (0 != bestView.East) && (0 != bestView.West)) {
                    m_codeOutputXML.Append("\t\t<BestView>\r\n\t\t\t<North>");
                    m_codeOutputXML.Append(bestView.North);
                    m_codeOutputXML.Append("</North>\r\n\t\t\t<South>");
                    m_codeOutputXML.Append(bestView.South);
                    m_codeOutputXML.Append("</South>\r\n\t\t\t<East>");
                    m_codeOutputXML.Append(bestView.East);
                    m_codeOutputXML.Append("</East>\r\n\t\t\t<West>");
                    m_codeOutputXML.Append(bestView.West);
                    m_codeOutputXML.Append("</West>\r\n\t\t</BestView>\r\n");
                }
                m_codeOutputXML.Append("\t</");
                m_codeOutputXML.Append(m_codeTagName);
                m_codeOutputXML.Append(">\r\n");
            }
        }

        /// <summary>
        /// The start centre and zoom come from App settings.
        /// </summary>
        private void SetInitialView() {
            RadMapMain.Center = new Telerik.Windows.Controls.Map.Location(App.InitialCentreLatitude, App.InitialCentreLongitude);
            RadMapMain.ZoomLevel = App.InitialZoomLevel;
        }

        /// <summary>
        /// With revert, it saves the current view, sets m_zoomActive and starts a one-shot timer.
        /// Without revert, it clears the saved centre so RestoreView has nothing to restore. Either
        /// way nothing happens while a reverting zoom is already pending.
        /// </summary>
        private void ZoomView(Telerik.Windows.Controls.Map.Location location, bool revert) {
            if(!m_zoomActive) {
                if(revert) {
                    m_zoomActive = true;
                    m_centre = RadMapMain.Center;
                    m_zoomLevel = RadMapMain.ZoomLevel;
                    DispatcherTimer timer = new DispatcherTimer();
                    timer.Interval = TimeSpan.FromMilliseconds(ZOOM_TIMEOUT_MS);
                    timer.Tick += new EventHandler(TimerCallack);
                    timer.Start();
                } else {
                    m_centre = new Telerik.Windows.Controls.Map.Location(0.0, 0.0);
                }
                RadMapMain.Center = location;
                RadMapMain.ZoomLevel = ZOOM_LEVEL_DEFAULT;
            }
        }
        /// <summary>
        /// The same rules as the overload above, but it fits the rectangle instead of using
        /// ZOOM_LEVEL_DEFAULT.
        /// </summary>
        private void ZoomView(Telerik.Windows.Controls.Map.LocationRect bestView, bool revert) {
            if(!m_zoomActive) {
                if(revert) {
                    m_zoomActive = true;
                    m_centre = RadMapMain.Center;
                    m_zoomLevel = RadMapMain.ZoomLevel;
                    DispatcherTimer timer = new DispatcherTimer();
                    timer.Interval = TimeSpan.FromMilliseconds(ZOOM_TIMEOUT_MS);
                    timer.Tick += new EventHandler(TimerCallack);
                    timer.Start();
                } else {
                    m_centre = new Telerik.Windows.Controls.Map.Location(0.0, 0.0);
                }
                // The north-west and south-east corners become the top-left and bottom-right
                // points that SetCenterAndZoomByRectangle expects.
                Telerik.Windows.Controls.Map.Location topLeft = new Telerik.Windows.Controls.Map.Location(bestView.North, bestView.West);
                Telerik.Windows.Controls.Map.Location bottomRight = new Telerik.Windows.Controls.Map.Location(bestView.South, bestView.East);
                SetCenterAndZoomByRectangle(topLeft, bottomRight);
            }
        }
        /// <summary>
        /// A saved centre of (0, 0) counts as no saved view. After restoring, the centre is reset
        /// so the same view is not restored twice.
        /// </summary>
        private void RestoreView() {
            if((0 != m_centre.Latitude) || (0 != m_centre.Longitude)) {
                RadMapMain.Center = m_centre;
                RadMapMain.ZoomLevel = m_zoomLevel;
                m_centre = new Telerik.Windows.Controls.Map.Location(0.0, 0.0);
            }
        }

        /// <summary>
        /// Centres the map on the midpoint of the two corners. It then picks the largest whole zoom
        /// level at which the corners' logical span fits in the control.
        /// </summary>
        private void SetCenterAndZoomByRectangle(Telerik.Windows.Controls.Map.Location leftTop, Telerik.Windows.Controls.Map.Location rightBottom) {
            // Centre
            Telerik.Windows.Controls.Map.Location centre = new Telerik.Windows.Controls.Map.Location((leftTop.Latitude + rightBottom.Latitude) / 2.0, (leftTop.Longitude + rightBottom.Longitude) / 2.0);
            RadMapMain.Center = centre;

            // Zoom
            Point logicalLeftTop = RadMapMain.SpatialReference.GeographicToLogical(leftTop);
            Point logicalBottomRight = RadMapMain.SpatialReference.GeographicToLogical(rightBottom);

            // Logical Y grows towards the south, so height is positive when rightBottom really
            // lies below leftTop.
            double width = logicalBottomRight.X - logicalLeftTop.X;
            double height = logicalBottomRight.Y - logicalLeftTop.Y;

            // Example: the control is 1024 px wide and the logical width is 1/64. Then log2(1024 /
            // 256 / (1/64)) = log2(256) = 8. The cast truncates, so a result of 8.7 gives zoom 8
            // and the rectangle still fits.
            double widthRatio = width / RadMapMain.ActualWidth;
            double heightRatio = height / RadMapMain.ActualHeight;

            if (widthRatio > heightRatio) {
                RadMapMain.ZoomLevel = (int)Math.Log(RadMapMain.ActualWidth / TILE_SIZE_PIXELS / width, 2); // set zoomLevel by the bigger ratio to fit the whole rectangle
            }
            else {
                RadMapMain.ZoomLevel = (int)Math.Log(RadMapMain.ActualHeight / TILE_SIZE_PIXELS / height, 2);
            }
        }

        /// <summary>
        /// Builds a rectangle the size of the control's viewport at zoomLevel, centred on location.
        /// It converts the logical viewport size into degree spans by mapping the logical origin
        /// and the point (widthRatio, heightRatio). For 1024 px at zoom 12, widthRatio is 1/1024,
        /// which is about 0.3516 degrees of longitude.
        /// </summary>
        private Telerik.Windows.Controls.Map.LocationRect GetRectangleForCentreAndZoom(Telerik.Windows.Controls.Map.Location location, int zoomLevel) {
            double widthRatio = RadMapMain.ActualWidth / TILE_SIZE_PIXELS / Math.Pow(2.0, zoomLevel);
            double heightRatio = RadMapMain.ActualHeight / TILE_SIZE_PIXELS / Math.Pow(2.0, zoomLevel);

            Telerik.Windows.Controls.Map.Location topLeft = RadMapMain.SpatialReference.LogicalToGeographic(new System.Windows.Point(0, 0));
            Telerik.Windows.Controls.Map.Location bottomRight = RadMapMain.SpatialReference.LogicalToGeographic(new System.Windows.Point(widthRatio, heightRatio));

            double longitudeDifference = bottomRight.Longitude - topLeft.Longitude;
            double latitudeDifference = topLeft.Latitude - bottomRight.Latitude;

            // As named here, north is the lower latitude and south the higher one. The rectangle
            // is built from (south, east) and (north, west), which is the higher-latitude east
            // corner and the lower-latitude west corner.
            double north = location.Latitude - latitudeDifference / 2.0;
            double south = location.Latitude + latitudeDifference / 2.0;
            double east = location.Longitude + longitudeDifference / 2.0;
            double west = location.Longitude - longitudeDifference / 2.0;

            Telerik.Windows.Controls.Map.Location northEast = new Telerik.Windows.Controls.Map.Location(south, east);
            Telerik.Windows.Controls.Map.Location southWest = new Telerik.Windows.Controls.Map.Location(north, west);

            return new Telerik.Windows.Controls.Map.LocationRect(northEast, southWest);
        }

        /// <summary>
        /// Plot 45 against 60 names shows the CALLMAPPING_TEXT_10 prefix followed by "75% (45 / 60
        /// )". F0 rounds to a whole percent. With no names the status is cleared, which also avoids
        /// dividing by zero.
        /// </summary>
        private void UpdateStatus() {
            int plotCount = int.Parse(PlotCount.Text);
            int nameCount = int.Parse(NameCount.Text);
            if(nameCount > 0) {
                double percentage = 100.0 * ((double)plotCount / (double)nameCount);
                string message = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_10") + percentage.ToString("F0") + "% (" + plotCount + " / " + nameCount + " )";
                Footer1.SetStatus(message);
            } else {
                Footer1.SetStatus(string.Empty);
            }
        }

        /// <summary>
        /// Both resources are read before anything is added, so a read failure leaves the layer
        /// unchanged and shows one message. Outline elements use Z 1, below the default overlay at
        /// 2 and the pins at 3.
        /// </summary>
        private void RenderOutlineLayer() {
            try {
                StreamResourceInfo sri = Application.GetResourceStream(new Uri(OUTLINE_OVERLAY_KML_FILE, UriKind.Relative));
                List<FrameworkElement> fs = KmlReader.Read(sri.Stream);
                sri = Application.GetResourceStream(new Uri(OUTLINE_OVERLAY_SHP_FILE, UriKind.Relative));
                fs.AddRange(ShapeFileReader.Read(sri.Stream));
                foreach(FrameworkElement el in fs) {
                    OutlineLayer.Items.Add(el);
                    Canvas.SetZIndex(el, 1);
                }
                Canvas.SetZIndex(OutlineLayer, 1);
            } catch(Exception) {
                MessageBox.Show("Failed: Invalid outline KML file", APP_NAME, MessageBoxButton.OK);
            }
        }
        /// <summary>
        /// Default overlay elements and their layer use Z 2. DynamicLayer is set to 3 here, which
        /// keeps pins above the overlay.
        /// </summary>
        private void RenderDefaultLayer() {
            try {
                StreamResourceInfo sri = Application.GetResourceStream(new Uri(DEFAULT_OVERLAY_KML_FILE, UriKind.Relative));
                List<FrameworkElement> fs = KmlReader.Read(sri.Stream);
                sri = Application.GetResourceStream(new Uri(DEFAULT_OVERLAY_SHP_FILE, UriKind.Relative));
                fs.AddRange(ShapeFileReader.Read(sri.Stream));
                foreach(FrameworkElement el in fs) {
                    DefaultLayer.Items.Add(el);
                    Canvas.SetZIndex(el, 2);
                }
                Canvas.SetZIndex(DefaultLayer, 2);
                Canvas.SetZIndex(DynamicLayer, 3);
            } catch(Exception) {
                MessageBox.Show("Failed: Invalid default KML file", APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// A fresh locator is made for each request, with the key that belongs to the current geo
        /// provider. The Open provider needs no key from App. Any other value gives an Empty
        /// locator.
        /// </summary>
        private GeoLocator CreateGeoLocator() {
            GeoLocator gl;
            switch(m_geoProvider) {
                case GeoLocatorProvider.Microsoft:
                    gl = new GeoLocator(GeoLocatorProvider.Microsoft, App.MSMapsKey);
                    break;
                case GeoLocatorProvider.Yahoo:
                    gl = new GeoLocator(GeoLocatorProvider.Yahoo, App.YahooAPIKey);
                    break;
                case GeoLocatorProvider.Open:
                    gl = new GeoLocator(GeoLocatorProvider.Open, "NULL");
                    break;
                default:
                    gl = new GeoLocator(GeoLocatorProvider.Empty, null);
                    break;
            }
            return gl;
        }

        /// <summary>
        /// Copies the numbering-plan settings from App. Special decoding is allowed only when a
        /// real geo provider is selected, and is turned off for Empty.
        /// </summary>
        private CLIDecoder.CLIDecodingParameters CreateCLIDecodingParameters() {
            CLIDecoder.CLIDecodingParameters cliParameters = new CLIDecoder.CLIDecodingParameters();
            cliParameters.InternationalPrefix = App.InternationalPrefix;
            cliParameters.TrunkPrefix = App.TrunkPrefix;
            cliParameters.HomeCountryCode = App.HomeCountryCode;
            cliParameters.HomeAreaCode = App.HomeAreaCode;
            cliParameters.CountryCodeMaxLength = App.CountryCodeMaxLength;
            cliParameters.AreaCodeMaxLength = App.AreaCodeMaxLength;
            cliParameters.LocalCodeMaxLength = App.LocalCodeMaxLength;
            switch(m_geoProvider) {
                case GeoLocatorProvider.Microsoft:
                case GeoLocatorProvider.Yahoo:
                case GeoLocatorProvider.Open: {
                        cliParameters.AllowSpecialDecode = true;
                        break;
                    }
                default: {
                        cliParameters.AllowSpecialDecode = false;
                        break;
                    }
            }
            return cliParameters;
        }

        /// <summary>
        /// Resets the pins, counters, best views and results log. Running batches and the switch
        /// dictionary are not touched, so switch pins come back on their next call.
        /// </summary>
        private void ClearMap() {
            m_dynamicMapSource.Clear();
            DynamicLayer.Refresh();
            m_resultsWindow1.ClearResults();
            ButtonResults.IsEnabled = false;
            PinCount.Text = "0";
            NameCount.Text = "0";
            PlotCount.Text = "0";
            m_mapPointManager.Clear(MapPointClick, MapPointMove, MapPointRelease);
            m_viewPortController.Clear();
            Footer1.EnableClear(false);
            UpdateStatus();
        }

        /// <summary>
        /// Best view needs at least one pin with a non-zero rectangle, otherwise it throws. Callers
        /// catch this exception and report it.
        /// </summary>
        private void SetBestView() {
            // Goes through ZoomView without revert, so it does nothing while a reverting zoom is
            // pending.
            if((0 != m_viewPortController.BestView.North) && (0 != m_viewPortController.BestView.South) &&
                (0 != m_viewPortController.BestView.East) && (0 != m_viewPortController.BestView.West)) {
                ZoomView(m_viewPortController.BestView, false);
            } else {
                throw new Exception("One or more pins must be present");
            }
        }

        /// <summary>
        /// Geocodes free text instead of a number, using a reverting zoom. An empty string throws
        /// the exception below, and a null string fails at Length. This path sets no RetryAction.
        /// </summary>
        private void AddPinSingleLocation(string location) {
            if(location.Length > 0) {
                m_zoomMode = ZoomMode.BestWithRevert;
                m_codeOutputXML = null;

                NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();

                GeoLocator geoLocator = CreateGeoLocator();
                geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                geoLocator.GetLocation(location, m_useLocalCache, m_useInternet, RadMapMain, App.Culture);
            } else {
                throw new Exception("Location must be non-empty");
            }
        }

        /// <summary>
        /// Swaps a pin for a click image that pixelates in from the pin's own picture over 8 s.
        /// Storyboard_Completed then swaps the image for a video. A user-started click begins at
        /// once, while chained clicks start after a random delay of up to 12 s.
        /// </summary>
        private void ClickPin(MapPinPoint pinPoint, bool initial) {
            // The image is loaded once and shared by every click image.
            if(null == m_bitmapClick) {
                Uri uri = new Uri("Images/PinClick.png", UriKind.Relative);
                StreamResourceInfo sri = Application.GetResourceStream(uri);
                m_bitmapClick = new BitmapImage();
                m_bitmapClick.SetSource(sri.Stream);
            }

            // One Guid ties together the image name, the storyboard name and the later media
            // element name.
            string suffix = System.Guid.NewGuid().ToString();

            Image image = new Image();
            image.Name = MAP_POINT_CLICK_IMAGE_PREFIX + suffix;
            image.Source = m_bitmapClick;

            ImageBrush newImageBrush = new ImageBrush();
            newImageBrush.ImageSource = pinPoint.ImageSource;

            PixelateTransitionEffect pixelate = new PixelateTransitionEffect();
            pixelate.OldImage = newImageBrush;
            pixelate.Progress = 0.0;
            image.Effect = pixelate;

            ToolTipService.SetToolTip(image, ToolTipService.GetToolTip(pinPoint));

            // The image is offset from the pin by the factor constants times
            // m_mouseClickRectangleSize. With a size of 0.01, a pin at (50, 1) gets its image at
            // (50.0105, 0.985).
            Telerik.Windows.Controls.Map.Location loc = MapLayer.GetLocation(pinPoint);
            MapLayer.SetLocation(image, new Telerik.Windows.Controls.Map.Location(loc.Latitude + (MAP_POINT_CLICK_IMAGE_LOCATION_VERTICAL_FACTOR * m_mouseClickRectangleSize), loc.Longitude + (MAP_POINT_CLICK_IMAGE_LOCATION_HORIZONTAL_FACTOR * m_mouseClickRectangleSize)));

            // Only the pin element leaves the dynamic source. Its data stays in MapPointManager
            // until Media_MediaEnded removes it.
            m_dynamicMapSource.FixedInformationElements.Add(image);
            m_dynamicMapSource.Remove(pinPoint);
            Canvas.SetZIndex(image, 5 + MapPointManager.MaxCallCountCategories);
            DynamicLayer.Refresh();

            Storyboard storyboard = new Storyboard();
            // The storyboard's Name carries the Guid, so the completion handler can find the
            // matching image.
            storyboard.SetValue(FrameworkElement.NameProperty, suffix);

            DoubleAnimation fadeInAnimation = new DoubleAnimation();
            fadeInAnimation.From = 0.0;
            fadeInAnimation.To = 1.0;
            fadeInAnimation.Duration = new Duration(TimeSpan.FromMilliseconds(MAP_POINT_CLICK_TRANSITION_MS));
            if(!initial) {
                fadeInAnimation.BeginTime = TimeSpan.FromMilliseconds(m_randomizer.NextDouble() * MAP_POINT_CLICK_DELAY_MS);
            }
            // The animation drives the effect's Progress from 0 to 1, which moves the pixelate
            // transition from the pin picture to the click bitmap.
            Storyboard.SetTarget(fadeInAnimation, pixelate);
            Storyboard.SetTargetProperty(fadeInAnimation, new PropertyPath(TransitionEffect.ProgressProperty));

            storyboard.Children.Add(fadeInAnimation);
            storyboard.Completed += new EventHandler(Storyboard_Completed);
            storyboard.Begin();
        }

        /// <summary>
        /// Splits the pin's tooltip at its CALLMAPPING_TEXT_8 line, matching without regard to
        /// case. The text after the label becomes the window header after CALLMAPPING_WINDOW_4. The
        /// lines before it become the body. A tooltip "&lt;TEXT_1&gt;5\r\n&lt;TEXT_8&gt;X" gives
        /// header "&lt;WINDOW_4&gt;X" and body "&lt;TEXT_1&gt;5".
        /// </summary>
        private void ShowInformationWindow(FrameworkElement pinPoint, Telerik.Windows.Controls.Map.Location mouseLocation) {
            TextBlock textBlock = ToolTipService.GetToolTip(pinPoint) as TextBlock;
            if(null != textBlock) {
                string toolTip = textBlock.Text;
                int index = toolTip.ToLower().IndexOf("\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8").ToLower());
                if(-1 != index) {
                    string details = toolTip.Substring(index + "\r\n".Length + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8").Length);
                    string calls = toolTip.Substring(0, index);

                    TextBlock callValues = new TextBlock();
                    callValues.Text = calls;

                    // The window opens at the mouse position in map pixels, offset by the pin's
                    // size so it appears beside the pin rather than over it.
                    Point locationInMap = mouseLocation.GetPoint(RadMapMain);
                    RadWindow information = new RadWindow();
                    information.WindowStartupLocation = WindowStartupLocation.Manual;
                    information.Header = LocalizationHelper.GetStringResource("CALLMAPPING_WINDOW_4") + details;
                    information.ResizeMode = ResizeMode.CanResize;
                    information.Top = locationInMap.Y + pinPoint.ActualHeight;
                    information.Left = locationInMap.X + pinPoint.ActualWidth;
                    information.Content = callValues;
                    information.Show();
                } else {
                    MessageBox.Show("Failed: Invalid map location", APP_NAME, MessageBoxButton.OK);
                }
            } else {
                MessageBox.Show("Failed: Invalid map data", APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Converts the 12-pixel hit box into degrees at the current zoom and keeps the larger of
        /// the latitude and longitude spans. At zoom 10 the logical size is 12 / 256 / 1024, which
        /// is about 4.58e-5, or about 0.0165 degrees of longitude.
        /// </summary>
        private void SetMouseClickRectangle() {
            double widthRatio = (MAP_POINT_CLICK_RECTANGLE_SIZE_PIXELS / TILE_SIZE_PIXELS) / Math.Pow(2.0, RadMapMain.ZoomLevel);
            double heightRatio = (MAP_POINT_CLICK_RECTANGLE_SIZE_PIXELS / TILE_SIZE_PIXELS) / Math.Pow(2.0, RadMapMain.ZoomLevel);

            Telerik.Windows.Controls.Map.Location topLeft = RadMapMain.SpatialReference.LogicalToGeographic(new System.Windows.Point(0, 0));
            Telerik.Windows.Controls.Map.Location bottomRight = RadMapMain.SpatialReference.LogicalToGeographic(new System.Windows.Point(widthRatio, heightRatio));

            double longitudeDifference = bottomRight.Longitude - topLeft.Longitude;
            double latitudeDifference = topLeft.Latitude - bottomRight.Latitude;
            double maxDifference = Math.Max(latitudeDifference, longitudeDifference);

            m_mouseClickRectangleSize = maxDifference;
        }

        /// <summary>
        /// Writes the counters, every MapPinPoint with its stored counts and tooltip, and the best
        /// view to an XML file the user picks. Text labels and click images are not saved, and a
        /// pin that is currently replaced by a click image is left out.
        /// </summary>
        private void SaveMap() {
            CallMappingDefinition callMapping = new CallMappingDefinition();
            callMapping.PinCount = int.Parse(PinCount.Text);
            callMapping.NameCount = int.Parse(NameCount.Text);
            callMapping.PlotCount = int.Parse(PlotCount.Text);
            callMapping.Points = new List<CallMappingDefinition.CallMapPoint>();
            foreach(object dynamicMapItem in m_dynamicMapSource) {
                MapPinPoint pin = dynamicMapItem as MapPinPoint;
                if(dynamicMapItem is MapPinPoint) {
                    CallMappingDefinition.CallMapPoint point = new CallMappingDefinition.CallMapPoint();
                    point.Location = MapLayer.GetLocation(pin);
                    MapPointManager.MapPointData storedPoint = m_mapPointManager.GetPoint(point.Location);
                    // Every pin must still be found in MapPointManager at its current location. If
                    // one is not, the exception stops the save before any dialog appears.
                    if((null != storedPoint) && (null != pin)) {
                        point.PinType = (int)storedPoint.PinType;
                        point.AreaCallCount = storedPoint.AreaCallCount;
                        point.CountryMobileCount = storedPoint.CountryMobileCount;
                        point.CountryVOIPCount = storedPoint.CountryVOIPCount;
                        point.CountryNationwideCount = storedPoint.CountryNationwideCount;
                        point.CountryGeographicCount = storedPoint.CountryGeographicCount;
                        point.CountryOtherCount = storedPoint.CountryOtherCount;
                        point.CallCountCategory = storedPoint.CallCountCategory;
                        TextBlock textBlock = ToolTipService.GetToolTip(pin) as TextBlock;
                        if(null != textBlock) {
                            point.Tooltip = textBlock.Text;
                        }
                        callMapping.Points.Add(point);
                    } else {
                        throw new Exception("Invalid map pin point location");
                    }
                }
            }
            // The best view is stored as four numbers that LoadMap reads back as North, West,
            // Width and Height. Northeast (52, 1) and Southwest (50, -2) are saved as 52, -2, 3,
            // 2, and LoadMap turns them back into (52, 1) and (50, -2).
            callMapping.BestView = new Telerik.Windows.Controls.Map.LocationRect(
                m_viewPortController.BestView.Northeast.Latitude,
                m_viewPortController.BestView.Southwest.Longitude,
                m_viewPortController.BestView.Northeast.Longitude - m_viewPortController.BestView.Southwest.Longitude,
                m_viewPortController.BestView.Northeast.Latitude - m_viewPortController.BestView.Southwest.Latitude);

            string xml = CallMappingDefinitionManager.Serialize(callMapping);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "xml files (*.xml)|*.xml";
            saveFileDialog.DefaultExt = "xml";
            // Silverlight only opens this dialog in response to user input, so SaveMap has to stay
            // on a click-driven path.
            bool? selected = saveFileDialog.ShowDialog();
            if(selected.HasValue && selected.Value) {
                using(Stream stream = saveFileDialog.OpenFile()) {
                    byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes(xml);
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
            }

        }

        /// <summary>
        /// Reads the whole file and continues only if one Read call returned every byte. It
        /// deserializes before calling ClearMap, so a file that fails to parse leaves the current
        /// map in place.
        /// </summary>
        private void LoadMap() {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "xml files (*.xml)|*.xml";
            openFileDialog.FilterIndex = 1;
            openFileDialog.Multiselect = false;
            bool? selected = openFileDialog.ShowDialog();
            if(selected.HasValue && selected.Value) {
                using(Stream stream = openFileDialog.File.OpenRead()) {
                    Byte[] data = new byte[openFileDialog.File.Length];
                    int length = stream.Read(data, 0, data.Length);
                    if(openFileDialog.File.Length == length) {
                        string xml = System.Text.UTF8Encoding.UTF8.GetString(data, 0, length);
                        CallMappingDefinition callMapping = CallMappingDefinitionManager.Deserialize(xml);
                        ClearMap();
                        // The counters are taken from the file as they are, not recounted from the
                        // points.
                        PinCount.Text = callMapping.PinCount.ToString();
                        NameCount.Text = callMapping.NameCount.ToString();
                        PlotCount.Text = callMapping.PlotCount.ToString();
                        UpdateStatus();

                        if(null != callMapping.Points) {
                            foreach(CallMappingDefinition.CallMapPoint point in callMapping.Points) {
                                MapPointManager.PinType pinType = (MapPointManager.PinType)point.PinType;
                                // This AddMapPoint overload takes the saved per-category counts,
                                // so each point's counts match the saved snapshot.
                                MapPointManager.MapPointData pointData = m_mapPointManager.AddMapPoint(point.Location, pinType, point.AreaCallCount, point.CountryMobileCount, point.CountryVOIPCount, point.CountryNationwideCount, point.CountryGeographicCount, point.CountryOtherCount, point.CallCountCategory, MapPointClick, MapPointMove, MapPointRelease, App.MapTextEnabled);
                                MapLayer.SetLocation(pointData.Pin, point.Location);
                                m_dynamicMapSource.Add(pointData.Pin);
                                if(null != pointData.Text) {
                                    MapLayer.SetLocation(pointData.Text, point.Location);
                                    MapLayer.SetZoomRange(pointData.Text, TEXT_ZOOM_RANGE);
                                    m_dynamicMapSource.Add(pointData.Text);
                                }
                                DynamicLayer.Refresh();

                                // The Z indices follow the same scheme as AddPin and MapSwitch:
                                // area pins by call-count category, then country pins, then switch
                                // pins, each text label one above its pin.
                                if(MapPointManager.PinType.Area == pinType) {
                                    Canvas.SetZIndex(pointData.Pin, 2 + (int)(pointData.CallCountCategory));
                                    if(null != pointData.Text) {
                                        Canvas.SetZIndex(pointData.Text, 3 + (int)(pointData.CallCountCategory));
                                    }
                                } else if(MapPointManager.PinType.CountryOutside == pinType) {
                                    Canvas.SetZIndex(pointData.Pin, 3 + MapPointManager.MaxCallCountCategories);
                                    if(null != pointData.Text) {
                                        Canvas.SetZIndex(pointData.Text, 4 + MapPointManager.MaxCallCountCategories);
                                    }
                                } else if(MapPointManager.PinType.Switch == pinType) {
                                    Canvas.SetZIndex(pointData.Pin, 6 + MapPointManager.MaxCallCountCategories);
                                    if(null != pointData.Text) {
                                        Canvas.SetZIndex(pointData.Text, 7 + MapPointManager.MaxCallCountCategories);
                                    }
                                }

                                TextBlock toolTip = new TextBlock();
                                // Line feeds become CRLF so the tooltip can be split on "\r\n" by
                                // ShowInformationWindow and Media_MediaEnded.
                                toolTip.Text = point.Tooltip.Replace("\n", "\r\n");
                                ToolTipService.SetToolTip(pointData.Pin, toolTip);
                            }
                            if(callMapping.Points.Count > 0) {
                                Footer1.EnableClear(true);
                            }
                            // The saved rectangle is only used when Height, North, Width and West
                            // are all non-zero.
                            if((0 != callMapping.BestView.Height) && (0 != callMapping.BestView.North) && (0 != callMapping.BestView.Width) && (0 != callMapping.BestView.West)) {
                                Telerik.Windows.Controls.Map.LocationRect bestView = new Telerik.Windows.Controls.Map.LocationRect(
                                    new Telerik.Windows.Controls.Map.Location(callMapping.BestView.North, callMapping.BestView.West + callMapping.BestView.Width),
                                    new Telerik.Windows.Controls.Map.Location(callMapping.BestView.North - callMapping.BestView.Height, callMapping.BestView.West));
                                m_viewPortController.AddBestView(bestView);
                            }
                        }
                    }
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Registers one ZoomGrid for each zoom level from 1 to 20. Level n gets 2^(n+8) / 256 =
        /// 2^n cells per side, so level 3 uses an 8 by 8 grid.
        /// </summary>
        private void InitializeDynamicSource() {
            for(int index = 1; index <= 20; index++) {
                DynamicLayer.ZoomGridList.Add(new ZoomGrid(
                    (int)(Math.Pow(2.0, index + 8) / TILE_SIZE_PIXELS),
                    (int)(Math.Pow(2.0, index + 8) / TILE_SIZE_PIXELS),
                    index));
            }
            DynamicLayer.DynamicSource = m_dynamicMapSource;
        }

        /// <summary>
        /// Always places a new switch pin, updates the counters and best view, then registers the
        /// switch. Dictionary.Add throws for a SwitchId that is already registered. That exception
        /// is caught below after the pin and counters have already been updated.
        /// </summary>
        public void MapSwitch(Switch switchDevice) {
            try {
                NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();
                Telerik.Windows.Controls.Map.Location iLocation = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);

                MapPointManager.MapPointData pointData = m_mapPointManager.AddMapPoint(iLocation,
                    MapPointManager.PinType.Switch, MapPointManager.CountryPinType.NA,
                    MapPointClick, MapPointMove, MapPointRelease, App.MapTextEnabled);

                MapLayer.SetLocation(pointData.Pin, iLocation);
                m_dynamicMapSource.Add(pointData.Pin);
                Canvas.SetZIndex(pointData.Pin, 6 + MapPointManager.MaxCallCountCategories);
                if(null != pointData.Text) {
                    MapLayer.SetLocation(pointData.Text, iLocation);
                    MapLayer.SetZoomRange(pointData.Text, TEXT_ZOOM_RANGE);
                    m_dynamicMapSource.Add(pointData.Text);
                    Canvas.SetZIndex(pointData.Text, 7 + MapPointManager.MaxCallCountCategories);
                }
                DynamicLayer.Refresh();

                TextBlock toolTip = new TextBlock();
                toolTip.Text = LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_11") + switchDevice.IPAddress;
                toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1") + pointData.AreaCallCount.ToString();
                toolTip.Text += "\r\n" + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_8") + switchDevice.LocationDescription;
                ToolTipService.SetToolTip(pointData.Pin, toolTip);

                PinCount.Text = (int.Parse(PinCount.Text) + 1).ToString();
                PlotCount.Text = (int.Parse(PlotCount.Text) + 1).ToString();

                m_viewPortController.AddBestView(GetRectangleForCentreAndZoom(iLocation, ZOOM_LEVEL_DEFAULT));

                Footer1.EnableClear(true);

                m_switchPoints.Add(switchDevice.SwitchId, switchDevice);
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Changes the Switch objects in place before mapping them. Switches at (0, 0) are moved to
        /// the current map centre. Then every group with exactly equal coordinates is spread around
        /// a circle of radius LOCATION_MATCH_CIRCLE_RADIUS.
        /// </summary>
        private void ProcessSwitchLocations(IEnumerable<Switch> switchLocations) {
            foreach(Switch switchDevice in switchLocations) {
                Telerik.Windows.Controls.Map.Location location = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                // (0, 0) counts as no location, so several unlocated switches end up sharing the
                // map centre and are spread by the loop below.
                if((0 == location.Latitude) && (0 == location.Longitude)) {
                    switchDevice.LocationLatitude = RadMapMain.Center.Latitude;
                    switchDevice.LocationLongitude = RadMapMain.Center.Longitude;
                }
            }
            foreach(Switch switchDevice in switchLocations) {
                List<Switch> matching = new List<Switch>();
                foreach(Switch switchDevice2 in switchLocations) {
                    Telerik.Windows.Controls.Map.Location location1 = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                    Telerik.Windows.Controls.Map.Location location2 = new Telerik.Windows.Controls.Map.Location(switchDevice2.LocationLatitude, switchDevice2.LocationLongitude);
                    // Location equality is exact, so only switches with identical coordinates are
                    // grouped. Once the first switch of a group has been handled, every member has
                    // moved and none of them matches again.
                    if((switchDevice.SwitchId != switchDevice2.SwitchId) && location1.Equals(location2)) {
                        matching.Add(switchDevice2);
                    }
                }
                if(matching.Count > 0) {
                    matching.Add(switchDevice);
                    // The angle step is 360 divided by the group size. A pair is placed 0.1
                    // degrees north and 0.1 degrees south of the shared point.
                    double angleStep = 360.0 / matching.Count;
                    double angle = 0;
                    foreach(Switch switchDevice3 in matching) {
                        Telerik.Windows.Controls.Map.Location modifiedLocation = new Telerik.Windows.Controls.Map.Location(switchDevice3.LocationLatitude + Math.Cos(DegreeToRadian(angle)) * LOCATION_MATCH_CIRCLE_RADIUS, switchDevice3.LocationLongitude + Math.Sin(DegreeToRadian(angle)) * LOCATION_MATCH_CIRCLE_RADIUS);
                        switchDevice3.LocationLatitude = modifiedLocation.Latitude;
                        switchDevice3.LocationLongitude = modifiedLocation.Longitude;
                        angle = angle + angleStep;
                    }
                }
            }
            ThreadingUtility.UIFunction function = new ThreadingUtility.UIFunction(this.MapSwitches);
            ThreadingUtility.ExecuteUIFunction(this, function, switchLocations, MAP_SWITCH_DELAY_MS);
        }
        /// <summary>
        /// Runs as the delayed UI callback. param must be the switch sequence, otherwise the
        /// exception below is thrown, and there is no catch in this method.
        /// </summary>
        private void MapSwitches(object param) {
            IEnumerable<Switch> switchLocations = param as IEnumerable<Switch>;
            if(null != switchLocations) {
                foreach(Switch switchDevice in switchLocations) {
                    MapSwitch(switchDevice);
                }
                UpdateStatus();
            } else {
                throw new Exception("Invalid switch data set");
            }
        }
        /// <summary>
        /// Converts degrees to radians, so 180 gives pi.
        /// </summary>
        private static double DegreeToRadian(double angle) {
            return (Math.PI * angle) / (180.0);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Plots every code without exporting. NameCount is raised by the whole list at once, so
        /// the percentage climbs as replies arrive. The first batch runs before App.GarbageCollect.
        /// </summary>
        private void ButtonAll_Click(object sender, RoutedEventArgs e) {
            try {
                if(!m_groupRun) {
                    m_zoomMode = ZoomMode.None;
                    m_codeOutputXML = null;

                    List<CLI> cliCountries = CLIDecoder.GetAllCodes();

                    NameCount.Text = (int.Parse(NameCount.Text) + cliCountries.Count).ToString();

                    m_groupCLIs = cliCountries;
                    m_groupCLIsIndex = 0;
                    m_groupRun = true;
                    Footer1.EnableCancelHistorical(true);
                    ProcessGroupCLIsBatch(null);
                    App.GarbageCollect();
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Starts a country-code export. Each reply appends a CountryCode element, and
        /// ButtonSave_Click closes the root and saves it as Country_Codes.xml.
        /// </summary>
        private void ButtonCountries_Click(object sender, RoutedEventArgs e) {
            try {
                if(!m_groupRun) {
                    m_zoomMode = ZoomMode.None;
                    m_codeTagName = "CountryCode";
                    m_codeTagsName = "CountryCodes";
                    m_codeFileName = "Country_Codes.xml";
                    m_codeOutputXML = new StringBuilder();
                    m_codeOutputXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
                    m_codeOutputXML.Append("<CountryCodes>\r\n");

                    List<CLI> cliCountries = CLIDecoder.GetAllCountryCodes();

                    NameCount.Text = (int.Parse(NameCount.Text) + cliCountries.Count).ToString();

                    m_groupCLIs = cliCountries;
                    m_groupCLIsIndex = 0;
                    m_groupRun = true;
                    Footer1.EnableCancelHistorical(true);
                    ProcessGroupCLIsBatch(null);
                    App.GarbageCollect();
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Starts an area-code export for the country typed in Country. That text is also part of
        /// the file name.
        /// </summary>
        private void ButtonAreas_Click(object sender, RoutedEventArgs e) {
            try {
                if(!m_groupRun) {
                    m_zoomMode = ZoomMode.None;
                    m_codeTagName = "AreaCode";
                    m_codeTagsName = "AreaCodes";
                    m_codeFileName = "Area_Codes_" + Country.Text + ".xml";
                    m_codeOutputXML = new StringBuilder();
                    m_codeOutputXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
                    m_codeOutputXML.Append("<AreaCodes>\r\n");

                    List<CLI> cliAreas = CLIDecoder.GetAllAreaCodes(Country.Text);

                    NameCount.Text = (int.Parse(NameCount.Text) + cliAreas.Count).ToString();

                    m_groupCLIs = cliAreas;
                    m_groupCLIsIndex = 0;
                    m_groupRun = true;
                    Footer1.EnableCancelHistorical(true);
                    ProcessGroupCLIsBatch(null);
                    App.GarbageCollect();
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Starts a local-code export for the typed country and area. Both values are part of the
        /// file name.
        /// </summary>
        private void ButtonLocalities_Click(object sender, RoutedEventArgs e) {
            try {
                if(!m_groupRun) {
                    m_zoomMode = ZoomMode.None;
                    m_codeTagName = "LocalCode";
                    m_codeTagsName = "LocalCodes";
                    m_codeFileName = "Local_Codes_" + Country.Text + "_" + Area.Text + ".xml";
                    m_codeOutputXML = new StringBuilder();
                    m_codeOutputXML.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
                    m_codeOutputXML.Append("<LocalCodes>\r\n");

                    List<CLI> cliAreas = CLIDecoder.GetAllLocalCodes(Country.Text, Area.Text);

                    NameCount.Text = (int.Parse(NameCount.Text) + cliAreas.Count).ToString();

                    m_groupCLIs = cliAreas;
                    m_groupCLIsIndex = 0;
                    m_groupRun = true;
                    Footer1.EnableCancelHistorical(true);
                    ProcessGroupCLIsBatch(null);
                    App.GarbageCollect();
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Decodes the typed number without the length, numeric or pause checks that MapCLI
        /// applies. NameCount is increased only after Decode succeeds, so a decode error is shown
        /// but not counted.
        /// </summary>
        private void ButtonSingle_Click(object sender, RoutedEventArgs e) {
            try {
                string number = Number.Text;
                int index = number.IndexOf(CLI_SIP_CALL_SUFFIX);
                if(-1 != index) {
                    number = number.Substring(0, index);
                }
                foreach(char strip in CLI_STRIP) {
                    number = number.Replace(strip.ToString(), "");
                }
                m_zoomMode = ZoomMode.BestWithRevert;
                m_codeOutputXML = null;

                CLIDecoder.CLIDecodingParameters cliParameters = CreateCLIDecodingParameters();

                CLIDecoder decoder = new CLIDecoder(cliParameters);
                CLI cli = decoder.Decode(number, m_useSpecialDecoders, m_useLocalCache);

                NameCount.Text = (int.Parse(NameCount.Text) + 1).ToString();

                GeoLocator geoLocator = CreateGeoLocator();
                geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                geoLocator.RetryAction = NumberRetry;
                geoLocator.GetLocation(cli, m_useLocations, m_useLocalCache, m_useInternet, RadMapMain, App.Culture);
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        private void ButtonLocation_Click(object sender, RoutedEventArgs e) {
            try {
                AddPinSingleLocation(Location.Text);
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        private void ButtonClear_Click(object sender, RoutedEventArgs e) {
            try {
                ClearMap();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Clears the map like ClearMap but keeps the results log and does not refresh the status
        /// text.
        /// </summary>
        private void ButtonSingleClear_Click(object sender, RoutedEventArgs e) {
            try {
                m_dynamicMapSource.Clear();
                DynamicLayer.Refresh();
                PinCount.Text = "0";
                NameCount.Text = "0";
                PlotCount.Text = "0";
                m_mapPointManager.Clear(MapPointClick, MapPointMove, MapPointRelease);
                m_viewPortController.Clear();
                Footer1.EnableClear(false);
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Closes the root element and saves the export to isolated storage under the given prefix.
        /// If no export has been started, the exception below is shown instead.
        /// </summary>
        private void ButtonSave_Click(object sender, RoutedEventArgs e) {
            try {
                if(null != m_codeOutputXML) {
                    m_codeOutputXML.Append("</");
                    m_codeOutputXML.Append(m_codeTagsName);
                    m_codeOutputXML.Append(">");
                    string xml = m_codeOutputXML.ToString();
                    IsolatedStoragePersister storage = new IsolatedStoragePersister(@"CCRCallMappingApplication_");
                    bool success = storage.Save(m_codeFileName, xml);
                    if(success) {
                        MessageBox.Show(LocalizationHelper.GetStringResource("CALLMAPPING_INFO_1") + xml.Length + LocalizationHelper.GetStringResource("CALLMAPPING_INFO_2") + m_codeFileName + LocalizationHelper.GetStringResource("CALLMAPPING_INFO_3"), APP_NAME, MessageBoxButton.OK);
                    } else {
                        MessageBox.Show(LocalizationHelper.GetStringResource("CALLMAPPING_ERROR_2"), APP_NAME, MessageBoxButton.OK);
                    }
                } else {
                    throw new Exception("One or more compatible pin buttons must be selected first");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// First records the mode and labels of the current provider so the new one keeps them. It
        /// then switches by the radio button's Name. Choosing the Microsoft provider without a key
        /// falls back to the open provider and checks its radio button.
        /// </summary>
        private void RadioProvider_Click(object sender, RoutedEventArgs e) {
            try {
                if(RadMapMain.Provider is BingMapProvider) {
                    BingMapProvider bingMapProvider = RadMapMain.Provider as BingMapProvider;
                    if(null != bingMapProvider) {
                        m_mapMode = bingMapProvider.Mode;
                        m_showLabels = bingMapProvider.IsLabelVisible;
                    }
                } else if(RadMapMain.Provider is YahooMapProvider) {
                    YahooMapProvider yahooMapProvider = RadMapMain.Provider as YahooMapProvider;
                    if(null != yahooMapProvider) {
                        m_mapMode = yahooMapProvider.Mode;
                    }
                } else if(RadMapMain.Provider is OpenMapProvider) {
                    OpenMapProvider openMapProvider = RadMapMain.Provider as OpenMapProvider;
                    if(null != openMapProvider) {
                        m_mapMode = openMapProvider.Mode;
                    }
                }

                RadioButton radioButton = sender as RadioButton;
                if(null != radioButton) {
                    if(radioButton.Name == "MSProvider") {
                        if(!string.IsNullOrEmpty(App.MSMapsKey)) {
                            BingMapProvider bingMapProvider = new BingMapProvider(m_mapMode, m_showLabels, App.MSMapsKey);
                            // The third command of the new provider is disabled before the
                            // provider is assigned.
                            bingMapProvider.Commands[2].IsAllowed = false;
                            RadMapMain.Provider = bingMapProvider;
                        } else {
                            RadMapMain.Provider = new OpenMapProvider(m_mapMode);
                            OpenProvider.IsChecked = true;
                        }
                        // Tile providers clear the outline elements. The outline choice uses an
                        // empty provider and draws the outline overlay instead.
                        OutlineLayer.Items.Clear();
                    } else if(radioButton.Name == "OpenProvider") {
                        RadMapMain.Provider = new OpenMapProvider(m_mapMode);
                        OutlineLayer.Items.Clear();
                    } else if(radioButton.Name == "YahooProvider") {
                        RadMapMain.Provider = new YahooMapProvider(m_mapMode);
                        OutlineLayer.Items.Clear();
                    } else if(radioButton.Name == "OutlineProvider") {
                        RadMapMain.Provider = new Telerik.Windows.Controls.Map.EmptyProvider();
                        RenderOutlineLayer();
                    } else {
                        MessageBox.Show("Failed: Unknown Map Provider", APP_NAME, MessageBoxButton.OK);
                    }
                } else {
                    throw new Exception("Invalid radio button control");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// A geo provider that needs a key falls back to Empty when App has no key for it. The
        /// matching radio button is checked so the UI shows the provider actually in use.
        /// </summary>
        private void RadioGeoProvider_Click(object sender, RoutedEventArgs e) {
            try {
                RadioButton radioButton = sender as RadioButton;
                if(null != radioButton) {
                    if(radioButton.Name == "MSGeoProvider") {
                        if(!string.IsNullOrEmpty(App.MSMapsKey)) {
                            m_geoProvider = GeoLocatorProvider.Microsoft;
                            MSGeoProvider.IsChecked = true;
                        } else {
                            m_geoProvider = GeoLocatorProvider.Empty;
                            EmptyGeoProvider.IsChecked = true;
                        }
                    } else if(radioButton.Name == "YahooGeoProvider") {
                        if(!string.IsNullOrEmpty(App.YahooAPIKey)) {
                            m_geoProvider = GeoLocatorProvider.Yahoo;
                            YahooGeoProvider.IsChecked = true;
                        } else {
                            m_geoProvider = GeoLocatorProvider.Empty;
                            EmptyGeoProvider.IsChecked = true;
                        }
                    } else if(radioButton.Name == "OpenGeoProvider") {
                        m_geoProvider = GeoLocatorProvider.Open;
                        OpenGeoProvider.IsChecked = true;
                    } else if(radioButton.Name == "EmptyGeoProvider") {
                        m_geoProvider = GeoLocatorProvider.Empty;
                        EmptyGeoProvider.IsChecked = true;
                    } else {
                        MessageBox.Show("Failed: Unknown Geo Provider", APP_NAME, MessageBoxButton.OK);
                    }
                } else {
                    throw new Exception("Invalid radio button control");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void ButtonBestView_Click(object sender, RoutedEventArgs e) {
            try {
                SetBestView();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// The null check covers the handler running while InitializeComponent is still loading the
        /// XAML, before the named field is set. It reads IsChecked, so the same handler works for
        /// checking and unchecking.
        /// </summary>
        private void CheckBoxUseLocations_Checked(object sender, RoutedEventArgs e) {
            try {
                if(null != CheckBoxUseLocations) {
                    if(CheckBoxUseLocations.IsChecked.HasValue) {
                        m_useLocations = CheckBoxUseLocations.IsChecked.Value;
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void CheckBoxUseSpecialDecoders_Checked(object sender, RoutedEventArgs e) {
            try {
                if (null != CheckBoxUseSpecialDecoders) {
                    if (CheckBoxUseSpecialDecoders.IsChecked.HasValue) {
                        m_useSpecialDecoders = CheckBoxUseSpecialDecoders.IsChecked.Value;
                    }
                }
            } catch (Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void CheckBoxInternetAvailable_Checked(object sender, RoutedEventArgs e) {
            try {
                if(null != CheckBoxInternetAvailable) {
                    if(CheckBoxInternetAvailable.IsChecked.HasValue) {
                        m_useInternet = CheckBoxInternetAvailable.IsChecked.Value;
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void CheckBoxUseLocalCache_Checked(object sender, RoutedEventArgs e) {
            try {
                if(null != CheckBoxUseLocalCache) {
                    if(CheckBoxUseLocalCache.IsChecked.HasValue) {
                        m_useLocalCache = CheckBoxUseLocalCache.IsChecked.Value;
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Removes everything stored in isolated storage under the application prefix. That
        /// includes cached lookups and saved exports.
        /// </summary>
        private void ButtonClearCaches_Click(object sender, RoutedEventArgs e) {
            try {
                IsolatedStoragePersister storage = new IsolatedStoragePersister(@"CCRCallMappingApplication_");
                storage.ClearAll();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void ButtonResults_Click(object sender, RoutedEventArgs e) {
            try {
                m_resultsWindow1.ShowWindow();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void ButtonLoadSnapshot_Click(object sender, RoutedEventArgs e) {
            try {
                LoadMap();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void ButtonSaveSnapshot_Click(object sender, RoutedEventArgs e) {
            try {
                SaveMap();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Leaves full-screen mode when a text box gets focus, because Silverlight limits keyboard
        /// input in full screen.
        /// </summary>
        private void Number_GotFocus(object sender, RoutedEventArgs e) {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        private void Location_GotFocus(object sender, RoutedEventArgs e) {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        private void Country_GotFocus(object sender, RoutedEventArgs e) {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        private void Area_GotFocus(object sender, RoutedEventArgs e) {
            Application.Current.Host.Content.IsFullScreen = false;
        }

        /// <summary>
        /// While a switch is being dragged, moves its pin to the mouse position. The pin is removed
        /// from the source and added back, MapPointManager re-keys the point, the matching switch's
        /// stored coordinates follow, and the text label is moved the same way.
        /// </summary>
        protected void MapPointMove(object sender, MouseEventArgs e) {
            try {
                if(m_draggingSwitch) {
                    MapPinPoint pinPoint = sender as MapPinPoint;
                    if(null != pinPoint) {
                        Telerik.Windows.Controls.Map.Location original = MapLayer.GetLocation(pinPoint);
                        MapPointManager.MapPointData pointData = m_mapPointManager.GetPoint(original);
                        if(null != pointData) {
                            Telerik.Windows.Controls.Map.Location modified = Telerik.Windows.Controls.Map.Location.GetCoordinates(RadMapMain, e.GetPosition(RadMapMain));
                            m_dynamicMapSource.Remove(pinPoint);
                            MapLayer.SetLocation(pinPoint, modified);
                            m_mapPointManager.MovePoint(original, modified);
                            // The switch is matched by exact equality with the pin's old position,
                            // which MapPointMove and ProcessSwitchLocations keep in step. Only the
                            // first match is updated.
                            foreach(Switch switchDevice in m_switchPoints.Values) {
                                Telerik.Windows.Controls.Map.Location compare = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                                if(compare.Equals(original)) {
                                    switchDevice.LocationLatitude = modified.Latitude;
                                    switchDevice.LocationLongitude = modified.Longitude;
                                    break;
                                }
                            }
                            m_dynamicMapSource.Add(pinPoint);
                            if(null != pointData.Text) {
                                m_dynamicMapSource.Remove(pointData.Text);
                                MapLayer.SetLocation(pointData.Text, modified);
                                m_dynamicMapSource.Add(pointData.Text);
                            }
                            DynamicLayer.Refresh();
                        } else {
                            throw new Exception("Invalid map pin point location");
                        }
                    } else {
                        throw new Exception("Invalid map pin point");
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Ends a switch drag and releases the mouse capture. It then sends a copy of the switch,
        /// with its new coordinates, to the management service. Handled stops the map from also
        /// acting on the release.
        /// </summary>
        protected void MapPointRelease(object sender, MouseButtonEventArgs e) {
            try {
                e.Handled = true;
                MapPinPoint pinPoint = sender as MapPinPoint;
                if(null != pinPoint) {
                    Telerik.Windows.Controls.Map.Location location = MapLayer.GetLocation(pinPoint);
                    MapPointManager.MapPointData pointData = m_mapPointManager.GetPoint(location);
                    if(null != pointData) {
                        if(MapPointManager.PinType.Switch == pointData.PinType) {
                            m_draggingSwitch = false;
                            pinPoint.ReleaseMouseCapture();
                            foreach(Switch switchDevice in m_switchPoints.Values) {
                                Telerik.Windows.Controls.Map.Location compare = new Telerik.Windows.Controls.Map.Location(switchDevice.LocationLatitude, switchDevice.LocationLongitude);
                                if(compare.Equals(location)) {
                                    Switch switchData = new Switch();
                                    switchData.SwitchId = switchDevice.SwitchId;
                                    switchData.LocationLatitude = switchDevice.LocationLatitude;
                                    switchData.LocationLongitude = switchDevice.LocationLongitude;
                                    switchData.LocationPublic = switchDevice.LocationPublic;
                                    switchData.LocationDescription = switchDevice.LocationDescription;
                                    App.ManagementServiceManager.UpdateSwitchLocation(switchData, ManagementServiceManager_UpdateSwitchLocation);
                                    break;
                                }
                            }
                        }
                    } else {
                        throw new Exception("Invalid map pin point location");
                    }
                } else {
                    throw new Exception("Invalid map pin point");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Pressing a switch pin starts a drag. A second click within 500 ms of the recorded click,
        /// for example at 0 and 300 ms, opens the information window or the click animation. Clicks
        /// at 0 and 700 ms only restart the timing.
        /// </summary>
        protected void MapPointClick(object sender, MouseButtonEventArgs e) {
            try {
                e.Handled = true;
                MapPinPoint pinPoint = sender as MapPinPoint;
                if(null != pinPoint) {
                    Telerik.Windows.Controls.Map.Location location = MapLayer.GetLocation(pinPoint);
                    MapPointManager.MapPointData pointData = m_mapPointManager.GetPoint(location);
                    if(null != pointData) {
                        if(MapPointManager.PinType.Switch == pointData.PinType) {
                            m_draggingSwitch = true;
                            pinPoint.CaptureMouse();
                        }
                        DateTime now = DateTime.Now;
                        if(now - m_lastPinPointClickTime > MAP_POINT_DOUBLE_CLICK_TIMER) {
                            m_lastPinPointClickTime = now;
                        } else {
                            if(m_clickPinEnabled) {
                                SetMouseClickRectangle();
                                m_radiusClick = MAP_POINT_CLICK_CHAIN_PROBABILITY;
                                ClickPin(pinPoint, true);
                            } else {
                                Telerik.Windows.Controls.Map.Location mouseLoc = Telerik.Windows.Controls.Map.Location.GetCoordinates(RadMapMain, e.GetPosition(RadMapMain));
                                ShowInformationWindow(pinPoint, mouseLoc);
                            }
                        }
                    } else {
                        throw new Exception("Invalid map pin point location");
                    }
                } else {
                    throw new Exception("Invalid map pin point");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// While Shift and the Windows key are held, each released key must match the next
        /// character of the literal below, or the step resets to 0. Completing the whole literal
        /// toggles click mode. Releasing the modifiers also resets the step.
        /// </summary>
        private void LayoutRoot_KeyUp(object sender, KeyEventArgs e) {
            if(((ModifierKeys.Shift & Keyboard.Modifiers) == ModifierKeys.Shift) &&
               ((ModifierKeys.Windows & Keyboard.Modifiers) == ModifierKeys.Windows)) {
                if(KeyInterop.VirtualKeyFromKey(e.Key) == ("MASIHVEEXPLODE")[m_clickKeyStep]) {
                    ++m_clickKeyStep;
                } else {
                    m_clickKeyStep = 0;
                }
                if(m_clickKeyStep == ("MASIHVEEXPLODE").Length) {
                    m_clickKeyStep = 0;
                    e.Handled = true;
                    m_clickPinEnabled = !m_clickPinEnabled;
                }
            } else {
                m_clickKeyStep = 0;
            }
        }

        /// <summary>
        /// Looks for stored points in a square of half-size m_mouseClickRectangleSize around the
        /// double-clicked location. It uses the first point returned by MapPointManager.
        /// </summary>
        protected void RadMap_MapMouseDoubleClick(object sender, MapMouseRoutedEventArgs e) {
            try {
                SetMouseClickRectangle();
                m_radiusClick = MAP_POINT_CLICK_CHAIN_PROBABILITY;
                Telerik.Windows.Controls.Map.Location center = e.Location;
                Telerik.Windows.Controls.Map.Location NE = new Telerik.Windows.Controls.Map.Location(center.Latitude + m_mouseClickRectangleSize, center.Longitude + m_mouseClickRectangleSize);
                Telerik.Windows.Controls.Map.Location SW = new Telerik.Windows.Controls.Map.Location(center.Latitude - m_mouseClickRectangleSize, center.Longitude - m_mouseClickRectangleSize);
                Telerik.Windows.Controls.Map.LocationRect rectangle = new Telerik.Windows.Controls.Map.LocationRect(NE, SW);
                List<MapPointManager.MapPointData> points = m_mapPointManager.GetPointsInRectangle(rectangle);
                MapPinPoint pinPoint = null;
                foreach(MapPointManager.MapPointData pointData in points) {
                    pinPoint = pointData.Pin;
                    break;
                }
                if(null != pinPoint) {
                    if(m_clickPinEnabled) {
                        ClickPin(pinPoint, true);
                    } else {
                        ShowInformationWindow(pinPoint, center);
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// On success it adjusts and maps the switches, then stops realtime number plotting and
        /// turns on switch mode. Footer processing is disabled. A failure is saved through
        /// ExceptionManager rather than shown to the user.
        /// </summary>
        private void ManagementService_ListAllSwitches(object sender, ListAllSwitchesCompletedEventArgs e) {
            try {
                if(null == e.Error) {
                    ProcessSwitchLocations(e.Result.Switch);

                    m_realtimeRun = false;
                    m_switchMode = true;
                    Footer1.EnableProcessing(false);
                } else {
                    throw new ManagementServiceException("The Call Mapper experienced communication failure with the Management Service. ManagementServiceManager_UpdateSwitchLocation failed", e.Error);
                }
            } catch(Exception exception) {
                ExceptionManager.SaveLastException(exception, @"CCRCallMappingApplication_");
                if(Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        /// <summary>
        /// Only records a failed location update. On success there is nothing to do.
        /// </summary>
        private static void ManagementServiceManager_UpdateSwitchLocation(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
            try {
                if(null != e.Error) {
                    throw new ManagementServiceException("The Call Mapper experienced communication failure with the Management Service. ManagementServiceManager_UpdateSwitchLocation failed", e.Error);
                }
            } catch(Exception exception) {
                ExceptionManager.SaveLastException(exception, @"CCRCallMappingApplication_");
                if(Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        #region Footer
        /// <summary>
        /// Unlike Footer_LoadMap, this handler and Footer_SaveMap have no catch of their own.
        /// </summary>
        private void Footer_ClearMap(object sender, EventArgs e) {
            ClearMap();
        }

        private void Footer_LoadMap(object sender, EventArgs e) {
            try {
                LoadMap();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void Footer_SaveMap(object sender, EventArgs e) {
            SaveMap();
        }

        private void Footer_BestViewMap(object sender, EventArgs e) {
            try {
                SetBestView();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
                UpdateStatus();
            }
        }

        /// <summary>
        /// Optionally clears the map first. In demo mode it feeds 234 random numbers to
        /// ProcessHistoricalCLIs, for example 0.12345678 becomes "0044112345678". Small random
        /// values give shorter numbers that may fail NumberMinimumLength. Otherwise it reserves
        /// isolated storage and asks App for the date range.
        /// </summary>
        private void Footer_HistoricalSettingsCompleted(object sender, HistoricalSettings.HistoricalSettingsEventsArg e) {
            try {
                if(e.ClearPins) {
                    ClearMap();
                }
                if(DebugTools.HISTORICAL_DEMO_MODE) {
                    List<string> CLINumbers = new List<string>();
                    List<int> switchIds = new List<int>();
                    for(int index = 0; index < 234; ++index) {
                        CLINumbers.Add("00441" + (m_randomizer.NextDouble() * 100000000).ToString("F0"));
                        switchIds.Add(1);
                    }
                    ProcessHistoricalCLIs(CLINumbers, switchIds);
                } else {
                    IsolatedStoragePersister.Reserve();
                    App.GetHistoricalCLIs(e.StartDate, e.EndDate, e.IgnoreDuplicates);
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Cancellation takes effect between batches. A batch that is already scheduled still runs
        /// once, then ends the run and disables the cancel button.
        /// </summary>
        private void Footer_CancelHistoricalSettings(object sender, EventArgs e) {
            try {
                m_historicalRun = false;
                m_groupRun = false;
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Cycles through the map providers: open, then Yahoo, then the Microsoft provider when a
        /// key exists, then the empty outline map, then open again. Without a Microsoft key, Yahoo
        /// goes straight to the outline map. The geo provider and radio buttons follow. Provider
        /// types are matched exactly.
        /// </summary>
        private void Footer_ChangeProvider(object sender, EventArgs e) {
            try {
                Type providerType = RadMapMain.Provider.GetType();
                if(providerType == typeof(Telerik.Windows.Controls.Map.EmptyProvider)) {
                    RadMapMain.Provider = new OpenMapProvider(m_mapMode);
                    OpenProvider.IsChecked = true;
                    OutlineLayer.Items.Clear();
                    m_geoProvider = GeoLocatorProvider.Open;
                    OpenGeoProvider.IsChecked = true;
                } else if(providerType == typeof(YahooMapProvider)) {
                    if(RadMapMain.Provider is YahooMapProvider) {
                        m_mapMode = (RadMapMain.Provider as YahooMapProvider).Mode;
                    }
                    if(!string.IsNullOrEmpty(App.MSMapsKey)) {
                        BingMapProvider bingMapProvider = new BingMapProvider(m_mapMode, m_showLabels, App.MSMapsKey);
                        bingMapProvider.Commands[2].IsAllowed = false;
                        RadMapMain.Provider = bingMapProvider;
                        MSProvider.IsChecked = true;
                        OutlineLayer.Items.Clear();
                        m_geoProvider = GeoLocatorProvider.Microsoft;
                        MSGeoProvider.IsChecked = true;
                    } else {
                        RadMapMain.Provider = new Telerik.Windows.Controls.Map.EmptyProvider();
                        OutlineProvider.IsChecked = true;
                        RenderOutlineLayer();
                        m_geoProvider = GeoLocatorProvider.Open;
                        OpenGeoProvider.IsChecked = true;
                    }
                } else if(providerType == typeof(OpenMapProvider)) {
                    if(RadMapMain.Provider is OpenMapProvider) {
                        m_mapMode = (RadMapMain.Provider as OpenMapProvider).Mode;
                    }
                    RadMapMain.Provider = new YahooMapProvider(m_mapMode);
                    YahooProvider.IsChecked = true;
                    OutlineLayer.Items.Clear();
                    if(!string.IsNullOrEmpty(App.YahooAPIKey)) {
                        m_geoProvider = GeoLocatorProvider.Yahoo;
                        YahooGeoProvider.IsChecked = true;
                    } else {
                        m_geoProvider = GeoLocatorProvider.Open;
                        OpenGeoProvider.IsChecked = true;
                    }
                } else if(providerType == typeof(BingMapProvider)) {
                    if(RadMapMain.Provider is BingMapProvider) {
                        m_mapMode = (RadMapMain.Provider as BingMapProvider).Mode;
                        m_showLabels = (RadMapMain.Provider as BingMapProvider).IsLabelVisible;
                    }
                    RadMapMain.Provider = new Telerik.Windows.Controls.Map.EmptyProvider();
                    OutlineProvider.IsChecked = true;
                    RenderOutlineLayer();
                    m_geoProvider = GeoLocatorProvider.Open;
                    OpenGeoProvider.IsChecked = true;
                } else {
                    MessageBox.Show("Failed: Unknown Map Provider", APP_NAME, MessageBoxButton.OK);
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Toggles the distance unit between kilometres and miles. The centre is moved 0.00001
        /// degrees north and back, so the map sees two centre changes and ends where it started.
        /// </summary>
        private void Footer_ChangeScale(object sender, EventArgs e) {
            try {
                if(RadMapMain.DistanceUnit == DistanceUnit.Kilometer) {
                    RadMapMain.DistanceUnit = DistanceUnit.Mile;
                } else {
                    RadMapMain.DistanceUnit = DistanceUnit.Kilometer;
                }
                Telerik.Windows.Controls.Map.Location centre = RadMapMain.Center;
                RadMapMain.Center = new Telerik.Windows.Controls.Map.Location(centre.Latitude + 0.00001, centre.Longitude);
                RadMapMain.Center = centre;
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        private void Footer_ShowHidePosition(object sender, EventArgs e) {
            try {
                if(RadMapMain.MouseLocationIndicatorVisibility == Visibility.Collapsed) {
                    RadMapMain.MouseLocationIndicatorVisibility = Visibility.Visible;
                } else {
                    RadMapMain.MouseLocationIndicatorVisibility = Visibility.Collapsed;
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// A paused footer makes MapCLI drop numbers unless forceRun is set.
        /// </summary>
        private void Footer_PauseMap(object sender, Footer.PausedEventsArgs e) {
            try {
                m_realtimeRun = !e.Paused;
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Replaces the default overlay with a file the user picks. Files ending in .shp are read
        /// as shape files and anything else as KML. The layer is only cleared when the reader
        /// returns a list.
        /// </summary>
        private void Footer_ChangeOverlay(object sender, EventArgs e) {
            try {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Overlay Files (*.kml, *.shp)|*.kml;*.shp";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Multiselect = false;
                bool? selected = openFileDialog.ShowDialog();
                if(selected.HasValue && selected.Value) {
                    using(Stream stream = openFileDialog.File.OpenRead()) {
                        List<FrameworkElement> fs = null;
                        if(openFileDialog.File.Extension.ToLower().Equals(".shp")) {
                            fs = ShapeFileReader.Read(stream);
                        } else {
                            fs = KmlReader.Read(stream);
                        }
                        if(null != fs) {
                            DefaultLayer.Items.Clear();
                            foreach(FrameworkElement el in fs) {
                                DefaultLayer.Items.Add(el);
                                Canvas.SetZIndex(el, 2);
                            }
                            Canvas.SetZIndex(DefaultLayer, 2);
                        }
                        stream.Close();
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// A number goes through MapCLI with forceRun and revertZoom set, so it is plotted even
        /// while paused and the view reverts afterwards. Anything else is treated as a location
        /// search.
        /// </summary>
        private void Footer_DecodeSingleCLIRequest(object sender, DecodeCLI.DecodeCLIEventsArg e) {
            try {
                if(e.IsCLI) {
                    MapCLI(e.Number, INVALID_SWITCH_ID, true, true);
                } else {
                    AddPinSingleLocation(e.Number);
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }
        #endregion

        #region ClickPins
        /// <summary>
        /// Second stage of a click. It clears the finished storyboard, finds the click image
        /// through the Guid name, and replaces it with a chroma-keyed video placed at an offset.
        /// When the video ends, Media_MediaEnded continues.
        /// </summary>
        private void Storyboard_Completed(object sender, EventArgs e) {
            try {
                Storyboard storyboard = sender as Storyboard;
                if(null == storyboard) {
                    return;
                }
                storyboard.Completed -= Storyboard_Completed;
                storyboard.Stop();
                foreach(Timeline child in storyboard.Children) {
                    child.ClearValue(Storyboard.TargetPropertyProperty);
                }
                storyboard.ClearValue(Storyboard.TargetPropertyProperty);
                storyboard.Children.Clear();

                string sourceString = storyboard.GetValue(FrameworkElement.NameProperty) as string;
                if(null == sourceString) {
                    return;
                }

                Image image = DynamicLayer.FindName(MAP_POINT_CLICK_IMAGE_PREFIX + sourceString.ToString()) as Image;
                if(null == image) {
                    return;
                }

                Uri uri = new Uri("Images/PinClick.wmv", UriKind.Relative);
                StreamResourceInfo sri = Application.GetResourceStream(uri);
                MediaElement mediaPlayer = new MediaElement();
                mediaPlayer.IsMuted = true;
                // AutoPlay stays off while the source is set. It is turned on and Play is called
                // only after the MediaEnded handler is attached, so the end event is not missed.
                mediaPlayer.AutoPlay = false;
                mediaPlayer.Name = "Media_" + sourceString;
                mediaPlayer.SetSource(sri.Stream);
                mediaPlayer.Stretch = Stretch.None;
                Synergist.Effects.ChromaKeyAlphaEffect chromaKeyAlpha = new Synergist.Effects.ChromaKeyAlphaEffect();
                chromaKeyAlpha.ColorKey = MAP_POINT_CLICK_VIDEO_CHROMA_COLOUR;
                chromaKeyAlpha.Tolerance = MAP_POINT_CLICK_VIDEO_CHROMA_LEVEL;
                mediaPlayer.Effect = chromaKeyAlpha;

                ToolTipService.SetToolTip(mediaPlayer, ToolTipService.GetToolTip(image));

                Telerik.Windows.Controls.Map.Location loc = MapLayer.GetLocation(image);
                MapLayer.SetLocation(mediaPlayer, new Telerik.Windows.Controls.Map.Location(loc.Latitude + (MAP_POINT_CLICK_VIDEO_LOCATION_VERTICAL_FACTOR * m_mouseClickRectangleSize), loc.Longitude + (MAP_POINT_CLICK_VIDEO_LOCATION_HORIZONTAL_FACTOR * m_mouseClickRectangleSize)));

                m_dynamicMapSource.FixedInformationElements.Add(mediaPlayer);
                m_dynamicMapSource.FixedInformationElements.Remove(image);
                Canvas.SetZIndex(mediaPlayer, 5 + MapPointManager.MaxCallCountCategories);
                DynamicLayer.Refresh();

                mediaPlayer.MediaEnded += Media_MediaEnded;
                mediaPlayer.AutoPlay = true;

                mediaPlayer.Play();
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Removes the MapPointManager point at a position worked back from the video's location.
        /// It then chains clicks to nearby pins and halves the chain probability. The counters are
        /// reduced by the count read from the video's tooltip.
        /// </summary>
        private void Media_MediaEnded(object sender, RoutedEventArgs e) {
            try {
                MediaElement mediaPlayer = sender as MediaElement;
                if(null == mediaPlayer) {
                    return;
                }
                mediaPlayer.MediaEnded -= Media_MediaEnded;
                mediaPlayer.Stop();           
                Telerik.Windows.Controls.Map.Location loc = MapLayer.GetLocation(mediaPlayer);
                // The removal position is the video's latitude minus 1.8 times the hit-box size
                // and its longitude plus 0.9 times it. For a size of 0.01 and a video at (50.0,
                // 1.0), that is (49.982, 1.009).
                m_mapPointManager.RemoveMapPoint(new Telerik.Windows.Controls.Map.Location(loc.Latitude - (m_mouseClickRectangleSize * 1.8), loc.Longitude - (m_mouseClickRectangleSize * -0.9)), MapPointClick, MapPointMove, MapPointRelease);
                Telerik.Windows.Controls.Map.Location NE = new Telerik.Windows.Controls.Map.Location(loc.Latitude + MAP_POINT_CLICK_RADIUS, loc.Longitude + MAP_POINT_CLICK_RADIUS);
                Telerik.Windows.Controls.Map.Location SW = new Telerik.Windows.Controls.Map.Location(loc.Latitude - MAP_POINT_CLICK_RADIUS, loc.Longitude - MAP_POINT_CLICK_RADIUS);
                Telerik.Windows.Controls.Map.LocationRect rectangle = new Telerik.Windows.Controls.Map.LocationRect(NE, SW);
                List<MapPointManager.MapPointData> points = m_mapPointManager.GetPointsInRectangle(rectangle);
                foreach(MapPointManager.MapPointData pointData in points) {
                    // Each point in the square around the video is chained independently with the
                    // current probability. For example, 0.6 after a user-started click.
                    if(m_randomizer.NextDouble() < m_radiusClick) {
                        ClickPin(pointData.Pin, false);
                    }
                }
                m_radiusClick *= MAP_POINT_CLICK_CHAIN_FACTOR;
                TextBlock textBlock = ToolTipService.GetToolTip(mediaPlayer) as TextBlock;
                if(null != textBlock) {
                    string toolTip = textBlock.Text;
                    // Reads the number between the CALLMAPPING_TEXT_1 label and the next line
                    // break. "<TEXT_1>7\r\n..." removes one pin and 7 plots and names. Without the
                    // label or the line break, the video stays on the map and the counters stay
                    // unchanged.
                    int index = toolTip.ToLower().IndexOf(LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1").ToLower());
                    if(-1 != index) {
                        string details = toolTip.Substring(index + LocalizationHelper.GetStringResource("CALLMAPPING_TEXT_1").Length);
                        index = details.IndexOf("\r\n");
                        if(-1 != index) {
                            details = details.Substring(0, index);
                            PinCount.Text = (int.Parse(PinCount.Text) - 1).ToString();
                            int count = int.Parse(details);
                            PlotCount.Text = (int.Parse(PlotCount.Text) - count).ToString();
                            NameCount.Text = (int.Parse(NameCount.Text) - count).ToString();
                            m_dynamicMapSource.FixedInformationElements.Remove(mediaPlayer);
                            DynamicLayer.Refresh();
                            UpdateStatus();
                        }
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }
        
        /// <summary>
        /// A one-shot timer. On its first tick it detaches itself and stops. If a reverting zoom is
        /// still active, it restores the saved view and allows zooming again.
        /// </summary>
        private void TimerCallack(object sender, EventArgs e) {
            try {
                DispatcherTimer timer = sender as DispatcherTimer;
                if(null != timer) {
                    timer.Tick -= TimerCallack;
                    timer.Stop();
                    if(m_zoomActive) {
                        RestoreView();
                        m_zoomActive = false;
                    }
                } else {
                    throw new Exception("Invalid timer object");
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Second attempt for a request the locator could not resolve. It decodes the raw number
        /// again without special decoders or the local cache, and geocodes without the internet.
        /// NameCount is not raised again, and the new locator gets no RetryAction.
        /// </summary>
        private void NumberRetry(GeoLocator.GeocodeRequestData retryRequest) {
            try {
                CLIDecoder.CLIDecodingParameters cliParameters = CreateCLIDecodingParameters();
                CLIDecoder decoder = new CLIDecoder(cliParameters);
                GeoLocator geoLocator = CreateGeoLocator();
                geoLocator.GetLocationCompleted += GeoLocator_GetLocationCompleted;
                CLI cli = decoder.Decode(retryRequest.CLI.RawData, false, false);
                geoLocator.GetLocation(cli, m_useLocations, m_useLocalCache, false, RadMapMain, App.Culture);
            } catch(Exception exception) {
                if(App.IsDeveloperMode) {
                    m_resultsWindow1.AddResult("Decode CLI (Retry) Failure: " + retryRequest.CLI.Number + " - " + exception.ToString());
                    ButtonResults.IsEnabled = true;
                }
                UpdateStatus();
            }
        }

        /// <summary>
        /// Handles every geocode reply. The handler is detached before the try, so a sender that is
        /// not a GeoLocator throws to the caller. Found results are pinned, the view is zoomed per
        /// m_zoomMode, and developer-mode diagnostics are logged. UpdateStatus always runs in the
        /// finally block.
        /// </summary>
        private void GeoLocator_GetLocationCompleted(object sender, GeoLocator.GetLocationCompletedEventArgs e) {
            GeoLocator geoLocator = sender as GeoLocator;
            if(null != geoLocator) {
                geoLocator.GetLocationCompleted -= GeoLocator_GetLocationCompleted;
            } else {
                throw new Exception("Invalid geolocator object");
            }
            try {
                Telerik.Windows.Controls.Map.Location plotLocation = new Telerik.Windows.Controls.Map.Location(0, 0);
                string results = null;
                switch(e.LocationResponse.Type) {
                    case GeoLocator.LocationResponseType.SingleResult: {
                            AddPin(e.LocationResponse.Location, e.LocationResponse.Result.BestView, e.LocationResponse.Query, e.LocationResponse.CLI);
                            plotLocation = e.LocationResponse.Location;
                            // Zooming happens only for CLIs with an area code. Country-level
                            // results and location searches with a null CLI never move the view.
                            if((null != e.LocationResponse.CLI) && e.LocationResponse.CLI.HasAreaCode) {
                                switch(m_zoomMode) {
                                    case ZoomMode.Best: {
                                            // Best uses the combined view of all pins and falls
                                            // back to the new pin's location. BestWithRevert uses
                                            // this reply's own rectangle, or the location, and
                                            // restores the earlier view later.
                                            if(0 != m_viewPortController.BestView.North && 0 != m_viewPortController.BestView.South &&
                                                0 != m_viewPortController.BestView.East && 0 != m_viewPortController.BestView.West) {
                                                ZoomView(m_viewPortController.BestView, false);
                                            } else {
                                                ZoomView(e.LocationResponse.Location, false);
                                            }
                                            break;
                                        }
                                    case ZoomMode.BestWithRevert: {
                                            if(0 != e.LocationResponse.Result.BestView.North && 0 != e.LocationResponse.Result.BestView.South &&
                                                0 != e.LocationResponse.Result.BestView.East && 0 != e.LocationResponse.Result.BestView.West) {
                                                ZoomView(e.LocationResponse.Result.BestView, true);
                                            } else {
                                                ZoomView(e.LocationResponse.Location, true);
                                            }
                                            break;
                                        }
                                }
                            }
                            // In developer mode, a first match code other than "Good" is logged as
                            // suspicious along with the query.
                            if((null != e.LocationResponse.MatchCodes) && (0 < e.LocationResponse.MatchCodes.Count) && (!e.LocationResponse.MatchCodes[0].Equals("Good")) && App.IsDeveloperMode) {
                                string suspiciousResult = "Suspicious result: " + e.LocationResponse.Result.DisplayName + " at (" + e.LocationResponse.Location.Latitude + "," + e.LocationResponse.Location.Longitude + ") score " + e.LocationResponse.Result.Confidence.ToString() + " match " + e.LocationResponse.MatchCodes[0] + "; Query: " + e.LocationResponse.Query;
                                m_resultsWindow1.AddResult(suspiciousResult);
                                ButtonResults.IsEnabled = true;
                            }
                            break;
                        }
                    // Logs every candidate with its location, confidence and match code, but pins
                    // only the first one.
                    case GeoLocator.LocationResponseType.MultipleResults: {
                            results = "Multiple results: ";
                            int index = 0;
                            foreach(GeocodeResult geocodeResult in e.LocationResponse.Results) {
                                results += geocodeResult.DisplayName;
                                results += " at ";
                                if(e.LocationResponse.Locations.Count > index) {
                                    Telerik.Windows.Controls.Map.Location loc = e.LocationResponse.Locations[index];
                                    results += "(" + loc.Latitude + "," + loc.Longitude + ") score " + geocodeResult.Confidence.ToString();
                                }
                                if(geocodeResult.MatchCodes.Count > 0) {
                                    results += " match " + geocodeResult.MatchCodes[0];
                                }
                                results += "; ";
                                ++index;
                            }
                            results += "Query: " + e.LocationResponse.Query;
                            AddPin(e.LocationResponse.Locations[0], e.LocationResponse.Results[0].BestView, e.LocationResponse.Query, e.LocationResponse.CLI);
                            plotLocation = e.LocationResponse.Locations[0];
                            break;
                        }
                    // One result with several locations. All locations are logged and only the
                    // first is pinned.
                    case GeoLocator.LocationResponseType.MultipleLocations: {
                            results = "Multiple result locations: ";
                            foreach(Telerik.Windows.Controls.Map.Location loc in e.LocationResponse.Locations) {
                                results += "(" + loc.Latitude + "," + loc.Longitude + ") score " + e.LocationResponse.Result.Confidence.ToString();
                                if(e.LocationResponse.MatchCodes.Count > 0) {
                                    results += " match " + e.LocationResponse.MatchCodes[0];
                                }
                                results += "; ";
                            }
                            results += "Query: " + e.LocationResponse.Query;
                            AddPin(e.LocationResponse.Locations[0], e.LocationResponse.Result.BestView, e.LocationResponse.Query, e.LocationResponse.CLI);
                            plotLocation = e.LocationResponse.Locations[0];
                            break;
                        }
                    // Nothing is plotted. During an export the code is still written, and the zero
                    // location and rectangle mean only its name appears.
                    case GeoLocator.LocationResponseType.NoResult: {
                            results = "No results: " + e.LocationResponse.Query;
                            if(null != m_codeOutputXML) {
                                AddLocationToXML(e.LocationResponse.CLI, new Telerik.Windows.Controls.Map.Location(0, 0), new Telerik.Windows.Controls.Map.LocationRect(0, 0, 0, 0));
                            }
                            break;
                        }
                    case GeoLocator.LocationResponseType.BadResult: {
                            results = "Unable: " + e.LocationResponse.Query;
                            if(null != m_codeOutputXML) {
                                AddLocationToXML(e.LocationResponse.CLI, new Telerik.Windows.Controls.Map.Location(0, 0), new Telerik.Windows.Controls.Map.LocationRect(0, 0, 0, 0));
                            }
                            break;
                        }
                    default: {
                            results = "Failed: " + e.LocationResponse.FailureReason + ", Query: " + e.LocationResponse.Query;
                            break;
                        }
                }
                if((null != results) && App.IsDeveloperMode) {
                    m_resultsWindow1.AddResult(results);
                    ButtonResults.IsEnabled = true;
                }
                // Developer-mode overlap check. A pinned area-coded result within proximity 1 of
                // its country's location, or a local-coded result within proximity 1 of its area's
                // location, is logged. Pins with a zero coordinate are skipped.
                if(App.IsDeveloperMode) {
                    if((0 != plotLocation.Latitude) && (0 != plotLocation.Longitude) && (null != e.LocationResponse.CLI)) {
                        if(e.LocationResponse.CLI.HasAreaCode) {
                            if(ProximityDetector.IsProximate(plotLocation, e.LocationResponse.CLI.CountryLocation, 1)) {
                                string proximity = "Country Pin Overlap, Query: " + e.LocationResponse.Query;
                                m_resultsWindow1.AddResult(proximity);
                                ButtonResults.IsEnabled = true;
                            }
                        }
                        if(e.LocationResponse.CLI.HasLocalCode) {
                            if(ProximityDetector.IsProximate(plotLocation, e.LocationResponse.CLI.AreaLocation, 1)) {
                                string proximity = "Area Pin Overlap, Query: " + e.LocationResponse.Query;
                                m_resultsWindow1.AddResult(proximity);
                                ButtonResults.IsEnabled = true;
                            }
                        }
                    }
                }
            } catch(Exception exception) {
                MessageBox.Show("Failed: " + exception.ToString(), APP_NAME, MessageBoxButton.OK);
            } finally {
                UpdateStatus();
            }
        }
        #endregion
        #endregion
    }
}
