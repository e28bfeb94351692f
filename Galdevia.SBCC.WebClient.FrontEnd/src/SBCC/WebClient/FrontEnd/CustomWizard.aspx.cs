/*
 * Holds the shared state and static services behind a multi-step report wizard page, with most of
 * its page logic elsewhere in the partial class. A static constructor reads optional app settings
 * into static fields. The static MoveWidgit script method keeps a shared table of ordered
 * field-index lists in step with client-side drag and drop. Static helpers delete temporary image
 * files and previewed report files. A FindControl override searches the wizard's nested
 * containers. ViewState-backed properties carry wizard progress and logo file names across
 * postbacks of the same page.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Linq;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using Galdevia.SBCC.WebClient.Controls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.ServiceModel;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;
using System.Web.Security;
using System.Security.Principal;
using System.Web.UI.HtmlControls;
using AjaxControlToolkit;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using CrystalDecisions.Shared;
using System.Security.Cryptography;
using TableItemStyle = System.Web.UI.WebControls.TableItemStyle;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	public partial class CustomWizard : BasePage
	{
		#region Constants

		/// <summary>
		/// Public, so other pages can start the wizard with this value; being negative, it cannot
		/// be confused with a zero-based index.
		/// </summary>
		public const int INVOKE_WIZARD_BASE_REPORT = -1;
		/// <summary>
		/// Public session-key prefix; the other SESSION_KEY_ values are prefixes in the same way
		/// and need a suffix before use as a key.
		/// </summary>
		public const string SESSION_KEY_PREVIEW = "CustomPreview_";

		private const int GRID_SUMMARY_MAX_PAGES_VISIBLE = 5;
		/// <summary>
		/// Upper limit on the number of report objects; it matches the four summary fieldsets,
		/// FieldSet_0 to FieldSet_3, declared below.
		/// </summary>
		private const int MAX_OBJECTS = 4;
		/// <summary>
		/// 4194304 bytes is 4 × 1024 × 1024, which is 4 MiB.
		/// </summary>
		private const int FILE_UPLOAD_MAX_BYTES = 4194304;
		private const int HEIGHT_DRAGDROP_WIDGET_PIXELS = 31;
		private const int VERTICAL_SCROLL_NONE = 0;
		private const int AUTO_SELECT_FIELD_INDEX_FIRST = 1;
		/// <summary>
		/// Literal compared with field names, so it must match the displayed field name exactly,
		/// including the space and capitals.
		/// </summary>
		private const string GROUPING_DATE_TIME_FIELD = "Date Time";
		/// <summary>
		/// -1 is used as the "nothing yet" value, as in the MaxObjectsCompleted getter.
		/// </summary>
		private const int INVALID_INDEX = -1;
		/// <summary>
		/// Time the background delete thread sleeps before removing files, in milliseconds.
		/// </summary>
		private const int DELETE_IMAGE_DELAY_MS = 2000;

		/// <summary>
		/// App-relative virtual path, because of the leading "~/"; it has to be mapped to a
		/// physical path before any file-system call can use it.
		/// </summary>
		private const string LOGO_IMAGES_FOLDER_NAME = "~/Supervisor/HistoricalReports/CustomLogos";

		/// <summary>
		/// ViewState keys follow; each is the name under which a persistent property stores its
		/// value for the current page instance.
		/// </summary>
		private const string SESSION_KEY_OBJECT = "CustomObject_";
		private const string SESSION_KEY_GRID_ITEMS = "CustomGridItems_";

		private const string VIEWSTATE_CURRENT_OBJECT_INDEX = "CurrentObjectIndex";
		private const string VIEWSTATE_MAX_OBJECTS_COMPLETED = "MaxObjectsCompleted";
		private const string VIEWSTATE_LOGO_IMAGE_FILE = "LogoImageFile";
		private const string VIEWSTATE_LOGO_IMAGE_UPLOADED_FILE = "LogoImageUploadedFile";
		private const string VIEWSTATE_DISABLED_STEPS = "DisabledSteps";
		private const string VIEWSTATE_HIDDEN_STEPS = "HiddenSteps";
		private const string VIEWSTATE_SORT_EXPRESSION = "SortExpression";
		private const string VIEWSTATE_SORT_DIRECTION = "SortDirection";
		private const string VIEWSTATE_PAGE_INDEX = "PageIndex";
		private const string VIEWSTATE_DELETE_INDEX = "DeleteIndex";
		private const string VIEWSTATE_GENERATE_ADD_TITLE = "GenerateAddTitle";
		private const string VIEWSTATE_GENERATE_UPDATE = "GenerateUpdate";
		private const string VIEWSTATE_UPDATE_SHAPE = "UpdateShape";
		private const string VIEWSTATE_ENABLE_INTERMEDIATE_STEPS = "EnableIntermediateSteps";

		/// <summary>
		/// Ten display names of aggregate functions, in a fixed order, so any code that indexes
		/// into this array depends on that order.
		/// </summary>
		private static readonly string[] AGGREGATE_FUNCTIONS  =
		{
			    "Sum",
				"Mean Average",
				"Maximum",
				"Minimum",
				"Count",
				"Distinct Count",
				"First",
				"Last",
				"Standard Deviation",
				"Variance"
		};
		/// <summary>
		/// A list that shows a leading '(None)' entry before these ten names has its positions
		/// shifted by one relative to this array.
		/// </summary>
		private const int AGGREGATE_FUNCTION_OFFSET = 1; // '(None)' aggregate function

		private const string WIZARD_REPORT_NAME_POSTFIX = "_Wizard";

		private const int SIDEBAR_LEFT_PADDING = 20;

		/// <summary>
		/// Shades for normal and derived fields; the derived shade #d0d0d0 has 0xd0 = 208 in each
		/// channel.
		/// </summary>
		private const string FIELD_BACKGROUND_NORMAL = "#f0f0f0";
		private const string FIELD_BACKGROUND_DERIVED = "#d0d0d0";
		/// <summary>
		/// 208 is the decimal form of 0xd0, so this integer matches each RGB channel of
		/// FIELD_BACKGROUND_DERIVED and must change with it.
		/// </summary>
		private const int FIELD_BACKGROUND_DERIVED_RGB = 208;

		private static readonly Color GRID_COLOUR_EDIT_FOREGROUND = Color.White;
		private static readonly Color GRID_COLOUR_NORMAL_FOREGROUND = Color.Black;
		private static readonly Color GRID_COLOUR_BACKGROUND = Color.White;

		private const string DEFAULT_TABLE_FOREGROUND_COLOUR = "#333333";
		private const string DEFAULT_TABLE_HEADER_BACKGROUND_COLOUR = "#336699";
		private const string DEFAULT_TABLE_BACKGROUND_COLOUR = "#ffffff";
		private const string DEFAULT_TABLE_HEADER_FOREGROUND_COLOUR = "#ffffff";

		private const string DEFAULT_CHART_LABEL_FOREGROUND_COLOUR = "#000000";
		private const string DEFAULT_TABLE_TITLE_COLOUR = "#000000";
		private const string DEFAULT_TABLE_SUB_TITLE_COLOUR = "#000000";

		/// <summary>
		/// Assigned only in the static constructor, so these three lengths are fixed for the life
		/// of the application domain.
		/// </summary>
		private static readonly int m_lengthFirstSteps;
		private static readonly int m_lengthPlaceholders;
		private static readonly int m_lengthObjectSteps;

		/// <summary>
		/// Shared by every request in the application domain; each key is the caller's key with the
		/// object index appended, and each value is an ordered list of field indexes.
		/// </summary>
		private static readonly Dictionary<String, List<Int32>> m_tableFields = new Dictionary<string, List<Int32>>();
		/// <summary>
		/// Lock object for m_tableFields; neither Dictionary nor List is thread-safe, and page
		/// methods for different users can run at the same time.
		/// </summary>
		private static readonly Object m_syncTableFieldsObj = new Object();

		/// <summary>
		/// Default folder name; the static constructor replaces it when the
		/// HistoricalReportingTemporaryFolderPath setting exists.
		/// </summary>
		private static readonly string m_temporaryReportsFolderName = "TempReports";
		/// <summary>
		/// While this is null, both DeleteWizardImages overloads return without doing anything.
		/// </summary>
		private static string m_temporaryImagesFolderPath;

		/// <summary>
		/// Lock object for m_reportsPreviewedFilePaths, which all requests share.
		/// </summary>
		private static readonly Object m_syncReportsPreviewedFilePaths = new Object();
		/// <summary>
		/// Full paths of previewed report files that DeletePreviewedReports later deletes and then
		/// forgets.
		/// </summary>
		private static readonly List<string> m_reportsPreviewedFilePaths = new List<string>();

		private const int DEFAULT_DELAY_POPUP_HELP_MS = 3000;
		private const int DEFAULT_WIDTH_POPUP_HELP = 250;
		private const int POPUP_HELP_MARGIN_VERTICAL = 15;
		private const int POPUP_HELP_MARGIN_HORIZONTAL = 5;

		/// <summary>
		/// Static lock object named for tooltips.
		/// </summary>
		private static readonly object m_syncTooltips = new object();
		/// <summary>
		/// Popup help width and delay start at the defaults and are replaced by the static
		/// constructor when their app settings are present.
		/// </summary>
		private static readonly int m_widthPopupHelpPanel = DEFAULT_WIDTH_POPUP_HELP;
		private static readonly int m_delayPopupHelpMs = DEFAULT_DELAY_POPUP_HELP_MS;

		/// <summary>
		/// Semicolon-separated pairs of the form name=number, one pair per data set name, for
		/// example "Alarms=16".
		/// </summary>
		private const string DEFAULT_SELECTED_FIELD_INDEXES = "" +
			"Agents=36;" +
			"Alarms=16;" +
			"Calls=62;" +
			"Downtimes=2;" +
			"Events=77;" +
			"Queues=31;" +
			"System=54;" +
			"Voicemail=1;" +
			"Voicemail_Calls=20";

		/// <summary>
		/// Uses the same name=number format as DEFAULT_SELECTED_FIELD_INDEXES, with entries for
		/// three data sets.
		/// </summary>
		private const string DEFAULT_SCROLL_FIELD_INDEXES = "" +
			"Calls=56;" +
			"Events=69;" +
			"Voicemail_Calls=18";

		private const int MODE_SIMPLE = 1;
		private const int MODE_ADVANCED = 3;

		/// <summary>
		/// Static dictionaries keyed by data set name and shared by all requests.
		/// </summary>
		private static readonly Dictionary<string, int> m_autoSelectIndexes = new Dictionary<string, int>();
		private static readonly Dictionary<string, int> m_verticalScrollIndexes = new Dictionary<string, int>();

		/// <summary>
		/// Per-instance pager control, so it is not shared between requests.
		/// </summary>
		private Galdevia.SBCC.WebClient.Controls.FullGridPager m_fullGridPager;

		#endregion

		#region ------------- Page Controls ----------------------

		/// <summary>
		/// Fields for the server controls declared in the page markup; each field name must match
		/// the control's ID so ASP.NET can bind the field to it.
		/// </summary>
		protected System.Web.UI.ScriptManagerProxy ScriptManagerProxy1;
		protected System.Web.UI.UpdatePanel UpdatePanel1;
		protected System.Web.UI.WebControls.Wizard WizardCtrl;
		protected System.Web.UI.WebControls.Label LabelWelcome;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox TextBoxTitle;
		protected System.Web.UI.WebControls.Label StarTitle;
		protected Galdevia.SBCC.WebClient.Controls.MandatoryFieldValidator ValidatorTitle;
		protected AjaxControlToolkit.TextBoxWatermarkExtender Water1;
		protected System.Web.UI.WebControls.Image ImageColorTitle;
		protected System.Web.UI.WebControls.Label PanelColorTitle;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorTitle;
		protected AjaxControlToolkit.PopupControlExtender PopupColorTitle;
		protected System.Web.UI.WebControls.Image ImageRuler;
		protected System.Web.UI.WebControls.Label LabelSize;
		protected System.Web.UI.WebControls.DropDownList DropDownListSize;
		protected System.Web.UI.WebControls.DropDownList DropDownListShape;
		protected System.Web.UI.WebControls.Label LabelLayout;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonLayout;
		protected System.Web.UI.WebControls.Label LabelOptional1;
		protected System.Web.UI.WebControls.Image ImagePicture;
		protected System.Web.UI.WebControls.Label LabelFileLogo;
		protected System.Web.UI.WebControls.FileUpload FileLogo;
		protected System.Web.UI.WebControls.Button ButtonPreview;
		protected System.Web.UI.WebControls.Image ImageLogo;
		protected System.Web.UI.WebControls.Label LabelImageMessage;
		protected System.Web.UI.WebControls.Label LabelOptional2;
		protected System.Web.UI.WebControls.Image ImageAlignment;
		protected System.Web.UI.WebControls.Label LabelImage;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonImage;
		protected System.Web.UI.WebControls.Image ImageLanguage;
		protected System.Web.UI.WebControls.Label LabelLanguage;
		protected System.Web.UI.WebControls.DropDownList DropDownListLanguage;
		protected System.Web.UI.WebControls.ValidationSummary Summary1;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.RadioButtonList RadioType;
		protected System.Web.UI.WebControls.Label LabelOptional4;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox TextBoxSubTitle;
		protected AjaxControlToolkit.TextBoxWatermarkExtender Water2;
		protected System.Web.UI.WebControls.Image ImageColorSubTitle;
		protected System.Web.UI.WebControls.Label PanelColorSubTitle;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorSubTitle;
		protected AjaxControlToolkit.PopupControlExtender PopupColorSubTitle;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.RadioButtonList RadioDataSet;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.Panel LeftPanel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl drop_cue_left;
		protected Galdevia.SBCC.WebClient.Controls.CustomDragDropExtender CustomDragDropExtenderLeft;
		protected System.Web.UI.WebControls.Image ImageArrow;
		protected System.Web.UI.WebControls.Panel RightPanel;
		protected System.Web.UI.HtmlControls.HtmlGenericControl drop_cue_right;
		protected Galdevia.SBCC.WebClient.Controls.CustomDragDropExtender CustomDragDropExtenderRight;
		protected System.Web.UI.WebControls.Image ImageArrow2;
		protected System.Web.UI.WebControls.Label LabelOptional5;
		protected System.Web.UI.WebControls.Label Label8;
		protected System.Web.UI.WebControls.DropDownList DropDownGroupingField;
		protected System.Web.UI.WebControls.CheckBox CheckBoxGroupExpand;
		protected System.Web.UI.WebControls.Image ImageSortOrder1;
		protected System.Web.UI.WebControls.Label LabelSortField1;
		protected System.Web.UI.WebControls.DropDownList DropDownSortField1;
		protected System.Web.UI.WebControls.DropDownList DropDownSortDirection1;
		protected System.Web.UI.WebControls.Label LabelOptional6;
		protected System.Web.UI.WebControls.Label Label9;
		protected System.Web.UI.WebControls.DropDownList DropDownFilterField;
		protected System.Web.UI.WebControls.Label LabelOptional3;
		protected System.Web.UI.WebControls.Image ImageSortOrder2;
		protected System.Web.UI.WebControls.Label LabelSortField2;
		protected System.Web.UI.WebControls.DropDownList DropDownSortField2;
		protected System.Web.UI.WebControls.DropDownList DropDownSortDirection2;
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonChartType;
		protected System.Web.UI.WebControls.Label Label11;
		protected System.Web.UI.WebControls.Label Label12;
		protected System.Web.UI.WebControls.DropDownList DropDownChartCategory;
		protected System.Web.UI.WebControls.DropDownList DropDownChartSortDirection;
		protected System.Web.UI.WebControls.Label Label13;
		protected System.Web.UI.WebControls.Label LabelOptional7;
		protected System.Web.UI.WebControls.Label Label14;
		protected System.Web.UI.WebControls.DropDownList DropDownChartField;
		protected System.Web.UI.WebControls.DropDownList DropDownChartFilterField;
		protected System.Web.UI.WebControls.Label Label15;
		protected System.Web.UI.WebControls.DropDownList DropDownChartFunction;
		protected System.Web.UI.WebControls.Label Label16;
		protected System.Web.UI.WebControls.Label Label17;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixCategory1;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixSortDirection1;
		protected System.Web.UI.WebControls.Label Label18;
		protected System.Web.UI.WebControls.Label Label19;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixCategory2;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixSortDirection2;
		protected System.Web.UI.WebControls.Label Label23;
		protected System.Web.UI.WebControls.Label LabelOptional8;
		protected System.Web.UI.WebControls.Label Label20;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixField;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixFilterField1;
		protected System.Web.UI.WebControls.Label Label21;
		protected System.Web.UI.WebControls.Label LabelOptional9;
		protected System.Web.UI.WebControls.Label Label22;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixFunction;
		protected System.Web.UI.WebControls.DropDownList DropDownMatrixFilterField2;
		protected System.Web.UI.WebControls.Label LabelGridSummaryEmpty;
		protected System.Web.UI.WebControls.GridView GridSummary;
		protected System.Web.UI.WebControls.Button ButtonInsert;
		protected System.Web.UI.WebControls.Label Label24;
		protected System.Web.UI.WebControls.DropDownList DropDownPageSize;
		protected System.Web.UI.WebControls.CheckBox CheckBoxSummaryRowCount;
		protected System.Web.UI.WebControls.Label LabelHidden;
		protected AjaxControlToolkit.ModalPopupExtender ModalPopupExtenderDelete;
		protected System.Web.UI.WebControls.Label Label26;
		protected System.Web.UI.WebControls.Label LabelDeleteItem;
		protected System.Web.UI.WebControls.Label Label29;
		protected System.Web.UI.WebControls.Button ButtonDeleteOK;
		protected System.Web.UI.WebControls.Button ButtonDeleteCancel;
		protected System.Web.UI.WebControls.Panel PanelTableStyling;
		protected System.Web.UI.WebControls.CheckBox CheckBoxCheckerboard;
		protected System.Web.UI.WebControls.CheckBox CheckBoxRowNumbers;
		protected System.Web.UI.WebControls.CheckBox CheckBoxSummaryOnly;
		protected System.Web.UI.WebControls.Label LabelTableColour1;
		protected System.Web.UI.WebControls.Image ImageColorTable1;
		protected System.Web.UI.WebControls.Label PanelColorTable1;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorTable1;
		protected AjaxControlToolkit.PopupControlExtender PopupColorTable1;
		protected System.Web.UI.WebControls.Label LabelTableColour2;
		protected System.Web.UI.WebControls.Image ImageColorTable2;
		protected System.Web.UI.WebControls.Label PanelColorTable2;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorTable2;
		protected AjaxControlToolkit.PopupControlExtender PopupColorTable2;
		protected System.Web.UI.WebControls.Label LabelTableColour3;
		protected System.Web.UI.WebControls.Image ImageColorTable3;
		protected System.Web.UI.WebControls.Label PanelColorTable3;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorTable3;
		protected AjaxControlToolkit.PopupControlExtender PopupColorTable3;
		protected System.Web.UI.WebControls.Label LabelTableColour4;
		protected System.Web.UI.WebControls.Image ImageColorTable4;
		protected System.Web.UI.WebControls.Label PanelColorTable4;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorTable4;
		protected AjaxControlToolkit.PopupControlExtender PopupColorTable4;
		protected System.Web.UI.WebControls.Panel PanelChartStyling;
		protected System.Web.UI.WebControls.CheckBox CheckBoxChart3D;
		protected System.Web.UI.WebControls.CheckBox CheckBoxShowValues;
		protected System.Web.UI.WebControls.CheckBox CheckBoxShowLegend;
		protected System.Web.UI.WebControls.Label LabelChartColour1;
		protected System.Web.UI.WebControls.Image ImageColorChart1;
		protected System.Web.UI.WebControls.Label PanelColorChart1;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorChart1;
		protected AjaxControlToolkit.PopupControlExtender PopupColorChart1;
		protected System.Web.UI.WebControls.Label LabelChartColour2;
		protected System.Web.UI.WebControls.Image ImageColorChart2;
		protected System.Web.UI.WebControls.Label PanelColorChart2;
		protected Galdevia.SBCC.WebClient.Controls.ColorPickerControl PickerColorChart2;
		protected AjaxControlToolkit.PopupControlExtender PopupColorChart2;
		protected System.Web.UI.WebControls.Label LabelChartColour;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonChartColour;
		protected System.Web.UI.WebControls.Label LabelFinish;
		protected System.Web.UI.WebControls.Label Label28;
		protected System.Web.UI.WebControls.Label LabelResultTitle;
		protected System.Web.UI.WebControls.Label Label25;
		protected System.Web.UI.WebControls.Label LabelResultSize;
		protected System.Web.UI.WebControls.Label Label27;
		protected System.Web.UI.WebControls.Label LabelResultLanguage;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSet_0;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSetLegend_0;
		protected System.Web.UI.WebControls.Label LabelObject1;
		protected System.Web.UI.WebControls.Label LabelObjectType1;
		protected System.Web.UI.WebControls.Label LabelResultType_0;
		protected System.Web.UI.WebControls.Label LabelTypeOfData1;
		protected System.Web.UI.WebControls.Label LabelResultDataSet_0;
		protected System.Web.UI.WebControls.Label LabelDataFields1;
		protected System.Web.UI.WebControls.Label LabelResultDataFields_0;
		protected System.Web.UI.WebControls.Label LabelGroupField1;
		protected System.Web.UI.WebControls.Label LabelGroupField_0;
		protected System.Web.UI.WebControls.Label LabelFilter1;
		protected System.Web.UI.WebControls.Label LabelFilter_0;
		protected System.Web.UI.WebControls.Label LabelSummaryFields1;
		protected System.Web.UI.WebControls.Label LabelSummaryFields_0;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSet_1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSetLegend_1;
		protected System.Web.UI.WebControls.Label LabelObject2;
		protected System.Web.UI.WebControls.Label LabelObjectType2;
		protected System.Web.UI.WebControls.Label LabelResultType_1;
		protected System.Web.UI.WebControls.Label LabelTypeOfData2;
		protected System.Web.UI.WebControls.Label LabelResultDataSet_1;
		protected System.Web.UI.WebControls.Label LabelDataFields2;
		protected System.Web.UI.WebControls.Label LabelResultDataFields_1;
		protected System.Web.UI.WebControls.Label LabelGroupField2;
		protected System.Web.UI.WebControls.Label LabelGroupField_1;
		protected System.Web.UI.WebControls.Label LabelFilter2;
		protected System.Web.UI.WebControls.Label LabelFilter_1;
		protected System.Web.UI.WebControls.Label LabelSummaryFields2;
		protected System.Web.UI.WebControls.Label LabelSummaryFields_1;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSet_2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSetLegend_2;
		protected System.Web.UI.WebControls.Label LabelObject3;
		protected System.Web.UI.WebControls.Label LabelObjectType3;
		protected System.Web.UI.WebControls.Label LabelResultType_2;
		protected System.Web.UI.WebControls.Label LabelTypeOfData3;
		protected System.Web.UI.WebControls.Label LabelResultDataSet_2;
		protected System.Web.UI.WebControls.Label LabelDataFields3;
		protected System.Web.UI.WebControls.Label LabelResultDataFields_2;
		protected System.Web.UI.WebControls.Label LabelGroupField3;
		protected System.Web.UI.WebControls.Label LabelGroupField_2;
		protected System.Web.UI.WebControls.Label LabelFilter3;
		protected System.Web.UI.WebControls.Label LabelFilter_2;
		protected System.Web.UI.WebControls.Label LabelSummaryFields3;
		protected System.Web.UI.WebControls.Label LabelSummaryFields_2;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSet_3;
		protected System.Web.UI.HtmlControls.HtmlGenericControl FieldSetLegend_3;
		protected System.Web.UI.WebControls.Label LabelObject4;
		protected System.Web.UI.WebControls.Label LabelObjectType4;
		protected System.Web.UI.WebControls.Label LabelResultType_3;
		protected System.Web.UI.WebControls.Label LabelTypeOfData4;
		protected System.Web.UI.WebControls.Label LabelResultDataSet_3;
		protected System.Web.UI.WebControls.Label LabelDataFields4;
		protected System.Web.UI.WebControls.Label LabelResultDataFields_3;
		protected System.Web.UI.WebControls.Label LabelGroupField4;
		protected System.Web.UI.WebControls.Label LabelGroupField_3;
		protected System.Web.UI.WebControls.Label LabelFilter4;
		protected System.Web.UI.WebControls.Label LabelFilter_3;
		protected System.Web.UI.WebControls.Label LabelSummaryFields4;
		protected System.Web.UI.WebControls.Label LabelSummaryFields_3;
		protected System.Web.UI.WebControls.TextBox TextBoxMoveKey;
		protected AjaxControlToolkit.UpdatePanelAnimationExtender upae;

		#endregion

		#region ------------- Page Life Cycle ----------------------

		/// <summary>
		/// The Load and PreRender handlers are attached here in code rather than by automatic event
		/// wiring; PreInit runs before both of those events, so the handlers are in place in time.
		/// </summary>
		protected override void OnPreInit(EventArgs e)
		{
			base.OnPreInit(e);
			// The handlers are added on each request because a new page instance is created for
			// every request.
			this.Load += new System.EventHandler(this.Page_Load);
			this.PreRender += new System.EventHandler(this.Page_PreRender);
		}

		/// <summary>
		/// Runs once per application domain, before the class is first used; it is the only place
		/// the static readonly fields below are assigned.
		/// </summary>
		static CustomWizard()
		{

			// Every exception is caught, logged and reported, so a bad setting does not make the
			// type fail to initialise.
			try
			{
				// The setting is optional; when the key is absent, the default "TempReports"
				// stays.
				if (ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"] != null)
				{
					m_temporaryReportsFolderName = ConfigurationManager.AppSettings["HistoricalReportingTemporaryFolderPath"];
				}

                // int.Parse throws on a non-numeric value such as "250px"; the catch below handles
                // that.
                if (ConfigurationManager.AppSettings["WizardPopupHelpPanelWidthPixels"] != null)
                {
                    m_widthPopupHelpPanel = int.Parse(ConfigurationManager.AppSettings["WizardPopupHelpPanelWidthPixels"]);
                }

                if (ConfigurationManager.AppSettings["WizardPopupHelpPanelDelayMs"] != null)
                {
                    m_delayPopupHelpMs = int.Parse(ConfigurationManager.AppSettings["WizardPopupHelpPanelDelayMs"]);
                }

				// Step counts come from the number of enum members, so adding a member to
				// FirstSteps or ObjectSteps changes these lengths.
				m_lengthFirstSteps = Enum.GetValues(typeof(FirstSteps)).Length;
				m_lengthPlaceholders = 3;
				m_lengthObjectSteps = Enum.GetValues(typeof(ObjectSteps)).Length;

			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
		}

		/// <summary>
		/// Exposed as a page method for client script; it returns nothing, so the client is never
		/// told whether the move succeeded.
		/// </summary>
		[WebMethod, ScriptMethod]
		public static void MoveWidgit(
			string key, int objectIndex,
			string containerId, string itemId, int position, int panelIndex,
			long random)
		{
			int start;
			int itemIndex;

			try
			{
				// The lock covers both the lookup and the list changes, so two concurrent moves on
				// the same key cannot interleave.
				lock (m_syncTableFieldsObj)
				{
					if (m_tableFields.ContainsKey(key + objectIndex))
					{
						// The field index is the text after the last underscore; for "field_12",
						// LastIndexOf gives 5 and Substring(6) gives "12", which parses to 12.
						start = itemId.LastIndexOf("_");
						if (-1 == start)
						{
							throw new ApplicationException("Invalid item id supplied to drag and drop web method");
						}

						// A suffix that is not a number throws FormatException; the outer catch
						// logs it.
						itemIndex = int.Parse(itemId.Substring(start + 1));

						// source
						if (0 == panelIndex)
						{
							// Panel 0 removes the index from the list. Panel 1 inserts it at the
							// given position. Any other panelIndex leaves the list unchanged.
							if (m_tableFields[key + objectIndex].Contains(itemIndex))
							{
								m_tableFields[key + objectIndex].Remove(itemIndex);
							}
						}
						// target
						else if (1 == panelIndex)
						{

							// An index already in the list is a reorder, so it is removed first
							// and the insert position counts on the shortened list. For example,
							// [3,7,9] with 3 moved to position 2 becomes [7,9] and then [7,9,3].
							if (m_tableFields[key + objectIndex].Contains(itemIndex))
							{
								m_tableFields[key + objectIndex].Remove(itemIndex);
								// List.Insert throws ArgumentOutOfRangeException when position is
								// below 0 or above Count; like the other failures here, it is only
								// logged.
								m_tableFields[key + objectIndex].Insert(position, itemIndex);
							}
							else
							{
								m_tableFields[key + objectIndex].Insert(position, itemIndex);
							}
						}
					}
					else
					{
						throw new ApplicationException("Invalid key supplied to drag and drop web method");
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown, so the web method always completes
				// normally from the client's view.
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			}
		}

		/// <summary>
		/// Deletes the files in the temporary images folder whose names begin with sessionName. The
		/// async form waits DELETE_IMAGE_DELAY_MS on a background thread first; the other form
		/// deletes at once on the calling thread.
		/// </summary>
		public static void DeleteWizardImages(string sessionName, bool async)
		{
			// One delegate serves both modes; the parameter is the delay in milliseconds, unboxed
			// by the cast.
			var deleteMethod = new ParameterizedThreadStart((param) =>
			{
				try
				{
					// The synchronous path passes 0, and Thread.Sleep(0) only yields the rest of
					// the time slice.
					if (param != null)
					{
						Thread.Sleep((int)param);
					}

					// The folder path is read when the delegate runs, so on the async path it is
					// read after the delay.
					foreach (var imageFile in Directory.EnumerateFiles(m_temporaryImagesFolderPath))
					{
						var filename = Path.GetFileName(imageFile);
						// A plain prefix test: a sessionName of "abc" matches both "abc_1.png" and
						// "abcd.png".
						if (filename != null && filename.StartsWith(sessionName))
						{
							// A failure on one file, such as a file still locked, is ignored so
							// the remaining files are still tried.
							try
							{
								File.Delete(imageFile);
							}
							catch (Exception)
							{
							}
						}
					}
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				}
			});

			// This check runs before any thread starts, so a null path costs no thread.
			if (m_temporaryImagesFolderPath != null)
			{
				if (async)
				{
					// A background thread does not keep the process alive, so a pending delete can
					// be lost when the process shuts down.
					new Thread(deleteMethod) { Name = "DeleteWizardImagesThread", IsBackground = true }.Start(DELETE_IMAGE_DELAY_MS);
				}
				else
				{
					// Runs on the calling thread and returns only after the deletes have been
					// tried.
					deleteMethod(0);
				}
			}
		}

		/// <summary>
		/// Like the overload above, but it deletes every file in the temporary images folder,
		/// whatever its name.
		/// </summary>
		public static void DeleteWizardImages(bool async)
		{
			var deleteMethod = new ParameterizedThreadStart((param) =>
			{
				try
				{
					if (param != null)
					{
						Thread.Sleep((int)param);
					}

					// Only files directly in the folder are listed; subfolders and their contents
					// are not touched.
					foreach (var imageFile in Directory.EnumerateFiles(m_temporaryImagesFolderPath))
					{
						// Errors on single files are ignored so the rest of the folder is still
						// tried.
						try
						{
							File.Delete(imageFile);
						}
						catch (Exception)
						{
						}
					}

				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				}
			});

			if (m_temporaryImagesFolderPath != null)
			{
				if (async)
				{
					new Thread(deleteMethod) { Name = "DeleteWizardImagesFolderThread", IsBackground = true }.Start(DELETE_IMAGE_DELAY_MS);
				}
				else
				{
					deleteMethod(0);
				}
			}
		}

		/// <summary>
		/// Deletes each recorded preview file that still exists, then empties the list.
		/// </summary>
		public static void DeletePreviewedReports()
		{
			try
			{
				// The lock is held for the whole loop and the Clear, so paths added by other
				// requests wait and are not lost part-way through.
				lock (m_syncReportsPreviewedFilePaths)
				{
					foreach (var path in m_reportsPreviewedFilePaths)
					{
						if (!String.IsNullOrEmpty(path) && File.Exists(path))
						{
							try
							{
								File.Delete(path);
							}
							catch (Exception)
							{ }
						}
					}
					// The list is cleared even when some deletes failed, so those files are not
					// tried again by this method.
					m_reportsPreviewedFilePaths.Clear();
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			}
		}

		/// <summary>
		/// Controls inside the wizard steps, the two drag-and-drop panels and the wizard's
		/// navigation templates sit in their own naming containers, which the base lookup with a
		/// plain ID does not search.
		/// </summary>
		public override Control FindControl(string id)
		{
			try
			{
				// The search order is page, wizard, left panel, right panel, then the start, step
				// and finish navigation templates; the first control found is returned.
				Control tmp = base.FindControl(id);

				if (tmp == null)
				{
					tmp = WizardCtrl.FindControl(id);
				}

				if (tmp == null)
				{
					tmp = LeftPanel.FindControl(id);
				}

				if (tmp == null)
				{
					tmp = RightPanel.FindControl(id);
				}

				if (tmp == null)
				{
					// If a navigation template container is not found, calling FindControl on null
					// throws, and the catch below returns null.
					tmp = WizardCtrl.FindControl("StartNavigationTemplateContainerID").FindControl(id);
				}

				if (tmp == null)
				{
					tmp = WizardCtrl.FindControl("StepNavigationTemplateContainerID").FindControl(id);
				}

				if (tmp == null)
				{
					tmp = WizardCtrl.FindControl("FinishNavigationTemplateContainerID").FindControl(id);
				}

				// Null when no container holds a control with this ID.
				return tmp;
			}
			catch (Exception ex)
			{
				// Every failure during the search is logged and reported to the caller as "not
				// found".
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				return null;
			}
		}

		#endregion

		#region ------------- Wizard Persistant Properties ----------------------

		/// <summary>
		/// Zero-based index of the report object being edited; it is 0 until first set, and it
		/// persists across postbacks through ViewState.
		/// </summary>
		internal int CurrentObjectIndex
		{
			get
			{
				if (ViewState[VIEWSTATE_CURRENT_OBJECT_INDEX] != null)
				{
					return (int)ViewState[VIEWSTATE_CURRENT_OBJECT_INDEX];
				}
				return 0;
			}
			set
			{
				ViewState[VIEWSTATE_CURRENT_OBJECT_INDEX] = value;
			}
		}

		/// <summary>
		/// Returns INVALID_INDEX (-1) until a value has been stored, which keeps "not set" apart
		/// from a stored 0.
		/// </summary>
		internal int MaxObjectsCompleted
		{
			get
			{
				if (ViewState[VIEWSTATE_MAX_OBJECTS_COMPLETED] != null)
				{
					return (int)ViewState[VIEWSTATE_MAX_OBJECTS_COMPLETED];
				}
				// -1 stays below any real index, so comparisons such as index <=
				// MaxObjectsCompleted are false before anything is stored.
				return INVALID_INDEX;
			}
			set
			{
				ViewState[VIEWSTATE_MAX_OBJECTS_COMPLETED] = value;
			}
		}

		/// <summary>
		/// Null until set; the value is kept in ViewState and travels with the page between
		/// postbacks.
		/// </summary>
		internal string LogoImageFile
		{
			get
			{
				if (ViewState[VIEWSTATE_LOGO_IMAGE_FILE] != null)
				{
					return (string)ViewState[VIEWSTATE_LOGO_IMAGE_FILE];
				}
				return null;
			}
			set
			{
				ViewState[VIEWSTATE_LOGO_IMAGE_FILE] = value;
			}
		}

		internal string LogoImageUploadedFile
		{
			get
			{
				if (ViewState[VIEWSTATE_LOGO_IMAGE_UPLOADED_FILE] != null)
				{
					return (string)ViewState[VIEWSTATE_LOGO_IMAGE_UPLOADED_FILE];
				}
				return null;
			}
			set
			{
				ViewState[VIEWSTATE_LOGO_IMAGE_UPLOADED_FILE] = value;
			}
		}

		/// <summary>
		/// Per-instance fields, reset to their defaults for each request.
		/// </summary>
		private CheckBox m_CheckBoxSimpleMode = null;
		/// <summary>
		/// Nullable, so it has three states: null when no value has been set, plus true and false.
		/// </summary>
		private bool? m_setAdvancedModeBox;

		#endregion
	}
}
