/*
 * Describes one report item chosen in the wizard. Its Type picks table, chart or matrix, and the
 * fields are grouped by which of these they serve, with sort directions taken from the Web Forms
 * SortDirection enum. Everything is a public field, and the class has a parameterless constructor,
 * so XmlSerializer can rebuild it; lists stay null until assigned.
 */
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Xml.Serialization;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  [XmlRoot(Namespace = "http://Galdevia.SBCC.WebClient.CustomReporting.Wizard")]
  [XmlType(Namespace = "http://Galdevia.SBCC.WebClient.CustomReporting.Wizard")]
  public class WizardResultItem
  {
    public enum WizardType
    {
      Table, Chart, Matrix,
      /// <summary>
      /// PivotTable is only another name for Matrix; both hold the same value.
      /// </summary>
      PivotTable = Matrix
    }
    public WizardType Type;

    public string Dataset;

    public class WizardSummaryField
    {
      public string CaptionText;
      public string Field;

      public WizardAggregateFunction Function;

      /// <summary>
      /// Group summaries sit beside each group, report summaries below the table. The pages name
      /// the two places (and their third choice, both) in their own words.
      /// </summary>
      public enum WizardSummaryLocation
      {
        /// <summary>
        /// With these aliases, Right, Header and AboveTable equal Group, Bottom, Footer and
        /// BelowTable equal Report, and Hidden equals Both. Code therefore cannot tell Hidden apart
        /// from Both.
        /// </summary>
        Group, Report, Both,
        Right = Group, Header = Group, AboveTable = Group,
        Bottom = Report, Footer = Report, BelowTable = Report,
        Hidden = Both
      }
      public WizardSummaryLocation Location;

      public WizardSummaryField()
      {
      }
    }

    #region Table specific parameters

    public List<string> TableFields;

    public string TableGroupingField;

    public bool TableGroupingExpand;

    public string TableFilterField;

    /// <summary>
    /// Two sort keys, each paired by number with its own direction below.
    /// </summary>
    public string TableSortField1;
    public string TableSortField2;

    public SortDirection TableSortDirection1;
    public SortDirection TableSortDirection2;

    public bool TableCheckerboard;

    public bool TableRowCount;

    public bool TableSummaryOnly;

    public List<WizardSummaryField> TableSummaryFields;

    public bool TableSummaryRowCount;

    public string TableBackgroundColour;
    public string TableForegroundColour;

    public string TableHeaderBackgroundColour;
    public string TableHeaderForegroundColour;

    #endregion

    #region Chart specific parameters

    public enum WizardChartType 
    {
      /// <summary>
      /// The numbers are fixed and not in declaration order; ExplodedPie is 11 although it is
      /// listed fourth. Code that casts stored integers to this type depends on them, so each
      /// number must stay with its name.
      /// </summary>
      VerticalBar = 0, HorizontalBar = 1, 
      Pie = 2, ExplodedPie = 11, 
      Funnel = 12, Pyramid = 13, 
      Line = 3, Area = 4, 
      SmoothLine = 5, SmoothArea = 6, 
      LineMarkers = 7, AreaMarkers = 9, 
      SmoothLineMarkers = 8, SmoothAreaMarkers = 10, 
      Doughnut = 14, ExplodedDoughnut = 15
    }

    public WizardChartType ChartType;

    public string ChartCategoryField;
    public string ChartSeriesField;

    public WizardAggregateFunction ChartFunction;

    public bool Chart3D;

    public bool ChartShowLegend;
    public bool ChartShowValues;

    public enum WizardChartColourScheme
    {
      Generic,
      Corporate, 
      Slate, 
      Forest, 
      Mahogany, 
      Ocean
    }
    public WizardChartColourScheme ChartColourScheme;

    public string ChartAxisForegroundColour;
    public string ChartLabelForegroundColour;

    public string ChartFilterField;

    public SortDirection ChartSortDirection;

    #endregion

    #region Matrix specific values

    public string MatrixCategoryField1;

    public string MatrixCategoryField2;

    public string MatrixField;

    public WizardAggregateFunction MatrixFunction;

    public string MatrixFilterField1;
    public string MatrixFilterField2;

    public SortDirection MatrixSortDirection1;
    public SortDirection MatrixSortDirection2;

    #endregion

    public string SubTitle;

    public string SubTitleColour;

    /// <summary>
    /// One aggregate list serves summary fields, charts and matrices alike.
    /// </summary>
    public enum WizardAggregateFunction
    {
      None, Sum, Avg, Max, Min, Count, CountDistinct, First, Last, StDevP, VarP
    }

    public WizardResultItem()
    {
    }
  }
}
