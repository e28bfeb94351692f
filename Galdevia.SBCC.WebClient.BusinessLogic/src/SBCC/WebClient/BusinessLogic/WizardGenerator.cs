using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// The custom report wizard's report writer. Generate lays the wizard's objects (WizardResult) out
  /// on a report definition (a copy of a base template, or an existing custom report) through the
  /// custom reporting ReportGenerator, and stores the wizard's choices in the report's custom
  /// properties, so that Recover can give them back when the report is opened in the wizard again.
  /// The data sets the wizard offers, with their fields, derived fields and filters, are defined
  /// here.
  /// </summary>
  public static class WizardGenerator
  {
    /// <summary>
    /// The wizard step the generation starts from: the simple wizard (Step1) or the wizard with its
    /// intermediate steps (Step3). The numbers are the levels of LevelSwitch.
    /// </summary>
    public enum TableWizardStep
    {
      Step1 = 1,
      Step3 = 3
    }

    /// <summary>
    /// The level stored with a generated report: FirstLevelOnly for the simple wizard, AllLevels
    /// when the intermediate steps (grouping, sorting, summaries) were used.
    /// </summary>
    public enum LevelSwitch
    {
      FirstLevelOnly = 1,
      AllLevels = 3
    }

    #region Data sets

    private const string RDL_NAMESPACE = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";
    private static readonly XNamespace m_rdl = XNamespace.Get(RDL_NAMESPACE);

    /// <summary>
    /// The data source that the base templates define; each data set's query names it.
    /// </summary>
    private const string DATA_SOURCE_NAME = "CCR";

    /// <summary>
    /// The fields of each data set, by the name the wizard shows: the column of the data the
    /// custom reporting service binds to the data set (agents: the statistics the service assigns
    /// to its agent rows).
    /// </summary>
    public static readonly Dictionary<string, List<ReportGenerator.DataFieldValue>> DataSetFieldValues = new Dictionary<string, List<ReportGenerator.DataFieldValue>>
    {
      { "Agents", new List<ReportGenerator.DataFieldValue>
        {
          new ReportGenerator.DataFieldValue("Agent Name", "s12", null),
          new ReportGenerator.DataFieldValue("Calls Total", "c11", null),
          new ReportGenerator.DataFieldValue("Calls Customer", "c12", null),
          new ReportGenerator.DataFieldValue("Calls Presented", "c13", null),
          new ReportGenerator.DataFieldValue("Calls Answered", "c14", null),
          new ReportGenerator.DataFieldValue("Calls Lost", "c15", null),
          new ReportGenerator.DataFieldValue("Calls Refused", "c16", null),
          new ReportGenerator.DataFieldValue("Calls Routed To Voicemail", "c17", null),
          new ReportGenerator.DataFieldValue("Calls Overflow Answered", "c18", null),
          new ReportGenerator.DataFieldValue("Calls Overflow Lost", "c19", null),
          new ReportGenerator.DataFieldValue("Calls Routed To Other", "c96", null),
          new ReportGenerator.DataFieldValue("Calls Transferred", "c97", null),
          new ReportGenerator.DataFieldValue("Calls Within Answer Threshold", "c63", null),
          new ReportGenerator.DataFieldValue("Calls Answered By Queue", "c80", null),
          new ReportGenerator.DataFieldValue("Average Answer Time Seconds", "c82", null)
        }
      }
    };

    /// <summary>
    /// Fields computed from the data set's fields, listed after them in the wizard.
    /// </summary>
    public static readonly Dictionary<string, List<ReportGenerator.FieldValue>> DerivedFields = new Dictionary<string, List<ReportGenerator.FieldValue>>
    {
      { "Agents", new List<ReportGenerator.FieldValue>
        {
          new ReportGenerator.FieldValue("Calls Not Answered", "=CDbl(Fields!Calls_Presented.Value) - CDbl(Fields!Calls_Answered.Value)")
        }
      }
    };

    /// <summary>
    /// The filters a table can have: a row is shown when the expression gives 1.
    /// </summary>
    public static readonly Dictionary<string, List<ReportGenerator.FieldValue>> FilterFields = new Dictionary<string, List<ReportGenerator.FieldValue>>
    {
      { "Agents", new List<ReportGenerator.FieldValue>
        {
          new ReportGenerator.FieldValue("Agents Presented Calls", "=IIF(CDbl(Fields!Calls_Presented.Value) > 0, 1, 0)")
        }
      }
    };

    /// <summary>
    /// The query of each data set, for a report that does not hold the data set yet.
    /// </summary>
    private static Dictionary<string, XElement> GetDataSetQueries()
    {
      return DataSetFieldValues.Keys.ToDictionary(dataSet => dataSet, dataSet =>
        new XElement(m_rdl + "Query",
          new XElement(m_rdl + "DataSourceName", DATA_SOURCE_NAME),
          new XElement(m_rdl + "CommandText", dataSet)));
    }

    #endregion

    #region Layout constants

    private const string PROPERTY_VERSION = "WizardVersion";
    private const string PROPERTY_RESULT = "WizardResult";
    private const string PROPERTY_LEVEL = "WizardLevel";
    private const string PROPERTY_ADD_TITLE = "WizardAddTitle";
    private const string PROPERTY_OBJECT_COUNT = "WizardObjectCount";
    private const string PROPERTY_TOP = "WizardTop";

    /// <summary>
    /// The version ReportParser reads as WizardVersion; its presence marks the report as wizard
    /// created.
    /// </summary>
    private const string WIZARD_VERSION = "10";

    private const string NAME_TITLE = "Title";
    private const string NAME_LOGO = "Logo";
    private const string NAME_OBJECT = "Object_";
    private const string NAME_SUB_TITLE = "SubTitle_";

    private const double PAGE_MARGINS_INCHES = 1.0;
    private const double HEADER_HEIGHT_INCHES = 0.75;
    private const double LOGO_WIDTH_INCHES = 1.5;
    private const double TITLE_POINT_SIZE = 16;
    private const double SUB_TITLE_HEIGHT_INCHES = 0.3;
    private const double SUB_TITLE_POINT_SIZE = 11;
    private const double SPACING_INCHES = 0.25;

    #endregion

    /// <summary>
    /// Generates the report at the given wizard step (see Generate with a level).
    /// </summary>
    public static void Generate(WizardResult result, string filePath, TableWizardStep step, bool advanced, bool update = false, bool isWizardCreated = false, bool addTitle = true)
    {
      Generate(result, filePath, (int)step, advanced, update, isWizardCreated, addTitle);
    }

    /// <summary>
    /// Writes the wizard's objects into the report definition at filePath. A new report (update
    /// false) is a copy of a base template: the page gets the wizard's size and shape, the title and
    /// logo, then the objects. With update set the file is an existing report: one the wizard
    /// created has its earlier wizard objects replaced; any other keeps its page and content, and
    /// the objects are added below it. The wizard's choices are stored in the report, so the
    /// report counts as wizard created afterwards. level (a LevelSwitch) is stored for Recover;
    /// advanced goes with it, the intermediate steps' choices being in the result already.
    /// </summary>
    public static void Generate(WizardResult result, string filePath, int level, bool advanced, bool update, bool isWizardCreated, bool addTitle)
    {
      if (result == null || result.Items == null || result.Items.Count == 0)
        throw new ApplicationException("At least one object is required to generate a wizard report");

      using (ReportGenerator generator = new ReportGenerator(filePath, DataSetFieldValues, DerivedFields, FilterFields, GetDataSetQueries()))
      {
        bool ownsPage = !update || isWizardCreated;
        double top;

        if (update && isWizardCreated)
        {
          RemoveWizardObjects(generator);
          top = double.Parse(generator.GetCustomProperty(PROPERTY_TOP), CultureInfo.InvariantCulture);
        }
        else if (update)
          top = ReportGenerator.GetSizeInches(generator.BodyHeight);
        else
          top = HEADER_HEIGHT_INCHES;

        double width;
        if (ownsPage)
        {
          double pageWidth, pageHeight;
          GetPageSize(result.Size, result.Shape, out pageWidth, out pageHeight);
          generator.SetPrintPageSize(pageWidth, pageHeight);
          width = pageWidth - PAGE_MARGINS_INCHES;
          generator.ReportSectionWidth = FormatInches(width);
          AddHeader(generator, result, width, addTitle);
        }
        else
          width = ReportGenerator.GetSizeInches(generator.ReportSectionWidth);

        double bottom = AddObjects(generator, result, width, top);
        generator.BodyHeight = FormatInches(bottom);

        // A report made from a template keeps only the data sets its objects use.
        if (!update)
          generator.RetainOnlyDataSets(result.Items.Select(item => item.Dataset).Distinct().ToList());

        string logoPath = result.LogoImageUploadedFileName;
        try
        {
          // the uploaded copy's path is the server's own: the report keeps the image itself
          result.LogoImageUploadedFileName = null;
          generator.SetCustomProperty(PROPERTY_RESULT, Serialize(result));
        }
        finally
        {
          result.LogoImageUploadedFileName = logoPath;
        }
        generator.SetCustomProperty(PROPERTY_LEVEL, level.ToString(CultureInfo.InvariantCulture));
        generator.SetCustomProperty(PROPERTY_ADD_TITLE, (ownsPage && addTitle).ToString());
        generator.SetCustomProperty(PROPERTY_OBJECT_COUNT, result.Items.Count.ToString(CultureInfo.InvariantCulture));
        generator.SetCustomProperty(PROPERTY_TOP, top.ToString(CultureInfo.InvariantCulture));
        generator.SetCustomProperty(PROPERTY_VERSION, WIZARD_VERSION);
      }
    }

    /// <summary>
    /// Reads back the wizard's choices stored in a wizard-created report. The logo, if any, is
    /// written to imagesFolder under the session's name (as an upload is), and the result points at
    /// that copy. level is the LevelSwitch the report was generated with; addTitle tells whether
    /// the wizard wrote the report's title.
    /// </summary>
    public static WizardResult Recover(string filePath, string imagesFolder, string sessionId, out int level, out bool addTitle)
    {
      XElement root;
      using (XmlReader reader = XmlReader.Create(filePath, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
      {
        root = XElement.Load(reader);
      }

      WizardResult result;
      using (StringReader reader = new StringReader(ReportGenerator.GetCustomProperty(root, PROPERTY_RESULT)))
      {
        result = (WizardResult)new XmlSerializer(typeof(WizardResult)).Deserialize(reader);
      }
      level = int.Parse(ReportGenerator.GetCustomProperty(root, PROPERTY_LEVEL), CultureInfo.InvariantCulture);
      addTitle = bool.Parse(ReportGenerator.GetCustomProperty(root, PROPERTY_ADD_TITLE));

      result.LogoImageUploadedFileName = null;
      if (!String.IsNullOrEmpty(result.LogoImageFileName))
      {
        XElement imageElt = root.Elements(m_rdl + "EmbeddedImages").Elements(m_rdl + "EmbeddedImage")
          .SingleOrDefault(x => (string)x.Attribute("Name") == NAME_LOGO);
        if (imageElt == null)
          throw new ApplicationException("Unable to find the wizard logo image in the report");

        Directory.CreateDirectory(imagesFolder);
        string imagePath = Path.Combine(imagesFolder, sessionId + Path.GetExtension(result.LogoImageFileName));
        File.WriteAllBytes(imagePath, Convert.FromBase64String(imageElt.Element(m_rdl + "ImageData").Value));
        result.LogoImageFileName = Path.GetFileName(imagePath);
        result.LogoImageUploadedFileName = imagePath;
      }
      return result;
    }

    /// <summary>
    /// The report chart series type and subtype for a wizard chart type (a WizardChartType name),
    /// whether its series show markers and whether it is a shape (pie-like) chart, the only kind
    /// with a legend of its own.
    /// </summary>
    public static void GetChartTypes(string chartType, out string seriesType, out string seriesSubtype, out bool markers, out bool shape)
    {
      WizardResultItem.WizardChartType type = (WizardResultItem.WizardChartType)Enum.Parse(typeof(WizardResultItem.WizardChartType), chartType);
      markers = false;
      shape = false;
      switch (type)
      {
        case WizardResultItem.WizardChartType.VerticalBar: seriesType = "Column"; seriesSubtype = "Plain"; break;
        case WizardResultItem.WizardChartType.HorizontalBar: seriesType = "Bar"; seriesSubtype = "Plain"; break;
        case WizardResultItem.WizardChartType.Line: seriesType = "Line"; seriesSubtype = "Plain"; break;
        case WizardResultItem.WizardChartType.Area: seriesType = "Area"; seriesSubtype = "Plain"; break;
        case WizardResultItem.WizardChartType.SmoothLine: seriesType = "Line"; seriesSubtype = "Smooth"; break;
        case WizardResultItem.WizardChartType.SmoothArea: seriesType = "Area"; seriesSubtype = "Smooth"; break;
        case WizardResultItem.WizardChartType.LineMarkers: seriesType = "Line"; seriesSubtype = "Plain"; markers = true; break;
        case WizardResultItem.WizardChartType.AreaMarkers: seriesType = "Area"; seriesSubtype = "Plain"; markers = true; break;
        case WizardResultItem.WizardChartType.SmoothLineMarkers: seriesType = "Line"; seriesSubtype = "Smooth"; markers = true; break;
        case WizardResultItem.WizardChartType.SmoothAreaMarkers: seriesType = "Area"; seriesSubtype = "Smooth"; markers = true; break;
        default:
          // Pie, ExplodedPie, Doughnut, ExplodedDoughnut, Funnel and Pyramid are shape charts of
          // the same subtype name.
          seriesType = "Shape";
          seriesSubtype = type.ToString();
          shape = true;
          break;
      }
    }

    #region Private methods

    private static void GetPageSize(WizardResult.WizardSize size, WizardResult.WizardShape shape, out double width, out double height)
    {
      switch (size)
      {
        case WizardResult.WizardSize.Letter: width = 8.5; height = 11; break;
        case WizardResult.WizardSize.Legal: width = 8.5; height = 14; break;
        default: width = 8.27; height = 11.69; break;
      }
      if (shape == WizardResult.WizardShape.Landscape)
      {
        double portraitWidth = width;
        width = height;
        height = portraitWidth;
      }
    }

    /// <summary>
    /// The title across the top of the body, beside the logo when there is one.
    /// </summary>
    private static void AddHeader(ReportGenerator generator, WizardResult result, double width, bool addTitle)
    {
      double titleLeft = 0;
      double titleWidth = width;
      // the logo is the uploaded copy of the image named LogoImageFileName
      if (!String.IsNullOrEmpty(result.LogoImageFileName))
      {
        generator.SetEmbeddedImage(result.LogoImageUploadedFileName, NAME_LOGO);
        double logoLeft = result.LogoImagePosition == WizardResult.WizardImagePosition.Left ? 0 : width - LOGO_WIDTH_INCHES;
        generator.AddImageBox(NAME_LOGO, NAME_LOGO, 0, logoLeft, HEADER_HEIGHT_INCHES - SPACING_INCHES, LOGO_WIDTH_INCHES);
        titleWidth -= LOGO_WIDTH_INCHES;
        if (result.LogoImagePosition == WizardResult.WizardImagePosition.Left)
          titleLeft = LOGO_WIDTH_INCHES;
      }
      if (addTitle && !String.IsNullOrEmpty(result.Title))
        generator.AddTextBox(NAME_TITLE, result.Title, result.TitleColour ?? "#000000", TITLE_POINT_SIZE, "Center", 0, titleLeft, HEADER_HEIGHT_INCHES - SPACING_INCHES, titleWidth);
    }

    /// <summary>
    /// Lays the objects out from top: one a row, or two a row for the horizontal and four-object
    /// layouts. Returns the bottom of the last row.
    /// </summary>
    private static double AddObjects(ReportGenerator generator, WizardResult result, double width, double top)
    {
      int columns = (result.Layout == WizardResult.WizardLayout.Two_Items_Horizontal || result.Layout == WizardResult.WizardLayout.Four_Items) ? 2 : 1;
      double columnWidth = width / columns;
      double rowTop = top;
      double rowBottom = top;

      for (int index = 0; index < result.Items.Count; index++)
      {
        if (index > 0 && index % columns == 0)
          rowTop = rowBottom + SPACING_INCHES;

        WizardResultItem item = result.Items[index];
        if (item.Type != WizardResultItem.WizardType.Table)
          throw new ApplicationException("The wizard generates table objects only: " + item.Type);

        double left = (index % columns) * columnWidth;
        double objectWidth = columns > 1 ? columnWidth - SPACING_INCHES : columnWidth;
        double objectTop = rowTop;
        if (!String.IsNullOrEmpty(item.SubTitle))
        {
          generator.AddTextBox(NAME_SUB_TITLE + index, item.SubTitle, item.SubTitleColour ?? "#000000", SUB_TITLE_POINT_SIZE, "Left", objectTop, left, SUB_TITLE_HEIGHT_INCHES, objectWidth);
          objectTop += SUB_TITLE_HEIGHT_INCHES;
        }

        double height = AddTable(generator, NAME_OBJECT + index, item, objectTop, left, objectWidth);
        rowBottom = Math.Max(rowBottom, objectTop + height);
      }
      return rowBottom;
    }

    private static double AddTable(ReportGenerator generator, string name, WizardResultItem item, double top, double left, double width)
    {
      List<string> captions = new List<string>();
      List<string> fields = new List<string>();
      List<string> functions = new List<string>();
      List<bool> groups = new List<bool>();
      List<bool> tables = new List<bool>();
      foreach (WizardResultItem.WizardSummaryField summary in item.TableSummaryFields ?? new List<WizardResultItem.WizardSummaryField>())
      {
        captions.Add(summary.CaptionText ?? summary.Field);
        fields.Add(summary.Field);
        functions.Add(summary.Function.ToString());
        groups.Add(summary.Location != WizardResultItem.WizardSummaryField.WizardSummaryLocation.Report);
        tables.Add(summary.Location != WizardResultItem.WizardSummaryField.WizardSummaryLocation.Group);
      }

      double height;
      generator.AddTable(name, width, top, left, item.Dataset, new List<string>(item.TableFields ?? new List<string>()),
        item.TableFilterField ?? ReportGenerator.NO_FILTER,
        item.TableGroupingField ?? ReportGenerator.NO_GROUPING, 0, item.TableGroupingExpand, false, item.TableSummaryOnly,
        item.TableSortField1 ?? ReportGenerator.DEFAULT_SORT, item.TableSortField2 ?? ReportGenerator.NO_SORT, item.TableSortDirection1, item.TableSortDirection2,
        captions, fields, functions, groups, tables,
        item.TableRowCount, item.TableSummaryRowCount, 0, "#", "Rows",
        true, item.TableBackgroundColour ?? "#ffffff", item.TableForegroundColour ?? "#000000",
        item.TableHeaderBackgroundColour ?? "#336699", item.TableHeaderForegroundColour ?? "#ffffff", item.TableCheckerboard,
        String.IsNullOrEmpty(item.SubTitle) ? item.Dataset : item.SubTitle, "No data", out height);
      return height;
    }

    /// <summary>
    /// Removes what an earlier generation added: the title, the logo and its objects.
    /// </summary>
    private static void RemoveWizardObjects(ReportGenerator generator)
    {
      generator.RemoveTextBox(NAME_TITLE);
      generator.RemoveImageBox(NAME_LOGO);
      int count = int.Parse(generator.GetCustomProperty(PROPERTY_OBJECT_COUNT), CultureInfo.InvariantCulture);
      for (int index = 0; index < count; index++)
      {
        generator.RemoveTextBox(NAME_SUB_TITLE + index);
        generator.RemoveTable(NAME_OBJECT + index);
      }
    }

    private static string Serialize(WizardResult result)
    {
      using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
      {
        new XmlSerializer(typeof(WizardResult)).Serialize(writer, result);
        return writer.ToString();
      }
    }

    private static string FormatInches(double inches)
    {
      return inches.ToString("0.00", CultureInfo.InvariantCulture) + "in";
    }

    #endregion
  }
}
