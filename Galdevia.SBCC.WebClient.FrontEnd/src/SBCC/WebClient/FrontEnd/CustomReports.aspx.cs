/*
 * Code-behind for the custom reports page. A static constructor reads folder, shift-time and
 * application-URL settings once, starting from built-in defaults and taking each appSettings entry
 * that is present. Per-user page state lives in ViewState-backed properties, each of which returns
 * a fixed default when its key is absent. OnPreInit hooks the Init, Load and PreRender handlers.
 * Init adds the generate and configure sub-menu links; Load refreshes menus and calendars, does
 * first-request setup and wires the master page buttons; PreRender prepares drag-and-drop. A
 * static page method lets client script save the sidebar pane index to session state.
 */
using System;
using System.Globalization;
using System.Configuration;
using System.Diagnostics;
using System.Security.Cryptography;
using System.ServiceModel;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using CrystalDecisions.Shared;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;
using ParseEnum = Galdevia.SBCC.Core.ParseEnum;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	public partial class CustomReports : BasePage
	{
		/// <summary>
		/// App-relative paths, where "~/" stands for the application root once resolved. They are
		/// public constants, so code outside the page can use them too.
		/// </summary>
		public const string CustomReportsFolderName = "~/supervisor/historicalreports/custom/";
		public const string RecentReportsFolderName = "~/supervisor/historicalreports/recent_custom/";
		public const string PlaceholderFileName     = "~/supervisor/historicalreports/placeholder/pendingrecentcustomreport.pdf";
		
		/// <summary>
		/// Static readonly fields are assigned only in the static constructor. They are read once
		/// when the type is first used and are then shared by every request in the application
		/// domain.
		/// </summary>
		private static readonly string m_temporaryReportsFolderName;
		private static readonly string m_shiftStartTime;
		private static readonly string m_shiftEndTime;
		private static readonly string m_reportServerDirectory;
		private static readonly string m_reportingAppV3URL;
		private static readonly string m_reportingAppV2URL;
		public const  string m_sessionReportParameterKeyPrefix = "ReportParameter_";
		public const  string FILE_UPLOAD_EXT = ".rdl";
		
		/// <summary>
		/// The ReportConnectionType property stores a member of this enum in ViewState by name and
		/// parses it back. Renaming a member stops values already held in a rendered page's
		/// ViewState from parsing.
		/// </summary>
		enum ConnectionType
		{
			Generate,
			Copy,
			Edit,
			New,
			Saved,
			Recent
		}

		const char m_listItemDelimiter = '_';
		const string m_listFieldName = "Name";
		const string m_labelSavedReports = "LabelSavedReports";
		const string m_labelRecentReports = "LabelRecentReports";
		const string m_imageSavedReports = "LabelSavedReports";
		const string m_imageRecentReports = "LabelRecentReports";
		/// <summary>
		/// ViewState keys used by the typed properties below. Changing a key makes values posted
		/// back by pages rendered with the old key read as absent, so the property's default is
		/// returned.
		/// </summary>
		const string m_viewstateReportParameterIDKey = "ReportParameterID";
		const string m_viewstateDeleteScheduleIDKey = "DeleteReportScheduleID";
		const string m_viewstateReportConnectionIDKey = "ReportConnectionID";
		const string m_viewstateReportConnectionTypeKey = "ReportConnectionType";
		const string m_viewstateDeleteReportNameKey = "DeleteReportName";
		const string m_viewstateCustomReportFilePathKey = "CustomReportFilePath";
		const string m_viewstateCustomReportStatisticGroupsKey = "CustomReportStatisticGroups";
		const string m_viewstateCustomReportDataSetsUsedKey = "CustomReportDataSetsUsed";
		const string m_viewstateGenerateKeyKey = "CustomReportGenerateKey";
		const string m_viewstateIsRecentUpdatePendingKey = "IsRecentUpdatePending";
		const string m_viewstateRecentCountKey = "RecentCount";

		const string m_localHostname = "LOCALHOST";
		const string m_localIP = "127.0.0.1";
		/// <summary>
		/// 4 * 1024 * 1024 = 4,194,304 bytes.
		/// </summary>
		const int FILE_UPLOAD_MAX_BYTES = (4 * 1024 * 1024);
		const int BUILDER_CONNECTION_TIMEOUT = (5000);					//Milliseconds
		const string DEFAULT_SQL_SERVER_INSTANCE = "SQLEXPRESS";
		const int DATE_MAX_LENGTH = 16;
		/// <summary>
		/// 10 * 60 = 600 seconds, while THRESHOLD_MAX_HIGH below is 1 * 3600 = 3600 seconds.
		/// THRESHOLD_DEFAULT is 60 and MAXTALKTIMETHRESHOLD_DEFAULT is 600.
		/// </summary>
		const int THRESHOLD_MAX = 10 * 60;								// Seconds
		const int THRESHOLD_MAX_HIGH = 1 * 3600;						// Seconds
		const int THRESHOLD_DEFAULT = 1 * 60;
		const int LOSTCALLTHRESHOLD_DEFAULT = 5;
		const int ANSWERTHRESHOLD_DEFAULT = 20;
		const int MINTALKTIMETHRESHOLD_DEFAULT = 1;
		const int MAXTALKTIMETHRESHOLD_DEFAULT = 10 * 60;
		const int PRINT_COPIES_MAX = 10;
		const int REPORT_PERIOD_MAX = 53;								// Upper range of time factor in a year
		const int ACCORDION_EVENT_SETUP_DELAY_MS = 500;
		const int INVALID_INDEX = -1;

		/// <summary>
		/// Being static, this flag and the downgrade flag are shared by all users and requests in
		/// the application domain, not reset per page. The lock object below is likewise a single
		/// instance for the process.
		/// </summary>
		private static Boolean? m_builderAvailable = null;				// Null = Unknown, False = Simple Mode, True = Simple & Advanced
		private static Boolean m_builderDowngrade = false;
		private static readonly object m_builderAvailableLock = new object();
		/// <summary>
		/// Instance fields start fresh on every request because ASP.NET builds a new page object
		/// each time. Values that must survive a postback belong in the ViewState properties
		/// instead.
		/// </summary>
		private Boolean m_renderReport = false;
		private Int32 m_baseReportId = 0;
		private LinkButton m_generateLinkButton = null;
		private LinkButton m_configureLinkButton = null;
		private Boolean m_newWindow = false;							// Opens reports in new window
		private String m_builderHost = null;

		private static readonly object m_syncFileCopy = new object();	// Sync concurrent file copying operations

		/// <summary>
		/// ASP.NET assigns these protected fields to the markup's server controls with matching IDs
		/// when the control tree is built. A field whose ID is missing from the markup stays null.
		/// </summary>
		protected ScriptManagerProxy ScriptManager1;
		protected UpdatePanel UpdatePanelMain;
		protected Panel PanelSideBar;
		protected UpdatePanel UpdatePanelAccordion;
		protected AjaxControlToolkit.Accordion AccordionMenu;
		protected AjaxControlToolkit.AccordionPane AccordionPaneSavedReports;
		protected RolloverImage ImageSavedReports;
		protected Label LabelAccordionHeaderSavedReports;
		protected DataList DataListSavedReports;
		protected AjaxControlToolkit.AccordionPane AccordionPaneRecentReports;
		protected RolloverImage ImageRecentReports;
		protected Label LabelAccordionHeaderRecentReports;
		protected DataList DataListRecentReports;
		protected RolloverImageButton ButtonNewTemplate;
		protected RolloverImageButton ButtonDeleteSelected;
		protected RolloverImageButton ButtonCopySelected;
		protected Panel PanelViewer;
		protected Panel PanelReportViewer;
		protected Label LabelPanelDragText;
		protected Panel PanelCustom;
		protected HyperLink LinkBuilder;
		protected HyperLink LinkBookmark;
		protected Label LabelBuilder;
		protected HyperLink LinkBaseReport;
		protected HyperLink LinkAssembly;
		protected Label LabelCustomPanelDragText;
		protected DataList DataListCustomReports;
		protected Button ButtonUpload;
		protected Button ButtonWizard;
		protected HtmlGenericControl IFrameDownload;
		protected Label LabelCustom;
		protected Label LabelCustomMessage;
		protected Panel PanelUpload;
		protected UpdatePanel UpdatePanel1;
		protected Label LabelCustomReportName;
		protected TextBox TextBoxCustomName;
		protected Label LabelSelectFile;
		protected FileUpload FileCustom;
		protected Label LabelFileSize;
		protected Button ButtonUploadOK;
		protected Button ButtonUploadCancel;
		protected LinkButton LinkView;
		protected CustomReportViewer ReportViewer1;
		protected Panel PanelReportConfiguration;
		protected Panel PanelReportInformation;
		protected Label LabelReportType;
		protected Label LabelLastModified;
		protected Label LabelLastRun;
		protected Label LabelNextRun;
		protected Label LabelReportTypeName;
		protected Label LabelLastModifiedValue;
		protected Label LabelLastRunValue;
		protected Label LabelNextRunValue;
		protected Label LabelReportName;
		protected Label LabelReportLanguage;
		protected TextBox TextboxReportName;
		protected Label LabelStar1;
		protected MandatoryFieldValidator RequiredFieldValidator1;
		protected DropDownList DDLReportLanguage;
		protected Panel PanelReportTargets;
		protected HtmlTableCell TDASAThreshold1;
		protected Label LabelASAThreshold;
		protected HtmlTableCell TDLostCallsThreshold1;
		protected Label LabelLostCallsThreshold;
		protected HtmlTableCell TDMinTalkTime1;
		protected Label LabelMinTalkTime;
		protected HtmlTableCell TDMaxTalkTime1;
		protected Label LabelMaxTalkTime;
		protected HtmlTableCell TDASAThreshold2;
		protected DropDownList DDLASAThreshold;
		protected HtmlTableCell TDLostCallsThreshold2;
		protected DropDownList DDLLostCallsThreshold;
		protected HtmlTableCell TDMinTalkTime;
		protected DropDownList DDLMinTalkTime;
		protected HtmlTableCell TDMaxTalkTime;
		protected DropDownList DDLMaxTalkTime;
		protected CompareValidator CompareValidatorMinMaxTalkTime;
		protected TextBox TextBoxTarget;
		protected HtmlTableRow TDFiltering20;
		protected Panel PanelReportFiltering;
		protected HtmlTableCell TDFiltering5;
		protected Label LabelWorkingHours;
		protected HtmlTableCell TDFiltering6;
		protected HtmlTableCell TDFiltering7;
		protected CheckBox CheckBoxIncludeSaturdays;
		protected HtmlTableCell TDFiltering12;
		protected TextBox TextBoxWorkingHoursStart;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditWorkingHoursStart;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorWorkingHoursStart;
		protected Label LabelWorkingHoursText;
		protected TextBox TextBoxWorkingHoursEnd;
		protected AjaxControlToolkit.MaskedEditExtender MaskedEditWorkingHoursEnd;
		protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorWorkingHoursEnd;
		protected HtmlTableCell TDFiltering13;
		protected HtmlTableCell TDFiltering14;
		protected CheckBox CheckBoxIncludeSundays;
		protected HtmlTableCell TDFiltering15;
		protected HtmlTableCell TDIncludeInternal;
		protected CheckBox CheckBoxIncludeInternal;
		protected Panel PanelReportScheduling;
		protected Label LabelScheduled;
		protected Label LabelReportPeriod;
		protected DropDownList DDLScheduled;
		protected HtmlTableCell TRAutoSched5;
		protected DropDownList DDLReportTimeFactor;
		protected DropDownList DDLReportTimeLength;
		protected CheckBox CheckBoxCurrentDay;
		protected CheckBox CheckBoxNewWindow;
		protected HtmlTableRow TRAutoSched1;
		protected HtmlTableRow TRAutoSched2;
		protected Label LabelReportFormat;
		protected Label LabelPrinter;
		protected Label LabelPrintCopies;
		protected Label LabelEmailAddress;
		protected HtmlTableRow TRAutoSched3;
		protected DropDownList DDLReportFormat;
		protected DropDownList DDLPrinter;
		protected DropDownList DDLPrintCopies;
		protected TextBox TextBoxEmailAddress;
		protected CustomValidationSummary Summary;
		protected Label LabelFailure;
		protected Panel PanelSelector;
		protected Panel PanelSelectorHeader;
		protected Label LabelSelectTargets;
		protected RolloverImageButton ButtonCloseSelector;
		protected Panel PanelSelectorContent;
		protected Panel PanelTargetList;
		protected CheckBoxList CBLTargets;
		protected Label LabelNoTargets;
		protected Button ButtonDone;
		protected Button ButtonCopyCancel;
		protected Panel PanelConfirmDeleteCustom;
		protected Panel PanelConfirmDeleteCustomHeader;
		protected Label LabelConfirmDeleteCustomHeader;
		protected Panel PanelConfirmDeleteCustomContents;
		protected System.Web.UI.WebControls.Image Image4;
		protected Label LabelConfirmDeleteCustom1;
		protected Label LabelConfirmDeleteCustomName;
		protected Label LabelConfirmDeleteCustom2;
		protected Button ButtonDeleteCustomOk;
		protected Button ButtonDeleteCustomNo;
		protected Panel PanelConfirmDeleteReport;
		protected Panel PanelConfirmDeleteReportHeader;
		protected Label LabelConfirmDeleteReportHeader;
		protected Panel PanelConfirmDeleteReportConents;
		protected System.Web.UI.WebControls.Image Image3;
		protected Label LabelConfirmDeleteReport1;
		protected Label LabelConfirmDeleteReportName;
		protected Label LabelConfirmDeleteReport2;
		protected Button ButtonDeleteOk;
		protected Button ButtonDeleteNo;
		protected Panel PanelSaveError;
		protected Panel PanelSaveErrorHeader;
		protected Label LabelSaveHeaderError;
		protected Panel PanelSaveErrorContents;
		protected System.Web.UI.WebControls.Image Image1;
		protected Label LblUnableToSave1;
		protected Button ButtonSaveErrorYes;
		protected Button ButtonSaveErrorNo;
		protected Panel PanelSaveOk;
		protected Panel PanelSaveOKHeader;
		protected Label LabelSaveOKHeader;
		protected Panel PanelSaveOKContents;
		protected System.Web.UI.WebControls.Image Image2;
		protected Label LblSaveOk;
		protected Button ButtonSaveOk;
		protected Panel PanelCopyOk;
		protected Panel PanelCopyOkHeader;
		protected Label LabelCopyOKHeader;
		protected Panel PanelCopyOKContents;
		protected System.Web.UI.WebControls.Image Image5;
		protected Label LblCopyOk;
		protected Button ButtonCopyOk;
		protected Label LabelHidden;
		protected Label LabelHidden2;
		protected Label LabelHidden3;
		protected Label LabelHidden4;
		protected Label LabelHidden5;
		protected Label LabelHidden6;
		protected Label LabelHidden7;
		protected AjaxControlToolkit.ModalPopupExtender PopUpReportCopyOk;
		protected AjaxControlToolkit.ModalPopupExtender PopUpPanelSelector;
		protected AjaxControlToolkit.ModalPopupExtender PopUpPanelSupervisors;
		protected AjaxControlToolkit.ModalPopupExtender PopUpConfirmDeleteCustom;
		protected AjaxControlToolkit.ModalPopupExtender PopUpConfirmDeleteReport;
		protected AjaxControlToolkit.ModalPopupExtender PopUpReportNameAlreadyExists;
		protected AjaxControlToolkit.ModalPopupExtender PopUpReportSavedOk;
		protected TextBox TextBoxDropItem;
		protected LinkButton LinkDragDrop;
		protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
		protected UpdateProgress UpdateProgress1;
		
		/// <summary>
		/// Defaults are assigned before the try block. If reading configuration throws partway
		/// through, every field not yet overwritten keeps its default.
		/// </summary>
		static CustomReports()
		{
			m_temporaryReportsFolderName       = "TempReports";
			m_shiftStartTime                   = "09:00";
			m_shiftEndTime                     = "17:00";
			m_reportServerDirectory            = "ReportServer";
			m_reportingAppV3URL                = "/ReportBuilder/ReportBuilder_3_0_0_0.application";
			m_reportingAppV2URL				   = "/ReportBuilder/ReportBuilder_2_0_0_0.application";

			try
			{
				// Each setting replaces its default only when the key exists. A key present with
				// an empty value still overwrites the default with that empty string.
				if (ConfigurationManager.AppSettings["HistoricalReportingShiftStartTime"] != null)
				{
					m_shiftStartTime = ConfigurationManager.AppSettings["HistoricalReportingShiftStartTime"];
				}

				if (ConfigurationManager.AppSettings["HistoricalReportingShiftEndTime"] != null)
				{
					m_shiftEndTime = ConfigurationManager.AppSettings["HistoricalReportingShiftEndTime"];
				}

				if (ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"] != null)
				{
					m_temporaryReportsFolderName = ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"];
				}

				if (ConfigurationManager.AppSettings["CustomReportingReportServerVirtualDirectory"] != null)
				{
					m_reportServerDirectory = ConfigurationManager.AppSettings["CustomReportingReportServerVirtualDirectory"];
				}

				if (ConfigurationManager.AppSettings["CustomReportingReportingApplicationV3URL"] != null)
				{
					m_reportingAppV3URL = ConfigurationManager.AppSettings["CustomReportingReportingApplicationV3URL"];
				}

				if (ConfigurationManager.AppSettings["CustomReportingReportingApplicationV2URL"] != null)
				{
					m_reportingAppV2URL = ConfigurationManager.AppSettings["CustomReportingReportingApplicationV2URL"];
				}
			}
			catch (Exception ex)
			{
				// Failures are logged and then passed to WebController.ReportError, and the type
				// finishes initialising with whatever values are already set. The same
				// log-then-report pattern is used in every handler below.
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		/// <summary>
		/// Handlers are attached here because PreInit is raised before Init. This ensures
		/// Page_Init, Page_Load and Page_PreRender are all subscribed before their events fire.
		/// </summary>
		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);

			this.Init += new EventHandler(Page_Init);
			this.Load += new EventHandler(Page_Load);
			this.PreRender += new EventHandler(Page_PreRender);
		}

		public CustomReports()
			: base(true)
		{
		}

		/// <summary>
		/// Returns -1 when the key is absent. The value round-trips through ToString and int.Parse,
		/// so a stored 42 reads back as 42.
		/// </summary>
		private int ReportParameterID
		{
			get
			{
				if (ViewState[m_viewstateReportParameterIDKey] != null)
				{
					return int.Parse(ViewState[m_viewstateReportParameterIDKey].ToString());
				}
				return -1;
			}
			set
			{
				ViewState[m_viewstateReportParameterIDKey] = value;
			}
		}

		/// <summary>
		/// Like ReportParameterID, this returns -1 when nothing has been stored. The string-valued
		/// properties that follow return string.Empty instead.
		/// </summary>
		private int DeleteScheduleID
		{
			get
			{
				if (ViewState[m_viewstateDeleteScheduleIDKey] != null)
				{
					return int.Parse(ViewState[m_viewstateDeleteScheduleIDKey].ToString());
				}
				return -1;
			}
			set
			{
				ViewState[m_viewstateDeleteScheduleIDKey] = value;
			}
		}

		private string DeleteReportName
		{
			get
			{
				if (ViewState[m_viewstateDeleteReportNameKey] != null)
				{
					return ViewState[m_viewstateDeleteReportNameKey].ToString();
				}
				return string.Empty;
			}
			set
			{
				ViewState[m_viewstateDeleteReportNameKey] = value;
			}
		}

		private string ReportConnectionId
		{
			get
			{
				if (ViewState[m_viewstateReportConnectionIDKey] != null)
				{
					return ViewState[m_viewstateReportConnectionIDKey].ToString();
				}
				return string.Empty;
			}
			set
			{
				ViewState[m_viewstateReportConnectionIDKey] = value;
			}
		}

		/// <summary>
		/// Stored as the member name, for example "Copy", and rebuilt with ParseEnum. Saved is
		/// returned when no value was ever stored.
		/// </summary>
		private ConnectionType ReportConnectionType
		{
			get
			{
				if (ViewState[m_viewstateReportConnectionTypeKey] != null)
				{
					return ParseEnum.Parse<ConnectionType>(ViewState[m_viewstateReportConnectionTypeKey].ToString());
				}
				return ConnectionType.Saved;
			}
			set
			{
				ViewState[m_viewstateReportConnectionTypeKey] = value.ToString();
			}
		}

		private string CustomReportFilePath
		{
			get
			{
				if (ViewState[m_viewstateCustomReportFilePathKey] != null)
				{
					return ViewState[m_viewstateCustomReportFilePathKey].ToString();
				}
				return string.Empty;
			}
			set
			{
				ViewState[m_viewstateCustomReportFilePathKey] = value;
			}
		}

		/// <summary>
		/// Unlike ReportConnectionType, this stores the enum value itself and casts it back
		/// directly. StatisticGroups.None is returned when absent.
		/// </summary>
		public StatisticGroups CustomReportStatisticGroups
		{
			get
			{
				if (ViewState[m_viewstateCustomReportStatisticGroupsKey] != null)
				{
					return (StatisticGroups)ViewState[m_viewstateCustomReportStatisticGroupsKey];
				}
				return StatisticGroups.None;
			}
			set
			{
				ViewState[m_viewstateCustomReportStatisticGroupsKey] = value;
			}
		}

		public String CustomReportDataSetsUsed
		{
			get
			{
				if (ViewState[m_viewstateCustomReportDataSetsUsedKey] != null)
				{
					return ViewState[m_viewstateCustomReportDataSetsUsedKey].ToString();
				}
				return string.Empty;
			}
			set
			{
				ViewState[m_viewstateCustomReportDataSetsUsedKey] = value;
			}
		}

		public String GenerateKey
		{
			get
			{
				if (ViewState[m_viewstateGenerateKeyKey] != null)
				{
					return ViewState[m_viewstateGenerateKeyKey].ToString();
				}
				return string.Empty;
			}
			set
			{
				ViewState[m_viewstateGenerateKeyKey] = value;
			}
		}
		
		/// <summary>
		/// Reads as false both when the key is absent and when it holds false. Any other stored
		/// text makes bool.Parse throw.
		/// </summary>
		public bool IsRecentUpdatePending
		{
			get
			{
				return ((ViewState[m_viewstateIsRecentUpdatePendingKey] != null)
					&& bool.Parse(ViewState[m_viewstateIsRecentUpdatePendingKey].ToString()));
			}
			set
			{
				ViewState[m_viewstateIsRecentUpdatePendingKey] = value;
			}
		}
		
		/// <summary>
		/// Returns -1 when never set, so callers can tell an unset count apart from a count of
		/// zero.
		/// </summary>
		public int RecentCount
		{
			get
			{
				if (ViewState[m_viewstateRecentCountKey] != null)
				{
					return int.Parse(ViewState[m_viewstateRecentCountKey].ToString());
				}
				return -1;
			}
			set
			{
				ViewState[m_viewstateRecentCountKey] = value;
			}
		}

		/// <summary>
		/// Runs on every request, first-time and postback, before ViewState is loaded.
		/// </summary>
		protected void Page_Init(object sender, EventArgs e)
		{
			try
			{
				// ASP.NET does not send a FileUpload's file in an asynchronous UpdatePanel
				// postback. The three buttons around FileCustom are handed to
				// RegisterForSyncPostback here during Init.
				RegisterForSyncPostback(ButtonUpload);
				RegisterForSyncPostback(ButtonUploadOK);
				RegisterForSyncPostback(ButtonUploadCancel);
				
				// AddSubMenuItem returns the created LinkButtons. They are kept in fields so later
				// code in the same request can reach them.
				m_generateLinkButton = AddSubMenuItem(LocalizationHelper.GetStringResource("GENERATE_REPORT"), new EventHandler(LinkGenerateReportMode_Click));
				m_configureLinkButton = AddSubMenuItem(LocalizationHelper.GetStringResource("CONFIGURE_REPORT"), new EventHandler(LinkConfigureReportMode_Click));

				// Switching to configure mode skips page validation, so invalid field values
				// cannot block it. The generate link keeps the default, which does validate.
				m_configureLinkButton.CausesValidation = false;
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		/// <summary>
		/// Runs on every request. The order matters: menus are rebound, the download frame is
		/// reset, builder and link setup run, calendars are formatted, strings are localised,
		/// first-request setup runs, and then panes, scripts and master buttons are handled.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			try
			{
				// A pending recent-report update makes the saved and recent lists rebind before
				// anything else on the page uses them.
				if (IsRecentUpdatePending)
				{
					BindReportMenuListControls();
				}

				// HtmlControl attributes are kept in ViewState. Blanking src here stops the frame
				// from reloading a previous response's download on the next postback, unless later
				// code in this request sets src again.
				HtmlGenericControl iFrame = PanelCustom.FindControl("IFrameDownload") as HtmlGenericControl;
				if (iFrame != null)
				{
					iFrame.Attributes["src"] = string.Empty;
				}


				SetupBuilder();
				SetupLinks();
				// Reset after SetupBuilder and SetupLinks have run.
				m_baseReportId = 0;

				if (Master != null)
				{
					AjaxControlToolkit.CalendarExtender ceReportRangeFromDate = Master.FindControl("ceReportRangeFromDate") as AjaxControlToolkit.CalendarExtender;
					AjaxControlToolkit.CalendarExtender ceReportRangeToDate = Master.FindControl("ceReportRangeToDate") as AjaxControlToolkit.CalendarExtender;

					if (ceReportRangeFromDate != null && ceReportRangeToDate != null)
					{
						// Both date-range calendars get identical formats from the UI culture. For
						// example, an en-US long date "dddd, MMMM d, yyyy" becomes "MMMM d, yyyy"
						// for the today label.
						ceReportRangeFromDate.Format = ceReportRangeToDate.Format = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern;
						ceReportRangeFromDate.TodaysDateFormat =
							ceReportRangeToDate.TodaysDateFormat = CultureInfo.CurrentUICulture.DateTimeFormat.LongDatePattern.Replace("dddd, ", "").Replace("dddd ", "");
						ceReportRangeFromDate.DaysModeTitleFormat = ceReportRangeToDate.DaysModeTitleFormat =
							CultureInfo.CurrentUICulture.DateTimeFormat.YearMonthPattern;

						// Sunday and Monday starts are set explicitly; any other culture's first
						// day is mapped by its matching value.
						switch (CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek)
						{
							case DayOfWeek.Sunday:
								ceReportRangeFromDate.FirstDayOfWeek =
									ceReportRangeToDate.FirstDayOfWeek = System.Web.UI.WebControls.FirstDayOfWeek.Sunday;
								break;

							case DayOfWeek.Monday:
								ceReportRangeFromDate.FirstDayOfWeek = 
									ceReportRangeToDate.FirstDayOfWeek = System.Web.UI.WebControls.FirstDayOfWeek.Monday;
								break;
								
							default:
								// Both enums number Sunday as 0 through Saturday as 6, so a
								// Saturday-first culture (6) casts to FirstDayOfWeek.Saturday (6).
								ceReportRangeFromDate.FirstDayOfWeek =
									ceReportRangeToDate.FirstDayOfWeek = (System.Web.UI.WebControls.FirstDayOfWeek)(int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
								break;
						}
					}
				}

				SetUpLocalisedStrings();

				// First-request-only setup. On postbacks the controls restore their state from
				// ViewState instead.
				if (!IsPostBack)
				{
					Panel contentPanel = GetContentPanel();
					if (contentPanel != null)
					{
						contentPanel.CssClass = "restyle_contentmain";
					}

	
					SetUpScreen();
					
					// Copying starts disabled on the first request.
					EnableCopy(false);

					if (!String.IsNullOrEmpty(Request.QueryString["i"]))
					{
						// A non-numeric "i" makes int.Parse throw. The outer catch then logs and
						// reports it, and the rest of Page_Load (pane expansion, client scripts,
						// master button wiring) is skipped for that request.
						int initialIndex = int.Parse(Request.QueryString["i"]);

						// Only an index below the item count is applied. With 3 items, i=2 selects
						// the third item and i=3 is ignored.
						if (DataListCustomReports.Items.Count > initialIndex)
						{
							DataListCustomReports.SelectedIndex = initialIndex;
						}
					}
				}

				// These two calls run on postbacks as well as the first request.
				ExpandSetPane();
				WriteClientScripts();

				if (Master != null)
				{
					// The save, cancel and generate buttons live on the master page. Their Click
					// handlers are attached again on every Load because event subscriptions do not
					// persist between requests; Load runs before postback events are raised, so
					// the click still reaches these handlers.
					Button ButtonSave = Master.FindControl("ButtonSave") as Button;
					Button ButtonCancel = Master.FindControl("ButtonCancel") as Button;
					Button ButtonGenerateOK = Master.FindControl("ButtonGenerateOK") as Button;

					// Handlers are wired only if all three buttons are found. If any one is
					// missing, none of them is wired.
					if (ButtonSave != null && ButtonCancel != null && ButtonGenerateOK != null)
					{
						ButtonSave.Click += new EventHandler(ButtonSave_Click);
						ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
						ButtonGenerateOK.Click += new EventHandler(ButtonGenerateOK_Click);
					}
				}

				// Get a instance of the supervisor
				Supervisor supervisor = WebController.GetSupervisor();

				// Verify the supervisor is valid
				if (supervisor != null)
				{
					// Get the value to determine how the reports should be displayed
					m_newWindow = supervisor.OpenReportsInNewWindow;
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		/// <summary>
		/// PreRender follows the postback event handlers, so drag-and-drop setup reflects any
		/// changes those handlers made during this request.
		/// </summary>
		protected void Page_PreRender(object sender, EventArgs e)
		{
			try
			{
				// Depending on what was supplied, initialize the drop sources
				InitializeDropSources();

				// Depending on what was supplied, initialize the drop targets
				InitializeDropTargets();
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		/// <summary>
		/// Chooses the help page from the custom panel's visibility: custom reporting help while
		/// PanelCustom is shown, historical reporting help otherwise.
		/// </summary>
		public override int HelpPageID
		{
			get
			{
				if (PanelCustom.Visible)
				{
					return (int)HelpPages.CustomReporting;
				}
			    return (int)HelpPages.HistoricalReporting;
			}
		}

		/// <summary>
		/// A static page method called from client script, with a JSON response. No page instance,
		/// controls or ViewState exist when it runs, so its only effect is the SessionState write.
		/// </summary>
		[System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
		[System.Web.Services.WebMethod(EnableSession = false)]
		public static void SetActivePane(int paneIndex, int random)
		{
			// Stores the sidebar pane index the client passes in.
			SessionState.HistoricalReportsSidebarIndex = paneIndex;
		}
	}
}
