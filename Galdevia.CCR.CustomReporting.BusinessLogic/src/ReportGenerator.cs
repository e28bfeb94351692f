/*
 * Edits one RDL report definition in memory and writes it back to the file it was loaded from. The
 * constructor loads and namespace-checks the file through CheckVersion, caches elements of the
 * first report section, and keeps four caller-supplied lookups keyed by data set name that map
 * field display names to report expressions. AddTable turns field and summary choices into a
 * Tablix using GetFieldValue, and RecoverTable parses such a Tablix back into the same arguments
 * using GetField, GetFilter and CombineSummaries, so the two must agree on every generated string.
 * Methods that change the tree set m_dirty, and Save writes only then.
 */
using System;
using System.IO;
using System.Xml;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Globalization;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Wraps a single RDL document. Every change marks it dirty, and Save writes it back to the
    /// source path, both on Dispose and from the finalizer.
    /// </summary>
    public class ReportGenerator: IDisposable
    {
        /// <summary>
        /// Sentinel selections shared with callers. AddTable compares its filter, sort and group
        /// arguments against these with Equals, and RecoverTable returns them when a table has no
        /// filter, sort or grouping. NO_SORT and NO_GROUPING hold the same text, so the two are
        /// interchangeable when compared.
        /// </summary>
        public const string NO_FILTER = "All";
        public const string DEFAULT_SORT = "[Default]";
        public const string NO_SORT = "[None]";
        public const string NO_GROUPING = "[None]";
        public const string NO_FUNCTION = "None";

        // XML of interest
        private const string RDL_NAMESPACE_V3 = @"http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";
        /// <summary>
        /// All element lookups are namespaced. Documents with any other RDL namespace are rejected
        /// in CheckVersion.
        /// </summary>
        private static readonly XNamespace m_rdlNamespace = XNamespace.Get(RDL_NAMESPACE_V3);

        // HRD.rdl
        private const string ELEMENT_NAME_REPORT_SECTIONS = @"ReportSections";
        /// <summary>
        /// Local element names. Each lookup combines one of these with m_rdlNamespace, so an
        /// element with the same local name in any other namespace is not found.
        /// </summary>
        private const string ELEMENT_NAME_REPORT_SECTION = @"ReportSection";
        private const string ELEMENT_NAME_PAGE = @"Page";
        private const string ELEMENT_NAME_BODY = @"Body";
        private const string ELEMENT_NAME_REPORT_ITEMS = @"ReportItems";
        private const string ELEMENT_NAME_HEIGHT = @"Height";
        private const string ELEMENT_NAME_WIDTH = @"Width";
        private const string ELEMENT_NAME_PAGE_WIDTH = @"PageWidth";
        private const string ELEMENT_NAME_PAGE_HEIGHT = @"PageHeight";
        private const string ELEMENT_NAME_INTERACTIVE_WIDTH = @"InteractiveWidth";
        private const string ELEMENT_NAME_INTERACTIVE_HEIGHT = @"InteractiveHeight";
        private const string ELEMENT_NAME_VALUE = @"Value";
        private const string ELEMENT_NAME_AUTHOR = @"Author";
        private const string ELEMENT_NAME_DESCRIPTION = @"Description";
        /// <summary>
        /// Written after every formatted size. GetSizeInches strips a two-character suffix in every
        /// branch, so it relies on this suffix also being two characters long.
        /// </summary>
        private const string SIZE_INCHES_SUFFIX = @"in";
        /// <summary>
        /// Pseudo-field that AddTable inserts into the caller's fields and summary lists to stand
        /// for the row number column and the row count summary. It is compared with ==, so a real
        /// field with exactly this name would be treated as the row count.
        /// </summary>
        private const string FIELD_ROW_COUNT = @"[RowCount]";

        /// <summary>
        /// Marks a padding slot in a column's summary list so that later summaries line up on the
        /// next row.
        /// </summary>
        private const int SUMMARY_EMPTY_INDEX = -1;
        /// <summary>
        /// Header row plus detail row. Any rows after these are summary rows.
        /// </summary>
        private const int MINIMUM_ROW_COUNT = 2;

        /// <summary>
        /// Fixed styling written into every generated cell. RecoverTable reads back only the colour
        /// values, so changing fonts, sizes, borders or padding does not affect recovery.
        /// </summary>
        private const string STYLING_FONT_NAME = @"Tahoma";
        private const string STYLING_FONT_WEIGHT_NORMAL = @"Normal";
        private const string STYLING_FONT_WEIGHT_SEMI_BOLD = @"SemiBold";
        private const string STYLING_FONT_WEIGHT_BOLD = @"Bold";
        private const string STYLING_FONT_SIZE_NORMAL = @"10pt";
        private const string STYLING_FONT_SIZE_SMALLER = @"9pt";
        private const string BORDER_COLOUR_CELL = @"#dcdcdc";
        private const string BORDER_COLOUR_HEADER = @"#999999";
        private const string WHITE_COLOUR = @"#ffffff";
        private const string PADDING_NORMAL = @"2pt";
        private const string BORDER_STYLE_SINGLE = @"Solid";
        private const string BORDER_STYLE_NONE = @"None";
        private const string TEXT_ALIGN_LEFT = @"Left";
        private const string TEXT_ALIGN_RIGHT  = @"Right";

        /// <summary>
        /// Function names written into summary expressions and matched again as prefixes by
        /// RecoverTable when it unpicks them. Because both sides use these constants, a change here
        /// changes the generated text and the parser together.
        /// </summary>
        private const string CONVERT_TO_STRING  = @"CStr";
        private const string CONVERT_TO_NUMBER  = @"CDbl";
        private const string CONVERT_TO_BOOL  = @"CBool";
        private const string CONVERT_TO_INT = @"System.Convert.ToInt32";
        private const string CONVERT_ROUND = @"Round";
        /// <summary>
        /// Decimal places passed to Round for numeric summaries. For example an average of 1, 2 and
        /// 2 is 1.666… and is shown as 1.7.
        /// </summary>
        private const int CONVERT_ROUNDING_DECIMAL_PLACES = 1;
        /// <summary>
        /// For example ",1,System.MidpointRounding.AwayFromZero". RecoverTable strips exactly this
        /// length, so changing the format affects both sides.
        /// </summary>
        private static readonly string CONVERT_ROUND_PARAMETERS = "," + CONVERT_ROUNDING_DECIMAL_PLACES.ToString() + ",System.MidpointRounding.AwayFromZero";

        // Internal support

        public class FieldValue
        {
            /// <summary>
            /// Pairs a field display name with a report expression. The derived and filter
            /// dictionaries hold these, and GetField and GetFilter map an expression back to its
            /// name by exact string equality on Value, so whitespace differences stop a match.
            /// </summary>
            public FieldValue(string field, string value)
            {
                Field = field;
                Value = value;
            }

            public string Field { get; set; }
            public string Value { get; set; }
        }

        public class DataFieldValue
        {
            /// <summary>
            /// Describes one data set field. A non-empty Reference makes GetFieldValue emit a
            /// Fields! expression and EnsureDataSetIsPresent write a DataField; otherwise Value is
            /// used as the field's calculated expression. When both are empty, GetFieldValue throws
            /// ApplicationException.
            /// </summary>
            public DataFieldValue(string field, string reference, string value)
            {
                Field = field;
                Reference = reference;
                Value = value;
            }

            public string Field { get; set; }
            public string Reference { get; set; }
            public string Value { get; set; }
        }

        public enum ObjectType
        {
            Table,
            Chart,
            Matrix,
        }

        /// <summary>
        /// Used both as the load path and the save path, so Save overwrites the source file.
        /// </summary>
        private readonly string m_filePath;
        /// <summary>
        /// The document and the cached elements below are resolved once in the constructor. Later
        /// edits go through these references, so they act on the tree only while the elements stay
        /// attached to it.
        /// </summary>
        private readonly XDocument m_report;
        private readonly XElement m_root;
        /// <summary>
        /// Parent of every table, text box and image this class adds. The remove methods search
        /// only its direct children.
        /// </summary>
        private readonly XElement m_reportItemsElt;
        private readonly XElement m_pageElt;
        private readonly XElement m_bodyHeightElt;
        private readonly XElement m_reportSectionWidthElt;
        /// <summary>
        /// Keyed by data set name. The four dictionaries are indexed directly, so a data set name
        /// that is not a key throws KeyNotFoundException in the lookups. The initialisers here are
        /// replaced by the constructor arguments.
        /// </summary>
        private readonly Dictionary<string, List<DataFieldValue>> m_dataSetFieldValues = new Dictionary<string, List<DataFieldValue>>();
        private readonly Dictionary<string, List<FieldValue>> m_derivedFields = new Dictionary<string, List<FieldValue>>();
        private readonly Dictionary<string, List<FieldValue>> m_filterFields = new Dictionary<string, List<FieldValue>>();
        private readonly Dictionary<string, XElement> m_dataSetQueryElts = new Dictionary<string, XElement>();

        /// <summary>
        /// Set by changes to the tree and cleared only when Save completes.
        /// </summary>
        private bool m_dirty;

        // Interface

        public ReportGenerator(string filePath, Dictionary<string, List<DataFieldValue>> dataSetFieldValues, Dictionary<string, List<FieldValue>> derivedFields, Dictionary<string, List<FieldValue>> filterFields, Dictionary<string, XElement> dataSetQueryElts)
        {
            // The dictionaries are stored as references, not copied, so entries the caller adds or
            // changes later are seen by every lookup.
            m_filePath = filePath;
            m_dataSetFieldValues = dataSetFieldValues;
            m_derivedFields = derivedFields;
            m_filterFields = filterFields;
            m_dataSetQueryElts = dataSetQueryElts;

            // Filled by CheckVersion. It can hold a loaded document even when the namespace check
            // fails, but the constructor then throws instead of using it.
            XDocument report;
            // Loads and checks the namespace in one step. A parse failure or the wrong namespace
            // both end in the same exception.
            if (CheckVersion(filePath, out report))
            {
                m_report = report;
                if (report.Root == null)
                    throw new ApplicationException(@"Invalid report root element for generator");
                m_root = report.Root;

                // Only direct children of the root are searched, so a ReportSections element
                // anywhere else is not found.
                XElement reportSectionsElt = m_root.Element(m_rdlNamespace + ELEMENT_NAME_REPORT_SECTIONS);
                if (reportSectionsElt == null)
                    throw new ApplicationException(@"Unable to find report sections element");

                IEnumerable<XElement> reportSectionElts = reportSectionsElt.Elements(m_rdlNamespace + ELEMENT_NAME_REPORT_SECTION);
                // Count() runs the lazy query, and each First() below runs it again, giving the
                // same first section each time.
                if (reportSectionElts.Count() == 0)
                    throw new ApplicationException(@"Unable to find at least one report section element");

                // Only the first report section is edited. Any other sections are left untouched.
                XElement bodyElt = reportSectionElts.First().Element(m_rdlNamespace + ELEMENT_NAME_BODY);
                if (bodyElt == null)
                    throw new ApplicationException(@"Unable to find first report section body element");
                m_reportItemsElt = bodyElt.Element(m_rdlNamespace + ELEMENT_NAME_REPORT_ITEMS);
                if (m_reportItemsElt == null)
                {
                    // The report items element is only present if at least one object is on the HRD
                    m_reportItemsElt = new XElement(m_rdlNamespace + ELEMENT_NAME_REPORT_ITEMS);
                    // Adding the missing ReportItems element does not set m_dirty, so a generator
                    // that makes no other change does not write it to disk.
                    bodyElt.Add(m_reportItemsElt);
                }

                // Page is required because SetPrintPageSize writes into it; a missing element
                // throws before any change is made to the file.
                m_pageElt = reportSectionElts.First().Element(m_rdlNamespace + ELEMENT_NAME_PAGE);
                if (m_pageElt == null)
                    throw new ApplicationException(@"Unable to find first report section page element");

                // Cached for the BodyHeight property, which reads and writes its text directly.
                m_bodyHeightElt = bodyElt.Element(m_rdlNamespace + ELEMENT_NAME_HEIGHT);
                if (m_bodyHeightElt == null)
                    throw new ApplicationException(@"Unable to find body height element");

                // Width of the first report section, exposed through ReportSectionWidth without
                // conversion.
                m_reportSectionWidthElt = reportSectionElts.First().Element(m_rdlNamespace + ELEMENT_NAME_WIDTH);
                if (m_reportSectionWidthElt == null)
                    throw new ApplicationException(@"Unable to find first report section width element");
            }
            else
                throw new ApplicationException(@"Invalid report path or report version for generator");
        }

        /// <summary>
        /// Saves unsaved changes even when Dispose was never called. It runs on the finalizer
        /// thread, against a document that may be only partly valid.
        /// </summary>
        ~ReportGenerator()
        {
            Save();
        }

        /// <summary>
        /// Saves before suppressing finalisation. If Save throws, SuppressFinalize is not reached
        /// and the finalizer will try to save again later.
        /// </summary>
        public void Dispose()
        {
            Save();

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raw RDL size text such as "6.50in". No parsing or checking is done, and setting it marks
        /// the report dirty even when the value is unchanged.
        /// </summary>
        public string BodyHeight
        {
            get { return m_bodyHeightElt.Value; }
            set { m_bodyHeightElt.Value = value; m_dirty = true; }
        }

        public string ReportSectionWidth
        {
            get { return m_reportSectionWidthElt.Value; }
            set { m_reportSectionWidthElt.Value = value; m_dirty = true; }
        }

        /// <summary>
        /// True after any change that Save has not yet written.
        /// </summary>
        public bool IsDirty
        {
            get { return m_dirty; }
        }

        /// <summary>
        /// Builds a Tablix with a header row, a detail row, optional group summary rows and table
        /// summary rows, and appends it to the body. The fields and summary lists are changed in
        /// place: the row count entries are inserted and the group field is removed. Only the row
        /// count field is taken back out of fields at the end. height_inches returns the total row
        /// height: 0.5 for the header, 0.25 for the detail row, and 0.5 for each summary row.
        /// </summary>
        public void AddTable(string name, double width_inches, double top_inches, double left_inches, string dataSetName, List<string> fields, string filterField,
                              string groupField, int groupMinutes, bool groupExpand, bool groupSafeConvert, bool summaryOnly, string sortFieldPrimary, string sortFieldSecondary, SortDirection sortDirectionPrimary,
                              SortDirection sortDirectionSecondary, List<string> summaryCaptions, List<string> summaryFields, List<string> summaryFunctions, List<bool> summaryGroups,
                              List<bool> summaryTables, bool fieldRowCount, bool summaryRowCount, int rowCountIndex, string rowCountHeader, string rowCountSummaryCaption,
                              bool attemptMatchSummaryFields, string backgroundColour, string foregroundColour, string headerBackgroundColour, string headerForegroundColour, bool checkboard,
                              string label, string noRowsText, out double height_inches)
        {
            // Grows as rows are built. For example a table with one group summary row and two
            // table summary rows gives 0.5 + 0.25 + 0.5 + 1.0 = 2.25, which is also written as the
            // Tablix Height.
            height_inches = 0;

            // Keeps the plain colour before checkboard may replace backgroundColour with an
            // expression. Summary cells and summary row headers use this copy so they are not
            // striped.
            string table_backgroundColour = backgroundColour;
            // Alternates white and the chosen colour by row number. Summary cells keep the plain
            // colour saved in table_backgroundColour.
            if (checkboard)
                backgroundColour = @"=IIF(1 = RowNumber(Nothing) Mod 2, """ + WHITE_COLOUR + @""", """ + backgroundColour + @""")";

            // rowCountIndex must lie between 0 and fields.Count, otherwise List.Insert throws
            // ArgumentOutOfRangeException before anything is added to the report. The same index
            // is used later to insert the row count into the summary lists.
            if (fieldRowCount)
            {
                // Inserted before the width split, so the row number column counts towards the
                // column width.
                fields.Insert(rowCountIndex, FIELD_ROW_COUNT);
            }

            // Checked after the row number insertion, so a table with only the row number column
            // passes this test.
            if (fields.Count == 0)
                throw new ApplicationException(@"Invalid set of fields");

            // Divided before the group field is removed, so a grouped table has one fewer body
            // column than this divisor. The row header uses the remaining width. For example,
            // width 6 with 4 fields gives 1.50in columns, 3 of them in the body.
            double columnWidth_inches = width_inches / fields.Count;

            // Equals is called on groupField, so a null group field throws NullReferenceException.
            // Callers pass NO_GROUPING for an ungrouped table.
            if (!groupField.Equals(NO_GROUPING))
            {
                if (fields.Contains(groupField))
                {
                    // Remove takes out the first match only. The group field becomes the row
                    // header instead of a body column, and the caller's list keeps this removal
                    // after the call.
                    fields.Remove(groupField);

                    // A table grouped on its only field would have no body columns, so it is
                    // rejected.
                    if (fields.Count == 0)
                        throw new ApplicationException(@"Invalid set of grouped fields");
                }
                else
                    throw new ApplicationException(@"Invalid group field specified, not found in fields");
            }

            // Content

            List<XElement> headerCells = new List<XElement>();
            // Header and detail cells are built in the same loop, so cell i of each row refers to
            // the same field.
            List<XElement> detailCells = new List<XElement>();
            string textValue;
            string headerValue;
            int fieldIndex;
            // fieldIndex goes into each textbox name, so names stay distinct within the table as
            // long as the table name is distinct in the report.
            for (fieldIndex = 0; fieldIndex < fields.Count; fieldIndex++)
            {
                if (FIELD_ROW_COUNT == fields[fieldIndex])
                {
                    headerValue = rowCountHeader;
                    // Row numbers are produced by the report, not taken from data. RecoverTable
                    // finds this column by comparing the detail value with this exact text.
                    textValue = "=RowNumber(Nothing)";
                }
                else
                {
                    // Throws ApplicationException when the field is in neither the data set fields
                    // nor the derived fields for dataSetName, and KeyNotFoundException when the
                    // data set itself is unknown.
                    textValue = GetFieldValue(dataSetName, fields[fieldIndex]);
                    headerValue = fields[fieldIndex];
                }

                // Header cell with bold text on the header colours. RecoverTable reads the row
                // number header text and the header colours along the TablixCell, CellContents,
                // Textbox, Paragraphs, Paragraph, TextRuns, TextRun path, so this nesting must not
                // change.
                XElement textBoxHeader =
                    new XElement(
                        m_rdlNamespace + @"TablixCell",
                        new XElement(
                            m_rdlNamespace + @"CellContents",
                            new XElement(
                                m_rdlNamespace + @"Textbox",
                                new XAttribute(@"Name", @"TextBoxHeader_" + name + @"_" + fieldIndex),
                                new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                new XElement(
                                    m_rdlNamespace + "Paragraphs",
                                    new XElement(
                                        m_rdlNamespace + @"Paragraph",
                                        new XElement(
                                            m_rdlNamespace + "TextRuns",
                                            new XElement(
                                                m_rdlNamespace + "TextRun",
                                                new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, headerValue),
                                                new XElement(
                                                    m_rdlNamespace + "Style",
                                                    new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                    new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_NORMAL),
                                                    new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_BOLD),
                                                    new XElement(m_rdlNamespace + "Color", headerForegroundColour)
                                                )
                                            )
                                        ),
                                        new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_LEFT))
                                    )
                                ),
                                new XElement(
                                    m_rdlNamespace + "Style",
                                    new XElement(
                                        m_rdlNamespace + "Border",
                                        new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_HEADER),
                                        new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                    ),
                                    new XElement(m_rdlNamespace + "BackgroundColor", headerBackgroundColour),
                                    new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                )
                            )
                        )
                    );

                // Detail cell. Its Value holds the field expression that RecoverTable maps back
                // with GetField, and its BackgroundColor may be the checkboard expression that
                // RecoverTable unpicks from the first cell of this row.
                XElement textBoxOutput =
                    new XElement(
                        m_rdlNamespace + @"TablixCell",
                        new XElement(
                            m_rdlNamespace + @"CellContents",
                            new XElement(
                                m_rdlNamespace + @"Textbox",
                                new XAttribute(@"Name", @"TextBoxDetail_" + name + @"_" + fieldIndex),
                                new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                new XElement(
                                    m_rdlNamespace + "Paragraphs",
                                    new XElement(
                                        m_rdlNamespace + @"Paragraph",
                                        new XElement(
                                            m_rdlNamespace + "TextRuns",
                                            new XElement(
                                                m_rdlNamespace + "TextRun",
                                                new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, textValue),
                                                new XElement(
                                                    m_rdlNamespace + "Style",
                                                    new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                    new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_SMALLER),
                                                    new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_NORMAL),
                                                    new XElement(m_rdlNamespace + "Color", foregroundColour)
                                                )
                                            )
                                        ),
                                        new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_RIGHT))
                                    )
                                ),
                                new XElement(
                                    m_rdlNamespace + "Style",
                                    new XElement(
                                        m_rdlNamespace + "Border",
                                        new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_CELL),
                                        new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                    ),
                                    new XElement(m_rdlNamespace + "BackgroundColor", backgroundColour),
                                    new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                    new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                )
                            )
                        )
                    );

                // Only collected here; they are attached to their rows after every column has been
                // built.
                headerCells.Add(textBoxHeader);
                detailCells.Add(textBoxOutput);
            }

            // Template column whose width is the shared column width with two decimals in
            // invariant culture, so no comma separator appears. For example 7 inches over 3 fields
            // gives 2.333… and is written as "2.33in".
            XElement columns =
                new XElement(
                    m_rdlNamespace + @"TablixColumn",
                        new XElement(m_rdlNamespace + ELEMENT_NAME_WIDTH, columnWidth_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX)
                );
            // The loop count uses fields after the group field was removed, so it equals the
            // number of body cells in each row.
            XElement columnsElt = new XElement(m_rdlNamespace + @"TablixColumns");
            for (int iColumn = 0; iColumn < fields.Count; iColumn++)
            {
                // The same XElement is added again each time. LINQ to XML copies an element that
                // already has a parent, so each column gets its own node.
                columnsElt.Add(columns);
            }

            // Row order is fixed: header, detail, group summary rows, then table summary rows.
            // RecoverTable depends on this order to tell the rows apart.
            XElement rowsElt = new XElement(m_rdlNamespace + @"TablixRows");

            // Header row first at position 0 and detail row at position 1; RecoverTable rejects
            // tables with fewer than these two rows.
            XElement rowHeaderElt = new XElement(m_rdlNamespace + @"TablixRow", new XElement(m_rdlNamespace + ELEMENT_NAME_HEIGHT, @"0.5in"));
            XElement rowHeaderCellElt = new XElement(m_rdlNamespace + @"TablixCells");
            foreach (var headerCell in headerCells)
            {
                rowHeaderCellElt.Add(headerCell);
            }
            rowHeaderElt.Add(rowHeaderCellElt);
            rowsElt.Add(rowHeaderElt);
            height_inches += 0.5;

            XElement rowDetailElt = new XElement(m_rdlNamespace + @"TablixRow", new XElement(m_rdlNamespace + ELEMENT_NAME_HEIGHT, @"0.25in"));
            XElement rowDetailCellElt = new XElement(m_rdlNamespace + @"TablixCells");
            foreach (var detailCell in detailCells)
            {
                rowDetailCellElt.Add(detailCell);
            }
            rowDetailElt.Add(rowDetailCellElt);
            rowsElt.Add(rowDetailElt);
            height_inches += 0.25;

            // Aggregates

            int groupMaxRows = 0;
            if (!groupField.Equals(NO_GROUPING))
            {
                // One list per body column. Entry k of a list is the summary shown in group
                // summary row k of that column, or SUMMARY_EMPTY_INDEX for a blank cell.
                List<List<int>> groupSummaryIndexes = new List<List<int>>();
                for (int iColumn = 0; iColumn < fields.Count; iColumn++)
                {
                    groupSummaryIndexes.Add(new List<int>());
                }
                // All false at first. When attemptMatchSummaryFields is off nothing is matched, so
                // every group summary goes through the leftover pass below.
                bool[] summaryInGroupField = new bool[summaryFields.Count];

                // Each summary goes to the column whose name, or the part after its first space,
                // appears in the summary field name, with the longest match winning. For example,
                // "Total Talk Time" matches "Talk Time" (9 characters) ahead of "Time".
                if (attemptMatchSummaryFields)
                {
                    for (int iSummary = 0; iSummary < summaryFields.Count; iSummary++)
                    {
                        // summaryGroups, summaryCaptions and summaryFunctions are indexed with the
                        // summaryFields index, so each must be at least as long as summaryFields.
                        if (summaryGroups[iSummary])
                        {
                            int columnMatchedCount = 0;
                            int matchedColumnIndex = -1;
                            int fieldMatchedCount;
                            string shortMatch;
                            int index;
                            for (int iField = 0; iField < fields.Count; iField++)
                            {
                                shortMatch = fields[iField];
                                // The short form is the text after the first space, so "Agent
                                // Name" gives "Name"; a field without a space keeps its whole
                                // name.
                                index = fields[iField].IndexOf(@" ");
                                if (-1 != index)
                                {
                                    shortMatch = fields[iField].Substring(index + 1);
                                }

                                if (summaryFields[iSummary].Contains(fields[iField]) || summaryFields[iSummary].Contains(shortMatch))
                                {
                                    // The full name is tried before the short form, so a full
                                    // match scores the full length even when the short form also
                                    // matches.
                                    fieldMatchedCount = 0;
                                    if (summaryFields[iSummary].Contains(fields[iField]))
                                    {
                                        fieldMatchedCount = fields[iField].Length;
                                    }
                                    else if (summaryFields[iSummary].Contains(shortMatch))
                                    {
                                        fieldMatchedCount = shortMatch.Length;
                                    }

                                    // Strictly greater, so when two columns match with the same
                                    // length the leftmost column keeps the summary.
                                    if (fieldMatchedCount > columnMatchedCount)
                                    {
                                        matchedColumnIndex = iField;
                                        columnMatchedCount = fieldMatchedCount;
                                    }
                                }
                            }
                            // matchedColumnIndex is set whenever columnMatchedCount becomes
                            // positive, so both tests agree. An unmatched summary stays false and
                            // is placed by the leftover pass.
                            if (columnMatchedCount > 0 && matchedColumnIndex >= 0)
                            {
                                groupSummaryIndexes[matchedColumnIndex].Add(iSummary);
                                // The tallest column list decides how many rows the matched
                                // summaries need; leftover summaries start on the row after it.
                                groupMaxRows = Math.Max(groupMaxRows, groupSummaryIndexes[matchedColumnIndex].Count);
                                summaryInGroupField[iSummary] = true;
                            }
                        }
                        else
                        {
                            // Summaries not meant for the group are marked as placed so the
                            // leftover pass skips them.
                            summaryInGroupField[iSummary] = true;
                        }
                    }
                }

                // Column for the next leftover summary. Example with three columns, one matched
                // summary M in column 0 and leftovers A to D: A, B and C fill row 1, columns 1 and
                // 2 first getting an empty slot for row 0; D wraps, the row count becomes 2 and D
                // lands in column 0 row 2. The increment after the loop gives three rows: M, then
                // A B C, then D.
                int summaryLeftover = 0;
                // Unmatched summaries fill columns left to right on a new row. Shorter columns are
                // padded with empty slots, and the placement wraps to another row once every
                // column is used.
                for (int iSummary = 0; iSummary < summaryFields.Count; iSummary++)
                {
                    // Summaries meant only for tables are skipped here; they are placed in the
                    // table summary rows below.
                    if (!summaryInGroupField[iSummary] && summaryGroups[iSummary])
                    {
                        // Wrapping moves the leftover row down by one and restarts at the first
                        // column.
                        if (summaryLeftover == fields.Count)
                        {
                            summaryLeftover = 0;
                            groupMaxRows++;
                        }

                        // Pads this column up to the current leftover row, so the new entry lands
                        // in that row and not in a gap above it.
                        for (int iField = groupSummaryIndexes[summaryLeftover].Count; iField < groupMaxRows; iField++)
                        {
                            groupSummaryIndexes[summaryLeftover].Add(SUMMARY_EMPTY_INDEX);
                        }

                        groupSummaryIndexes[summaryLeftover].Add(iSummary);
                        summaryLeftover++;
                    }
                }

                // Counts the row that the leftover summaries were placed on.
                if (summaryLeftover > 0)
                {
                    groupMaxRows++;
                }

                // Columns whose list is shorter than the row give empty cells, so every row still
                // has one cell per body column.
                for (int iRow = 0; iRow < groupMaxRows; iRow++)
                {
                    List<XElement> summaryCellsGroup = new List<XElement>();

                    for (int iColumn = 0; iColumn < fields.Count; iColumn++)
                    {
                        if (groupSummaryIndexes[iColumn].Count > iRow)
                        {
                            int summaryIndex = groupSummaryIndexes[iColumn][iRow];
                            if (SUMMARY_EMPTY_INDEX != summaryIndex)
                            {
                                // The row count pseudo-field becomes a caption followed by
                                // CountRows() instead of a field expression. RecoverTable skips
                                // this form among group rows.
                                if (FIELD_ROW_COUNT == summaryFields[summaryIndex])
                                {
                                    // Summaries are written as ="Caption="+CStr(...), so the
                                    // displayed text is the caption, an equals sign and the value.
                                    // RecoverTable splits on the first '=' after the leading one,
                                    // which relies on this layout.
                                    textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(CountRows())";
                                }
                                else
                                {
                                    string summaryField = summaryFields[summaryIndex];
                                    // Drops the leading '=' so the field expression can be nested
                                    // inside the aggregate.
                                    string fieldValue = GetFieldValue(dataSetName, summaryField).Substring(1);
                                    // NO_FUNCTION shows the field expression itself, with no
                                    // aggregate around it.
                                    if (summaryFunctions[summaryIndex].Equals(NO_FUNCTION))
                                    {
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + fieldValue + @")";
                                    }
                                    else
                                    {
                                        // These flags pick the final shape of the expression. "
                                        // Date Time" is tested first because those names also end
                                        // in " Time"; text fields match none of the tests and are
                                        // aggregated unconverted.
                                        bool convertDateTime = false;
                                        bool convertTimeSpan = false;
                                        bool convertNumeric = false;
                                        bool convertBool = false;
                                        // The name suffix selects the conversion. Date times are
                                        // aggregated as OLE automation dates, with 0 for empty
                                        // values, and then converted back.
                                        if (summaryField.EndsWith(@" Date Time"))
                                        {
                                            // Each date becomes a number so Min, Max and similar
                                            // aggregates work on it; empty dates count as 0 in the
                                            // aggregate.
                                            fieldValue = @"IIF(IsNothing(Code.FormatOptionalDateTime(" + fieldValue + @")), 0, Code.FormatSafeOptionalDateTime(" + fieldValue + @").ToOADate())";
                                            convertDateTime = true;
                                        }
                                        else if (summaryField.EndsWith(@" Time") || summaryField.EndsWith(@" Duration"))
                                        {
                                            // Time and duration values are aggregated as seconds
                                            // and formatted back into a time afterwards.
                                            fieldValue = @"Code.GetSecondsFromTime(" + fieldValue + @")";
                                            convertTimeSpan = true;
                                        }
                                        else if (IsFieldNumeric(summaryField))
                                        {
                                            // IsFieldNumeric is false for text names and for names
                                            // containing " Is " or equal to LIMITED, so those go
                                            // on to the boolean test or stay unconverted.
                                            fieldValue = CONVERT_TO_NUMBER + @"(" + fieldValue + @")";
                                            convertNumeric = true;
                                        }
                                        else if (summaryField.Contains(@" Is ") || summaryField.Equals("LIMITED"))
                                        {
                                            // Booleans become 0 or 1, so Sum counts true values
                                            // and First or Last return a single 0 or 1.
                                            fieldValue = CONVERT_TO_INT + @"(" + CONVERT_TO_BOOL + @"(" + fieldValue + @"))";
                                            convertBool = true;
                                        }
                                        // For example Sum over a numeric field expression X gives
                                        // ="Caption="+CStr(Round(Sum(CDbl(X)),1,System.MidpointRounding.AwayFromZero)).
                                        // A boolean with First or Last is turned back into True or
                                        // False with IIF; other functions on booleans show the
                                        // numeric result.
                                        if (convertDateTime)
                                            textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(DateTime.FromOADate(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @")))";
                                        else if (convertTimeSpan)
                                            textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(Code.FormatSecondsTimeValue(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"), Parameters))";
                                        else if (convertNumeric)
                                            textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + CONVERT_ROUND + @"(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @")" + CONVERT_ROUND_PARAMETERS + @"))";
                                        else if (convertBool && IsSortFunction(summaryFunctions[summaryIndex]))
                                            textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(IIF(1 = " + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"), True, False))";
                                        else
                                            textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"))";
                                    }
                                }
                            }
                            else
                            {
                                // SUMMARY_EMPTY_INDEX padding gives a blank cell that keeps later
                                // summaries on their rows.
                                textValue = string.Empty;
                            }
                        }
                        else
                        {
                            // This column has no entry for this row, so the cell is blank.
                            textValue = string.Empty;
                        }

                        // Group summary cell, named with the table name plus column and row index,
                        // styled like a header border with the plain table background.
                        XElement summaryCell =
                            new XElement(
                                m_rdlNamespace + @"TablixCell",
                                new XElement(
                                    m_rdlNamespace + @"CellContents",
                                    new XElement(
                                        m_rdlNamespace + @"Textbox",
                                        new XAttribute(@"Name", @"TextBoxGroupSummary_" + name + @"_" + iColumn + @"_" + iRow),
                                        new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                        new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                        new XElement(
                                            m_rdlNamespace + "Paragraphs",
                                            new XElement(
                                                m_rdlNamespace + @"Paragraph",
                                                new XElement(
                                                    m_rdlNamespace + "TextRuns",
                                                    new XElement(
                                                        m_rdlNamespace + "TextRun",
                                                        new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, textValue),
                                                        new XElement(
                                                            m_rdlNamespace + "Style",
                                                            new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                            new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_NORMAL),
                                                            new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_SEMI_BOLD),
                                                            new XElement(m_rdlNamespace + "Color", foregroundColour)
                                                        )
                                                    )
                                                ),
                                                new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_RIGHT))
                                            )
                                        ),
                                        new XElement(
                                            m_rdlNamespace + "Style",
                                            new XElement(
                                                m_rdlNamespace + "Border",
                                                new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_HEADER),
                                                new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                            ),
                                            new XElement(m_rdlNamespace + "BackgroundColor", table_backgroundColour),
                                            new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                        )
                                    )
                                )
                            );

                        summaryCellsGroup.Add(summaryCell);
                    }

                    // Each group summary row gets one KeepWithGroup member in the row hierarchy,
                    // which is how RecoverTable counts these rows.
                    XElement summaryRow =
                        new XElement(m_rdlNamespace + @"TablixRow", new XElement(m_rdlNamespace + ELEMENT_NAME_HEIGHT, @"0.5in"));
                    XElement summaryRowCell = new XElement(m_rdlNamespace + @"TablixCells");
                    summaryRow.Add(summaryRowCell);
                    foreach (var summaryCell in summaryCellsGroup)
                    {
                        summaryRowCell.Add(summaryCell);
                    }
                    rowsElt.Add(summaryRow);
                    height_inches += 0.5;
                }
            }

            // Aggregates

            if (summaryRowCount)
            {
                // The row count summary is inserted only now, after the group summary rows were
                // built, so it shows in the table summary rows. The caller's summary lists keep
                // this inserted entry after the call.
                summaryCaptions.Insert(rowCountIndex, rowCountSummaryCaption);
                summaryFields.Insert(rowCountIndex, FIELD_ROW_COUNT);
                summaryFunctions.Insert(rowCountIndex, @"RowCount");
                summaryTables.Insert(rowCountIndex, true);
                summaryGroups.Insert(rowCountIndex, true);
            }

            // Same placement as the group summaries, driven by summaryTables and counted in
            // maxRows; matching and leftover rules are identical.
            List<List<int>> summaryIndexes = new List<List<int>>();
            for (int iColumn = 0; iColumn < fields.Count; iColumn++)
            {
                summaryIndexes.Add(new List<int>());
            }
            // Sized after the row count insertion so it covers the inserted entry.
            bool[] summaryInTableField = new bool[summaryFields.Count];
            int maxRows = 0;

            if (attemptMatchSummaryFields)
            {
                for (int iSummary = 0; iSummary < summaryFields.Count; iSummary++)
                {
                    // Summaries not meant for tables are marked placed so the leftover pass skips
                    // them.
                    if (summaryTables[iSummary])
                    {
                        int columnMatchedCount = 0;
                        int matchedColumnIndex = -1;
                        int fieldMatchedCount;
                        string shortMatch;
                        int index;
                        for (int iField = 0; iField < fields.Count; iField++)
                        {
                            shortMatch = fields[iField];
                            index = fields[iField].IndexOf(@" ");
                            if (-1 != index)
                            {
                                shortMatch = fields[iField].Substring(index + 1);
                            }

                            if (summaryFields[iSummary].Contains(fields[iField]) || summaryFields[iSummary].Contains(shortMatch))
                            {
                                fieldMatchedCount = 0;
                                if (summaryFields[iSummary].Contains(fields[iField]))
                                {
                                    fieldMatchedCount = fields[iField].Length;
                                }
                                else if (summaryFields[iSummary].Contains(shortMatch))
                                {
                                    fieldMatchedCount = shortMatch.Length;
                                }

                                if (fieldMatchedCount > columnMatchedCount)
                                {
                                    matchedColumnIndex = iField;
                                    columnMatchedCount = fieldMatchedCount;
                                }
                            }
                        }
                        if (columnMatchedCount > 0 && matchedColumnIndex >= 0)
                        {
                            summaryIndexes[matchedColumnIndex].Add(iSummary);
                            maxRows = Math.Max(maxRows, summaryIndexes[matchedColumnIndex].Count);
                            summaryInTableField[iSummary] = true;
                        }
                    }
                    else
                    {
                        summaryInTableField[iSummary] = true;
                    }
                }
            }

            // Same wrap-and-pad leftover placement as for the group summaries, starting on the row
            // after the tallest matched column.
            int leftoverIndex = 0;
            for (int iSummary = 0; iSummary < summaryFields.Count; iSummary++)
            {
                if (!summaryInTableField[iSummary] && summaryTables[iSummary])
                {
                    if (leftoverIndex == fields.Count)
                    {
                        leftoverIndex = 0;
                        maxRows++;
                    }

                    for (int iField = summaryIndexes[leftoverIndex].Count; iField < maxRows; iField++)
                    {
                        summaryIndexes[leftoverIndex].Add(SUMMARY_EMPTY_INDEX);
                    }

                    summaryIndexes[leftoverIndex].Add(iSummary);
                    leftoverIndex++;
                }
            }

            // Counts the row that holds the last leftover summaries.
            if (leftoverIndex > 0)
            {
                maxRows++;
            }

            // Each table summary row is 0.5in and adds 0.5 to height_inches.
            for (int iRow = 0; iRow < maxRows; iRow++)
            {
                List<XElement> summaryCells = new List<XElement>();

                for (int iColumn = 0; iColumn < fields.Count; iColumn++)
                {
                    if (summaryIndexes[iColumn].Count > iRow)
                    {
                        int summaryIndex = summaryIndexes[iColumn][iRow];
                        if (SUMMARY_EMPTY_INDEX != summaryIndex)
                        {
                            // RecoverTable detects the substring CStr(CountRows()) in a table
                            // summary row and sets summaryRowCount from it.
                            if (FIELD_ROW_COUNT == summaryFields[summaryIndex])
                            {
                                textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(CountRows())";
                            }
                            else
                            {
                                string summaryField = summaryFields[summaryIndex];
                                // Drops the leading '=' so the field expression nests inside the
                                // aggregate, as for the group summaries.
                                string fieldValue = GetFieldValue(dataSetName, summaryField).Substring(1);
                                if (summaryFunctions[summaryIndex].Equals(NO_FUNCTION))
                                {
                                    textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + fieldValue + @")";
                                }
                                else
                                {
                                    bool convertDateTime = false;
                                    bool convertTimeSpan = false;
                                    bool convertNumeric = false;
                                    bool convertBool = false;
                                    // Same conversion choice as the group summaries; RecoverTable
                                    // unwraps each of these forms in reverse order.
                                    if (summaryField.EndsWith(@" Date Time"))
                                    {
                                        fieldValue = @"IIF(IsNothing(Code.FormatOptionalDateTime(" + fieldValue + @")), 0, Code.FormatSafeOptionalDateTime(" + fieldValue + @").ToOADate())";
                                        convertDateTime = true;
                                    }
                                    else if (summaryField.EndsWith(@" Time") || summaryField.EndsWith(@" Duration"))
                                    {
                                        fieldValue = @"Code.GetSecondsFromTime(" + fieldValue + @")";
                                        convertTimeSpan = true;
                                    }
                                    else if (IsFieldNumeric(summaryField))
                                    {
                                        fieldValue = CONVERT_TO_NUMBER + @"(" + fieldValue + @")";
                                        convertNumeric = true;
                                    }
                                    else if (summaryField.Contains(@" Is ") || summaryField.Equals("LIMITED"))
                                    {
                                        fieldValue = CONVERT_TO_INT + @"(" + CONVERT_TO_BOOL + @"(" + fieldValue + @"))";
                                        convertBool = true;
                                    }
                                    // Same output shapes as the group summaries. RecoverTable
                                    // relies on CStr( being the outermost call after the caption
                                    // and on Round carrying exactly CONVERT_ROUND_PARAMETERS.
                                    if (convertDateTime)
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(DateTime.FromOADate(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @")))";
                                    else if (convertTimeSpan)
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(Code.FormatSecondsTimeValue(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"), Parameters))";
                                    else if (convertNumeric)
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + CONVERT_ROUND + @"(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @")" + CONVERT_ROUND_PARAMETERS + @"))";
                                    else if (convertBool && IsSortFunction(summaryFunctions[summaryIndex]))
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(IIF(1 = " + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"), True, False))";
                                    else
                                        textValue = @"=""" + summaryCaptions[summaryIndex] + @"=""+CStr(" + summaryFunctions[summaryIndex] + @"(" + fieldValue + @"))";
                                }
                            }
                        }
                        else
                        {
                            textValue = string.Empty;
                        }
                    }
                    else
                    {
                        textValue = string.Empty;
                    }

                    // Table summary cell, named with the table name plus column and row index,
                    // using the plain table background.
                    XElement summaryCell =
                        new XElement(
                            m_rdlNamespace + @"TablixCell",
                            new XElement(
                                m_rdlNamespace + @"CellContents",
                                new XElement(
                                    m_rdlNamespace + @"Textbox",
                                    new XAttribute(@"Name", @"TextBoxSummary_" + name + @"_" + iColumn + @"_" + iRow),
                                    new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                    new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                    new XElement(
                                        m_rdlNamespace + "Paragraphs",
                                        new XElement(
                                            m_rdlNamespace + @"Paragraph",
                                            new XElement(
                                                m_rdlNamespace + "TextRuns",
                                                new XElement(
                                                    m_rdlNamespace + "TextRun",
                                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, textValue),
                                                    new XElement(
                                                        m_rdlNamespace + "Style",
                                                        new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                        new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_NORMAL),
                                                        new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_SEMI_BOLD),
                                                        new XElement(m_rdlNamespace + "Color", foregroundColour)
                                                    )
                                                )
                                            ),
                                            new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_RIGHT))
                                        )
                                    ),
                                    new XElement(
                                        m_rdlNamespace + "Style",
                                        new XElement(
                                            m_rdlNamespace + "Border",
                                            new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_HEADER),
                                            new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                        ),
                                        new XElement(m_rdlNamespace + "BackgroundColor", table_backgroundColour),
                                        new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                    )
                                )
                            )
                        );

                    summaryCells.Add(summaryCell);
                }

                XElement summaryRow =
                    new XElement(m_rdlNamespace + @"TablixRow", new XElement(m_rdlNamespace + ELEMENT_NAME_HEIGHT, @"0.5in"));
                XElement summaryRowCell = new XElement(m_rdlNamespace + @"TablixCells");
                summaryRow.Add(summaryRowCell);
                foreach (var summaryCell in summaryCells)
                {
                    summaryRowCell.Add(summaryCell);
                }
                rowsElt.Add(summaryRow);
                // Adds 0.5 for each table summary row; the total becomes the Tablix Height.
                height_inches += 0.5;
            }

            // Tablix

            XElement columnHierarchyMemberElt = new XElement(m_rdlNamespace + @"TablixMember");
            // One empty member element is added once per body column. After the first add it has a
            // parent, so LINQ to XML adds a copy each later time.
            XElement columnHierarchyMembersElt = new XElement(m_rdlNamespace + @"TablixMembers");
            XElement columnHierarchyElt = new XElement(m_rdlNamespace + @"TablixColumnHierarchy");

            for (int iField = 0; iField < fields.Count; iField++)
            {
                // groupField has already been removed from fields, so this check never skips a
                // member. There is one column member for each body column.
                if (fields[iField] != groupField)
                    columnHierarchyMembersElt.Add(columnHierarchyMemberElt);
            }
            columnHierarchyElt.Add(columnHierarchyMembersElt);

            // There is one row hierarchy member for each table summary row. In a grouped table
            // each also gets an empty row header cell so the column count stays aligned.
            XElement[] rowMemberEltGroups = new XElement[maxRows];
            // Members are created here only for table summary rows; group summary members are
            // nested under the group instead.
            for (int iRow = 0; iRow < maxRows; iRow++)
            {
                XElement rowMemberHeaderElt = null;
                XElement rowMemberHeaderMembersElt = null;
                // In a grouped table the row header column takes the width of one field, and this
                // empty header cell keeps each summary row as wide as the header and detail rows.
                if (!groupField.Equals(NO_GROUPING))
                {
                    rowMemberHeaderElt =
                        new XElement(
                            m_rdlNamespace + @"TablixHeader",
                                new XElement(m_rdlNamespace + @"Size", columnWidth_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                                new XElement(
                                    m_rdlNamespace + @"CellContents",
                                    new XElement(
                                        m_rdlNamespace + @"Textbox",
                                        new XAttribute(@"Name", @"TextBoxGroupSummary_" + name + @"_" + iRow),
                                        new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                        new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                        new XElement(
                                            m_rdlNamespace + "Paragraphs",
                                            new XElement(
                                                m_rdlNamespace + @"Paragraph",
                                                new XElement(
                                                    m_rdlNamespace + "TextRuns",
                                                    new XElement(
                                                        m_rdlNamespace + "TextRun",
                                                        new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE),
                                                        new XElement(
                                                            m_rdlNamespace + "Style",
                                                            new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                            new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_NORMAL),
                                                            new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_SEMI_BOLD),
                                                            new XElement(m_rdlNamespace + "Color", foregroundColour)
                                                        )
                                                    )
                                                ),
                                                new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_LEFT))
                                            )
                                        ),
                                        new XElement(
                                            m_rdlNamespace + "Style",
                                            new XElement(
                                                m_rdlNamespace + "Border",
                                                new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_HEADER),
                                                new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                            ),
                                            new XElement(m_rdlNamespace + "BackgroundColor", table_backgroundColour),
                                            new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                            new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                        )
                                    )
                                )
                        );

                    // Nested member list holding one empty member under the header cell, the same
                    // pattern used for the top header member and the group member.
                    rowMemberHeaderMembersElt = new XElement(m_rdlNamespace + @"TablixMembers", new XElement(m_rdlNamespace + @"TablixMember"));
                }

                // KeepWithGroup Before keeps each table summary row with the rows above it. Null
                // header parts add nothing, so ungrouped tables get a member with only
                // KeepWithGroup.
                XElement rowMemberElt = new XElement(m_rdlNamespace + @"TablixMember", rowMemberHeaderElt, rowMemberHeaderMembersElt, new XElement(m_rdlNamespace + "KeepWithGroup", "Before"));
                rowMemberEltGroups[iRow] = rowMemberElt;
            }

            // These stay null on paths that do not need them; null content passed to an XElement
            // constructor adds nothing.
            XElement detailsHeaderElt = null;
            XElement detailsMemberHeaderMembersElt = null;
            XElement detailsMemberElt = null;
            XElement rowGroupingElt = null;
            XElement rowHierarchyMemberFinalElt = null;
            XElement detailsVisibilityElt = null;
            if (!groupField.Equals(NO_GROUPING))
            {
                string groupFieldText = groupField;
                // Header cell above the group column, showing the group field's display name with
                // header colours and bold text.
                detailsHeaderElt =
                    new XElement(
                        m_rdlNamespace + @"TablixHeader",
                            new XElement(m_rdlNamespace + @"Size", columnWidth_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                            new XElement(
                                m_rdlNamespace + @"CellContents",
                                new XElement(
                                    m_rdlNamespace + @"Textbox",
                                    new XAttribute(@"Name", @"TextBoxGroupHeader_" + name),
                                    new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                    new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                    new XElement(
                                        m_rdlNamespace + "Paragraphs",
                                        new XElement(
                                            m_rdlNamespace + @"Paragraph",
                                            new XElement(
                                                m_rdlNamespace + "TextRuns",
                                                new XElement(
                                                    m_rdlNamespace + "TextRun",
                                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, groupFieldText),
                                                    new XElement(
                                                        m_rdlNamespace + "Style",
                                                        new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                        new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_NORMAL),
                                                        new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_BOLD),
                                                        new XElement(m_rdlNamespace + "Color", headerForegroundColour)
                                                    )
                                                )
                                            ),
                                            new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_LEFT))
                                        )
                                    ),
                                    new XElement(
                                        m_rdlNamespace + "Style",
                                        new XElement(
                                            m_rdlNamespace + "Border",
                                            new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_HEADER),
                                            new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                        ),
                                        new XElement(m_rdlNamespace + "BackgroundColor", headerBackgroundColour),
                                        new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                    )
                                )
                            )
                    );

                detailsMemberHeaderMembersElt = new XElement(m_rdlNamespace + @"TablixMembers", new XElement(m_rdlNamespace + @"TablixMember"));
                // The bucketed expression is used three times: as the group expression, the
                // document map label and the group cell text. RecoverTable reads it back from
                // GroupExpression and recovers the bucket minutes from its shape.
                string groupFieldOutputText = GetFieldValue(dataSetName, groupField, groupMinutes, groupSafeConvert);

                XElement groupElt = new XElement(
                    m_rdlNamespace + @"Group",
                        new XAttribute(@"Name", @"Group_" + name),
                            new XElement(m_rdlNamespace + @"GroupExpressions", new XElement(m_rdlNamespace + @"GroupExpression", groupFieldOutputText)),
                        new XElement(m_rdlNamespace + @"DocumentMapLabel", groupFieldOutputText)
                    );

                XElement toggleElt = null;
                // Details can be expanded from the group cell only when the table is not
                // summary-only.
                if (!summaryOnly)
                {
                    // Points at the group header textbox built below, so that textbox must keep
                    // this exact name.
                    toggleElt = new XElement(m_rdlNamespace + @"ToggleItem", @"TextBoxGroup_" + name);
                }
                else
                {
                    // Summary-only hides the details with no toggle. RecoverTable relies on the
                    // missing ToggleItem to detect this.
                    groupExpand = false;
                }

                // One KeepWithGroup member per group summary row, placed after the details member
                // in the group's child list, so these rows follow each group's details.
                XElement[] summaryRows = new XElement[groupMaxRows];
                for (int iRow = 0; iRow < groupMaxRows; iRow++)
                {
                    XElement summaryRowElt =
                        new XElement(
                            m_rdlNamespace + @"TablixMember",
                                new XElement(m_rdlNamespace + "KeepWithGroup", "Before")
                        );

                    summaryRows[iRow] = summaryRowElt;
                }

                // Hidden is written as "true" or "false", which bool.Parse in RecoverTable
                // accepts. With a ToggleItem the details can be opened from the group cell;
                // without one they stay hidden.
                detailsMemberElt =
                    new XElement(
                        m_rdlNamespace + @"TablixMembers",
                        new XElement(
                            m_rdlNamespace + @"TablixMember",
                            new XElement(
                                m_rdlNamespace + @"Group", new XAttribute(@"Name", @"Details_" + name)
                            ),
                            new XElement(
                                m_rdlNamespace + "Visibility",
                                new XElement(m_rdlNamespace + "Hidden", (!groupExpand).ToString().ToLower()),
                                toggleElt
                            )
                        ),
                        summaryRows
                    );

                // Group cell named TextBoxGroup_ plus the table name, which is the name the
                // ToggleItem refers to; it shows the group value with detail styling and the
                // possibly striped background.
                rowHierarchyMemberFinalElt =
                    new XElement(
                        m_rdlNamespace + @"TablixHeader",
                            new XElement(m_rdlNamespace + @"Size", columnWidth_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                            new XElement(
                                m_rdlNamespace + @"CellContents",
                                new XElement(
                                    m_rdlNamespace + @"Textbox",
                                    new XAttribute(@"Name", @"TextBoxGroup_" + name),
                                    new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                                    new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                                    new XElement(
                                        m_rdlNamespace + "Paragraphs",
                                        new XElement(
                                            m_rdlNamespace + @"Paragraph",
                                            new XElement(
                                                m_rdlNamespace + "TextRuns",
                                                new XElement(
                                                    m_rdlNamespace + "TextRun",
                                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, groupFieldOutputText),
                                                    new XElement(
                                                        m_rdlNamespace + "Style",
                                                        new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                                        new XElement(m_rdlNamespace + "FontSize", STYLING_FONT_SIZE_SMALLER),
                                                        new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_NORMAL),
                                                        new XElement(m_rdlNamespace + "Color", foregroundColour)
                                                    )
                                                )
                                            ),
                                            new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", TEXT_ALIGN_RIGHT))
                                        )
                                    ),
                                    new XElement(
                                        m_rdlNamespace + "Style",
                                        new XElement(
                                            m_rdlNamespace + "Border",
                                            new XElement(m_rdlNamespace + "Color", BORDER_COLOUR_CELL),
                                            new XElement(m_rdlNamespace + "Style", BORDER_STYLE_SINGLE)
                                        ),
                                        new XElement(m_rdlNamespace + "BackgroundColor", backgroundColour),
                                        new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                                        new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                                    )
                                )
                            )
                    );

                // The Group element goes into the second top-level member before this header cell
                // and the nested members.
                rowGroupingElt = groupElt;
            }
            else
            {
                // Only in the ungrouped case is Visibility written on the outer details member;
                // RecoverTable reads this Hidden value to restore summaryOnly.
                if (summaryOnly)
                {
                    detailsVisibilityElt =
                        new XElement(
                            m_rdlNamespace + "Visibility",
                            new XElement(m_rdlNamespace + "Hidden", summaryOnly.ToString().ToLower()));
                }

                // For an ungrouped table this named Group has no GroupExpressions, which is how
                // RecoverTable tells it apart from a grouping.
                rowHierarchyMemberFinalElt =
                    new XElement(
                        m_rdlNamespace + @"Group",
                        new XAttribute(@"Name", @"Details_" + name));
            }

            // Member order must match TablixRows: a header member, then the group or details
            // member, then the table summary members.
            XElement rowHierarchyElt = new XElement(
                m_rdlNamespace + @"TablixRowHierarchy",
                    new XElement(
                        m_rdlNamespace + @"TablixMembers",
                            new XElement(
                                m_rdlNamespace + @"TablixMember",
                                    detailsHeaderElt,
                                    detailsMemberHeaderMembersElt,
                                    new XElement(m_rdlNamespace + "KeepWithGroup", "After")
                            ),
                            new XElement(
                                m_rdlNamespace + @"TablixMember",
                                rowGroupingElt,
                                rowHierarchyMemberFinalElt,
                                detailsVisibilityElt,
                                detailsMemberElt
                            ),
                            rowMemberEltGroups
                    )
            );

            // Table sort/filter, if required

            XElement filterMemberElt = null;
            // The filter expression is looked up by filter name and compared with the integer 1,
            // so rows are kept when that expression evaluates to 1.
            if (!filterField.Equals(NO_FILTER))
            {
                // Throws ApplicationException when the filter name is not listed for this data
                // set.
                string filterValue = GetFilterValue(dataSetName, filterField);
                filterMemberElt =
                    new XElement(
                        m_rdlNamespace + @"Filters",
                            new XElement(
                                m_rdlNamespace + @"Filter",
                                    new XElement(m_rdlNamespace + "FilterExpression", filterValue),
                                    new XElement(m_rdlNamespace + "Operator", "Equal"),
                                    new XElement(
                                        m_rdlNamespace + @"FilterValues",
                                            new XElement(m_rdlNamespace + @"FilterValue", "1", new XAttribute(@"DataType", "Integer"))
                                    )
                            )
                    );
            }

            XElement sortMemberElt = null;
            // The secondary sort is considered only when a primary sort is set; DEFAULT_SORT
            // writes no SortExpressions element at all.
            if (!sortFieldPrimary.Equals(DEFAULT_SORT))
            {
                // Sort keys use the plain field expression with no bucketing; RecoverTable maps
                // them back with GetField.
                string sortPrimaryTextValue = GetFieldValue(dataSetName, sortFieldPrimary);
                if (!sortFieldSecondary.Equals(NO_SORT))
                {
                    string sortSecondaryTextValue = GetFieldValue(dataSetName, sortFieldSecondary);
                    // Two SortExpression elements in primary then secondary order; RecoverTable
                    // reads them back by position. Direction is the SortDirection name, Ascending
                    // or Descending.
                    sortMemberElt =
                        new XElement(
                            m_rdlNamespace + @"SortExpressions",
                                new XElement(
                                    m_rdlNamespace + @"SortExpression",
                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, sortPrimaryTextValue),
                                    new XElement(m_rdlNamespace + @"Direction", sortDirectionPrimary.ToString())
                                ),
                                new XElement(
                                    m_rdlNamespace + @"SortExpression",
                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, sortSecondaryTextValue),
                                    new XElement(m_rdlNamespace + @"Direction", sortDirectionSecondary.ToString())
                                )
                        );
                }
                else
                {
                    sortMemberElt =
                        new XElement(
                            m_rdlNamespace + @"SortExpressions",
                            new XElement(
                                m_rdlNamespace + @"SortExpression",
                                new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, sortPrimaryTextValue),
                                new XElement(m_rdlNamespace + @"Direction", sortDirectionPrimary.ToString())
                            )
                        );
                }
            }

            // Null sort or filter elements add nothing. Sizes are formatted like the columns, for
            // example a top of 1.25 gives "1.25in".
            XElement tablixElt =
                new XElement(
                    m_rdlNamespace + @"Tablix",
                    new XAttribute(@"Name", @"Table_" + name),
                    new XElement(
                        m_rdlNamespace + @"TablixBody",
                        columnsElt,
                        rowsElt
                    ),
                    columnHierarchyElt,
                    rowHierarchyElt,
                    new XElement(m_rdlNamespace + @"RepeatColumnHeaders", true.ToString().ToLower()),
                    new XElement(m_rdlNamespace + @"RepeatRowHeaders", true.ToString().ToLower()),
                    new XElement(m_rdlNamespace + "NoRowsMessage", noRowsText),
                    new XElement(m_rdlNamespace + "DataSetName", dataSetName),
                    sortMemberElt,
                    filterMemberElt,
                    new XElement(m_rdlNamespace + @"Top", top_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Left", left_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Height", height_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Width", width_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"DocumentMapLabel", label),
                    new XElement(
                        m_rdlNamespace + @"Style",
                        new XElement(m_rdlNamespace + @"Border", new XElement(m_rdlNamespace + @"Style", "None"))
                    )
                );

            // Now put assembly together

            m_reportItemsElt.Add(tablixElt);
            // The table is added and marked dirty before the data set check, so an exception from
            // EnsureDataSetIsPresent leaves the table in the tree and the report dirty.
            m_dirty = true;
            // Adds a data set definition built from the lookups when the report has none with this
            // name.
            EnsureDataSetIsPresent(dataSetName);

            // Only the row number pseudo-field is taken back out; the group field removal and any
            // inserted row count summary entries stay in the caller's lists.
            if (fieldRowCount)
            {
                fields.Remove(FIELD_ROW_COUNT);
            }
        }

        public void RemoveTable(string name)
        {
            // Names are prefixed with "Table_". SingleOrDefault throws if two tables share a name.
            IEnumerable<XElement> tableElts = m_reportItemsElt.Elements(m_rdlNamespace + @"Tablix").Where(x => { return x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == @"Table_" + name; });
            XElement tableElt = tableElts.SingleOrDefault();
            if (tableElt != null)
            {
                tableElt.Remove();
                m_dirty = true;
            }
        }

        /// <summary>
        /// Text boxes are named TextBox_ plus the name, which is what RemoveTextBox searches for.
        /// pointSize is written with two decimals, for example 12 gives "12.00pt"; colour and
        /// textAlign are written as given.
        /// </summary>
        public void AddTextBox(string name, string text, string colour, double pointSize, string textAlign, double top_inches, double left_inches, double height_inches, double width_inches)
        {
            XElement textBoxElt =
                new XElement(
                    m_rdlNamespace + @"Textbox",
                    new XAttribute(@"Name", @"TextBox_" + name),
                    new XElement(m_rdlNamespace + @"CanGrow", @"true"),
                    new XElement(m_rdlNamespace + @"KeepTogether", "true"),
                    new XElement(
                        m_rdlNamespace + "Paragraphs",
                        new XElement(
                            m_rdlNamespace + @"Paragraph",
                            new XElement(
                                m_rdlNamespace + "TextRuns",
                                new XElement(
                                    m_rdlNamespace + "TextRun",
                                    new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, text),
                                    new XElement(
                                        m_rdlNamespace + "Style",
                                        new XElement(m_rdlNamespace + "FontFamily", STYLING_FONT_NAME),
                                        new XElement(m_rdlNamespace + "FontSize", pointSize.ToString(@"0.00", CultureInfo.InvariantCulture) + "pt"),
                                        new XElement(m_rdlNamespace + "FontWeight", STYLING_FONT_WEIGHT_BOLD),
                                        new XElement(m_rdlNamespace + "Color", colour)
                                    )
                                )
                            ),
                            new XElement(m_rdlNamespace + "Style", new XElement(m_rdlNamespace + "TextAlign", textAlign))
                        )
                    ),
                    new XElement(m_rdlNamespace + @"Top", top_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Left", left_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Height", height_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(m_rdlNamespace + @"Width", width_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                    new XElement(
                        m_rdlNamespace + "Style",
                        new XElement(m_rdlNamespace + "Border", new XElement(m_rdlNamespace + "Style", "None")),
                        new XElement(m_rdlNamespace + "BackgroundColor", WHITE_COLOUR),
                        new XElement(m_rdlNamespace + "PaddingLeft", PADDING_NORMAL),
                        new XElement(m_rdlNamespace + "PaddingRight", PADDING_NORMAL),
                        new XElement(m_rdlNamespace + "PaddingTop", PADDING_NORMAL),
                        new XElement(m_rdlNamespace + "PaddingBottom", PADDING_NORMAL)
                    )
                );

            // Appended after existing items, so a text box with the same name as an existing one
            // is added beside it, and RemoveTextBox would then throw on the duplicate.
            m_reportItemsElt.Add(textBoxElt);
            m_dirty = true;
        }

        public void RemoveTextBox(string name)
        {
            // Matches only text boxes directly under ReportItems, so the textboxes inside tables
            // are not found here. SingleOrDefault throws when two share the name.
            IEnumerable<XElement> textBoxElts = m_reportItemsElt.Elements(m_rdlNamespace + @"Textbox").Where(x => { return x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == @"TextBox_" + name; });
            XElement textBoxElt = textBoxElts.SingleOrDefault();
            if (textBoxElt != null)
            {
                textBoxElt.Remove();
                m_dirty = true;
            }
        }

        public void SetEmbeddedImage(string filePath, string embeddedName)
        {
            // The whole file is read into memory; a missing file throws from File.ReadAllBytes
            // before any change is made.
            byte[] bytes = File.ReadAllBytes(filePath);
            // Base64 with no line breaks, stored as the ImageData text.
            string base64String = Convert.ToBase64String(bytes, Base64FormattingOptions.None);
            string mimeType;
            // The MIME type comes only from the file extension. The bytes are not inspected.
            string extension = Path.GetExtension(filePath);
            if (extension != null)
            {
                // ToLower makes the check case-insensitive. Any other extension, including none,
                // throws before the report changes.
                switch (extension.ToLower())
                {
                    case ".jpg":
                    case ".jpeg":
                        mimeType = @"image/jpeg";
                        break;

                    case ".gif":
                        mimeType = @"image/gif";
                        break;

                    case ".png":
                        mimeType = @"image/png";
                        break;

                    case ".bmp":
                        mimeType = @"image/bmp";
                        break;

                    default:
                        throw new ApplicationException(@"Invalid image file type to map to MIME type");
                }

                // EmbeddedImages sits directly under the report root and is created on first use.
                XElement embeddedImagesElt = m_root.Element(m_rdlNamespace + @"EmbeddedImages");
                if (embeddedImagesElt == null)
                {
                    embeddedImagesElt = new XElement(m_rdlNamespace + @"EmbeddedImages");
                    m_root.Add(embeddedImagesElt);
                }

                IEnumerable<XElement> embeddedImageElts =
                    embeddedImagesElt.Elements(m_rdlNamespace + @"EmbeddedImage");
                var existingEmbeddedImageElts =
                    embeddedImageElts.Where(
                        x => x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == embeddedName);
                XElement embeddedImageElt = existingEmbeddedImageElts.SingleOrDefault();
                // Replaces an image with the same name instead of adding a duplicate.
                if (embeddedImageElt != null)
                {
                    embeddedImageElt.Remove();
                }

                embeddedImageElt =
                    new XElement(
                        m_rdlNamespace + @"EmbeddedImage",
                        new XAttribute(@"Name", embeddedName),
                        new XElement(m_rdlNamespace + "MIMEType", mimeType),
                        new XElement(m_rdlNamespace + "ImageData", base64String)
                    );

                // The new image is appended at the end, so replacing one moves it to the end of
                // the list.
                embeddedImagesElt.Add(embeddedImageElt);
                m_dirty = true;
            }
        }

        /// <summary>
        /// Refers to an embedded image by name only; nothing checks that SetEmbeddedImage created
        /// it. FitProportional scales the image into the box while keeping its aspect ratio.
        /// </summary>
        public void AddImageBox(string name, string embeddedName, double top_inches, double left_inches, double height_inches, double width_inches)
        {
            XElement imageBoxElt =
                new XElement(
                    m_rdlNamespace + "Image",
                        new XAttribute(@"Name", @"Image_" + name),
                        new XElement(m_rdlNamespace + "Source", @"Embedded"),
                        new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, embeddedName),
                        new XElement(m_rdlNamespace + "Sizing", @"FitProportional"),
                        new XElement(m_rdlNamespace + @"Top", top_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                        new XElement(m_rdlNamespace + @"Left", left_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                        new XElement(m_rdlNamespace + @"Height", height_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                        new XElement(m_rdlNamespace + @"Width", width_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX),
                        new XElement(
                            m_rdlNamespace + "Style",
                                new XElement(m_rdlNamespace + "Border", new XElement(m_rdlNamespace + "Style", "None"))
                        )
                    );

            m_reportItemsElt.Add(imageBoxElt);
            m_dirty = true;
        }

        public void RemoveImageBox(string name)
        {
            // Same direct-child lookup as the other remove methods, using the Image_ prefix
            // AddImageBox writes. A missing image leaves the report unchanged and not dirty.
            IEnumerable<XElement> imageBoxElts = m_reportItemsElt.Elements(m_rdlNamespace + @"Image").Where(x => { return x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == @"Image_" + name; });
            XElement imageBoxElt = imageBoxElts.SingleOrDefault();
            if (imageBoxElt != null)
            {
                imageBoxElt.Remove();
                m_dirty = true;
            }
        }

        public void SetCustomProperty(string propertyName, string propertyValue)
        {
            // CustomProperties lives directly under the root and is created on first use.
            XElement customPropertiesElt = m_root.Element(m_rdlNamespace + "CustomProperties");
            if (customPropertiesElt == null)
            {
                customPropertiesElt = new XElement(m_rdlNamespace + "CustomProperties");
                m_root.Add(customPropertiesElt);
            }

            // Property names are qualified with this type's full name so they do not clash with
            // other custom properties. GetCustomProperty uses the same key.
            IEnumerable<XElement> customPropertyElts = customPropertiesElt.Elements(m_rdlNamespace + "CustomProperty").Where(x => { return x.Element(m_rdlNamespace + @"Name") != null && x.Element(m_rdlNamespace + @"Name").Value == this.GetType().FullName + @":" + propertyName; });
            // SingleOrDefault throws when the same qualified name appears twice.
            XElement customPropertyElt = customPropertyElts.SingleOrDefault();
            if (customPropertyElt != null)
            {
                customPropertyElt.Remove();
            }

            // Replacing removes the old entry and appends a new one, so the property moves to the
            // end of the list.
            customPropertyElt =
                new XElement(
                    m_rdlNamespace + "CustomProperty",
                        new XElement(m_rdlNamespace + "Name", this.GetType().FullName + @":" + propertyName),
                        new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, propertyValue)
                );

            customPropertiesElt.Add(customPropertyElt);
            m_dirty = true;
        }

        public void SetAuthorDescription(string author, string description)
        {
            // A null argument leaves that element unchanged. An empty string overwrites it.
            if(author != null)
            {
                // A missing Author element is appended at the end of the root.
                XElement authorElt = m_root.Element(m_rdlNamespace + ELEMENT_NAME_AUTHOR);
                if (authorElt== null)
                {
                    authorElt = new XElement(m_rdlNamespace + ELEMENT_NAME_AUTHOR, author);
                    m_root.Add(authorElt);
                }
                else
                {
                    authorElt.Value = author;
                }
                m_dirty = true;
            }

            if(description != null)
            {
                // A missing Description element is appended at the end of the root, like Author.
                XElement descriptionElt = m_root.Element(m_rdlNamespace + ELEMENT_NAME_DESCRIPTION);
                if (descriptionElt == null)
                {
                    descriptionElt = new XElement(m_rdlNamespace + ELEMENT_NAME_DESCRIPTION, description);
                    m_root.Add(descriptionElt);
                }
                else
                {
                    descriptionElt.Value = description;
                }
                m_dirty = true;
            }
        }

        /// <summary>
        /// Width and height in inches; for example 8.5 by 11 gives "8.50in" and "11.00in". Missing
        /// elements are appended to Page before the values are set.
        /// </summary>
        public void SetPrintPageSize(double width_inches, double height_inches)
        {
            XElement pageWidthElt = m_pageElt.Element(m_rdlNamespace + ELEMENT_NAME_PAGE_WIDTH);
            if (pageWidthElt == null)
            {
                pageWidthElt = new XElement(m_rdlNamespace + ELEMENT_NAME_PAGE_WIDTH);
                m_pageElt.Add(pageWidthElt);
            }

            XElement pageHeightElt = m_pageElt.Element(m_rdlNamespace + ELEMENT_NAME_PAGE_HEIGHT);
            if (pageHeightElt == null)
            {
                pageHeightElt = new XElement(m_rdlNamespace + ELEMENT_NAME_PAGE_HEIGHT);
                m_pageElt.Add(pageHeightElt);
            }

            XElement interactiveWidthElt = m_pageElt.Element(m_rdlNamespace + ELEMENT_NAME_INTERACTIVE_WIDTH);
            if (interactiveWidthElt == null)
            {
                interactiveWidthElt = new XElement(m_rdlNamespace + ELEMENT_NAME_INTERACTIVE_WIDTH);
                m_pageElt.Add(interactiveWidthElt);
            }

            XElement interactiveHeightElt = m_pageElt.Element(m_rdlNamespace + ELEMENT_NAME_INTERACTIVE_HEIGHT);
            if (interactiveHeightElt == null)
            {
                interactiveHeightElt = new XElement(m_rdlNamespace + ELEMENT_NAME_INTERACTIVE_HEIGHT);
                m_pageElt.Add(interactiveHeightElt);
            }

            // The interactive size is kept equal to the print size.
            pageWidthElt.Value = interactiveWidthElt.Value = width_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX;
            pageHeightElt.Value = interactiveHeightElt.Value = height_inches.ToString(@"0.00", CultureInfo.InvariantCulture) + SIZE_INCHES_SUFFIX;
            m_dirty = true;
        }

        /// <summary>
        /// SaveOptions.None writes indented XML. m_dirty is cleared only after the save returns, so
        /// a failed save leaves the report dirty.
        /// </summary>
        public void Save()
        {
            if (m_dirty)
            {
                m_report.Save(m_filePath, SaveOptions.None);
                m_dirty = false;
            }
        }

        public string GetCustomProperty(string propertyName)
        {
            // Delegates to the static overload on this report's root, which throws rather than
            // returning null when the property is absent.
            return GetCustomProperty(m_root, propertyName);
        }

        /// <summary>
        /// Reverse of AddTable for the table named Table_ plus name: reads sizes, data set,
        /// columns, filter, grouping, sort, summaries and colours so that passing them back to
        /// AddTable builds an equivalent table. groupFieldIndex is an input giving where the group
        /// field goes back into fields. Missing elements surface as ApplicationException, turned
        /// from NullReferenceException by the try blocks.
        /// </summary>
        public void RecoverTable(string name, out double width_inches, out double height_inches, out double top_inches, out double left_inches,
                                  out string dataSetName, out List<string> fields, out string filterField,
                                  out string groupField, int groupFieldIndex, out int groupMinutes, out bool groupExpand, out bool summaryOnly,
                                  out string sortFieldPrimary, out string sortFieldSecondary, out SortDirection sortDirectionPrimary,
                                  out SortDirection sortDirectionSecondary, out List<string> summaryCaptions, out List<string> summaryFields, out List<string> summaryFunctions,
                                  out List<bool> summaryGroups, out List<bool> summaryTables, out bool fieldRowCount, out bool summaryRowCount, out string rowCountHeader, out string rowCountSummaryCaption,
                                  out string backgroundColour, out string foregroundColour, out string headerBackgroundColour, out string headerForegroundColour, out bool checkboard,
                                  out string label, out string noRowsText)
        {
            // Receives bucket minutes from GetField calls whose minutes are not needed.
            int fieldMinutes;
            IEnumerable<XElement> tableElts = m_reportItemsElt.Elements(m_rdlNamespace + @"Tablix").Where(x => { return x.Attribute(@"Name") != null && x.Attribute(@"Name").Value == @"Table_" + name; });
            // SingleOrDefault throws InvalidOperationException when two tables share the name.
            var tableElt = tableElts.SingleOrDefault();
            if (tableElt == null)
                throw new ApplicationException(@"Unable to find table element");

            try
            {
                // Element returns null when an element is missing, so .Value throws
                // NullReferenceException, which the catch turns into ApplicationException.
                string width = tableElt.Element(m_rdlNamespace + ELEMENT_NAME_WIDTH).Value;
                string height = tableElt.Element(m_rdlNamespace + ELEMENT_NAME_HEIGHT).Value;
                string top = tableElt.Element(m_rdlNamespace + "Top").Value;
                string left = tableElt.Element(m_rdlNamespace + "Left").Value;
                // GetSizeInches accepts several units, so a table whose sizes are in centimetres
                // still reads back in inches.
                width_inches = GetSizeInches(width);
                height_inches = GetSizeInches(height);
                top_inches = GetSizeInches(top);
                left_inches = GetSizeInches(left);
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException(@"Unable to find table size elements");
            }

            try
            {
                dataSetName = tableElt.Element(m_rdlNamespace + @"DataSetName").Value;
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException(@"Unable to find table data set element");
            }

            IList<XElement> rowElts;
            try
            {
                // Materialised so rows can be taken by position: row 0 is the header, row 1 the
                // detail row, the rest summaries.
                rowElts = tableElt.Element(m_rdlNamespace + @"TablixBody").Element(m_rdlNamespace + @"TablixRows").Elements(m_rdlNamespace + @"TablixRow").ToList();
                // Header and detail rows are always written first, so any table with fewer than
                // two rows is rejected.
                if (rowElts.Count < MINIMUM_ROW_COUNT)
                    throw new ApplicationException(@"Unable to find at least two table row elements");
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException(@"Unable to find table row elements");
            }

            fields = new List<string>();
            fieldRowCount = false;
            rowCountHeader = string.Empty;
            try
            {
                // Detail values in column order; each is a field expression or the row number
                // expression.
                IEnumerable<XElement> detailElts = rowElts[1].Element(m_rdlNamespace + @"TablixCells").Elements(m_rdlNamespace + @"TablixCell").Elements(m_rdlNamespace + @"CellContents").Elements(m_rdlNamespace + @"Textbox").Elements(m_rdlNamespace + @"Paragraphs").Elements(m_rdlNamespace + @"Paragraph").Elements(m_rdlNamespace + @"TextRuns").Elements(m_rdlNamespace + @"TextRun").Elements(m_rdlNamespace + ELEMENT_NAME_VALUE);
                // Counts columns, not rows; it picks the header cell above the row number column.
                int iRow = 0;
                foreach (var detailElt in detailElts)
                {
                    string field = detailElt.Value;
                    // The row number column is detected by its fixed expression, and its header
                    // text is read from the same position in the header row.
                    if (field.Equals(@"=RowNumber(Nothing)"))
                    {
                        fieldRowCount = true;
                        List<XElement> summaryElts =
                            rowElts[0].Element(m_rdlNamespace + @"TablixCells").Elements(m_rdlNamespace + @"TablixCell").Elements(m_rdlNamespace + @"CellContents").Elements(m_rdlNamespace + @"Textbox").Elements(m_rdlNamespace + @"Paragraphs").Elements(m_rdlNamespace + @"Paragraph").Elements(m_rdlNamespace + @"TextRuns").Elements(m_rdlNamespace + @"TextRun").Elements(m_rdlNamespace + ELEMENT_NAME_VALUE).ToList();
                        // Leaves rowCountHeader empty when the header row has fewer values than
                        // the detail row.
                        if (summaryElts.Count > iRow)
                        {
                            rowCountHeader = summaryElts[iRow].Value;
                        }
                    }
                    else
                    {
                        // Expressions that match no known field are dropped, so the recovered
                        // fields can be shorter than the table's columns.
                        string resultGetField = GetField(dataSetName, field, out fieldMinutes);
                        if (resultGetField != null)
                        {
                            fields.Add(resultGetField);
                        }
                    }

                    // Advances for every detail cell, recognised or not, so header positions stay
                    // aligned with detail positions.
                    iRow++;
                }
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException(@"Unable to find table field elements");
            }

            filterField = NO_FILTER;
            XElement filterMemberElt = tableElt.Element(m_rdlNamespace + @"Filters");
            if (filterMemberElt != null)
            {
                try
                {
                    string filterValue = filterMemberElt.Element(m_rdlNamespace + @"Filter").Element(m_rdlNamespace + @"FilterExpression").Value;
                    // The filter expression is matched by exact text against the filter lookup; an
                    // unknown expression falls back to NO_FILTER.
                    filterField = GetFilter(dataSetName, filterValue);
                    if (filterField == null)
                    {
                        filterField = NO_FILTER;
                    }
                }
                catch (NullReferenceException)
                {
                    throw new ApplicationException(@"Unable to find table filter value element");
                }
            }

            // Summaries start after the header and detail rows; a grouped table moves this start
            // past its group summary rows.
            int nextRowIndex = MINIMUM_ROW_COUNT;
            List<string> originalSummaryCaptions = new List<string>();
            List<string> originalSummaryFields = new List<string>();
            List<string> originalSummaryFunctions = new List<string>();
            List<bool> originalSummaryTables = new List<bool>();
            List<bool> originalSummaryGroups = new List<bool>();
            groupField = NO_GROUPING;
            groupExpand = summaryOnly = false;
            IEnumerable<XElement> groupElts;
            try
            {
                // In AddTable output only a grouping Group carries GroupExpressions; the details
                // Group of an ungrouped table has none and is not counted.
                groupElts =
                    tableElt.Element(m_rdlNamespace + @"TablixRowHierarchy").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"Group").Elements(m_rdlNamespace + @"GroupExpressions").Elements(m_rdlNamespace + @"GroupExpression");
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("Unable to find table grouping elements");
            }

            // Stays 0 for an ungrouped table.
            groupMinutes = 0;
            // Exactly one group expression means the table is grouped. If there are none, the
            // table is ungrouped. If there are more, it was not built by AddTable.
            if (1 == groupElts.Count())
            {
                string groupFieldOutputText = groupElts.First().Value;
                // groupMinutes comes from the bucket wrapper around the field, for example 60 for
                // an hourly grouping.
                groupField = GetField(dataSetName, groupFieldOutputText, out groupMinutes);
                // An unrecognised group expression makes the table read as ungrouped.
                if (groupField == null)
                {
                    groupField = NO_GROUPING;
                }
                else
                {
                    if (!fields.Contains(groupField))
                    {
                        // AddTable removes the group field from the columns, so it is put back at
                        // the caller's index so that fields match what AddTable expects.
                        fields.Insert(groupFieldIndex, groupField);
                    }

                    List<XElement> detailsVisibilityGroupElts;
                    List<XElement> detailsToggleElts;
                    List<XElement> groupKeepWithGroupElts;
                    try
                    {
                        // These paths look one level down, inside the top members' nested
                        // TablixMembers, where AddTable put the details member and the group
                        // summary members.
                        detailsVisibilityGroupElts = tableElt.Element(m_rdlNamespace + @"TablixRowHierarchy").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"Visibility").Elements(m_rdlNamespace + @"Hidden").ToList();
                        detailsToggleElts = tableElt.Element(m_rdlNamespace + @"TablixRowHierarchy").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"Visibility").Elements(m_rdlNamespace + @"ToggleItem").ToList();
                        groupKeepWithGroupElts = tableElt.Element(m_rdlNamespace + @"TablixRowHierarchy").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"KeepWithGroup").ToList();
                    }
                    catch (NullReferenceException)
                    {
                        throw new ApplicationException("Unable to find table group visibility or summary elements");
                    }

                    // A ToggleItem exists only when the table is not summary-only. Its Hidden
                    // value is the inverse of groupExpand.
                    if (1 == detailsToggleElts.Count)
                    {
                        if (1 == detailsVisibilityGroupElts.Count)
                        {
                            // groupExpand is the inverse of Hidden, so "false" gives true.
                            groupExpand = !bool.Parse(detailsVisibilityGroupElts.First().Value);
                        }
                        else
                            throw new ApplicationException("Invalid number of group visibility elements encountered");
                    }
                    else if (detailsToggleElts.Count == 0)
                    {
                        // summaryOnly is set without reading Hidden, because AddTable writes
                        // summary-only details hidden with no toggle.
                        summaryOnly = true;
                    }
                    else
                        throw new ApplicationException("Invalid number of group toggle elements encountered");

                    // Group summary rows follow the header and detail rows. Their count equals the
                    // number of KeepWithGroup members nested under the group, because AddTable
                    // writes one per group summary row.
                    if (rowElts.Count > MINIMUM_ROW_COUNT)
                    {
                        // Table summary parsing later starts after the group summary rows.
                        nextRowIndex += groupKeepWithGroupElts.Count;
                        // The number of group summary rows comes from the member count; the table
                        // summary parse later starts where this loop stops.
                        for (int iRow = MINIMUM_ROW_COUNT; iRow < MINIMUM_ROW_COUNT + groupKeepWithGroupElts.Count; iRow++)
                        {
                            try
                            {
                                IEnumerable<XElement> summaryFieldElts = rowElts[iRow].Element(m_rdlNamespace + @"TablixCells").Elements(m_rdlNamespace + @"TablixCell").Elements(m_rdlNamespace + @"CellContents").Elements(m_rdlNamespace + @"Textbox").Elements(m_rdlNamespace + @"Paragraphs").Elements(m_rdlNamespace + @"Paragraph").Elements(m_rdlNamespace + @"TextRuns").Elements(m_rdlNamespace + @"TextRun").Elements(m_rdlNamespace + ELEMENT_NAME_VALUE);
                                foreach (XElement summaryFieldElt in summaryFieldElts)
                                {
                                    string summaryField = summaryFieldElt.Value;
                                    // Empty cells do not start with '=' and row count summaries
                                    // contain CStr(CountRows()); both are skipped here, and the
                                    // row count is restored from the table summary rows instead.
                                    if (summaryField.StartsWith(@"=") && -1 == summaryField.IndexOf(@"CStr(CountRows())"))
                                    {
                                        summaryField = summaryField.Substring(1);
                                        int indexEqual = summaryField.IndexOf(@"=");
                                        if (-1 != indexEqual)
                                        {
                                            // A summary value is written as ="Caption="+CStr(...).
                                            // After the leading '=' is removed, the first '='
                                            // separates the quoted caption from the expression.
                                            string captionValue = summaryField.Substring(0, indexEqual).Trim(@"""".ToCharArray());
                                            // For example ="Avg="+CStr(x) loses its leading '=',
                                            // then the first '=' splits "Avg, trimmed to Avg, from
                                            // "+CStr(x), trimmed of the quote and plus to CStr(x).
                                            string fieldValue = summaryField.Substring(indexEqual + 1).Trim(@"""".ToCharArray()).Trim(@"+".ToCharArray());
                                            if (fieldValue.StartsWith(CONVERT_TO_STRING + @"("))
                                            {
                                                // Drops CStr( and the last character, its closing
                                                // parenthesis.
                                                fieldValue = fieldValue.Substring(CONVERT_TO_STRING.Length + @"(".Length);
                                                fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                            }
                                            // Boolean First/Last summaries are wrapped as IIF(1 =
                                            // f(x), True, False). Only the f(x) part, up to the
                                            // first comma, is kept.
                                            if (fieldValue.StartsWith(@"IIF(1 = "))
                                            {
                                                fieldValue = fieldValue.Substring(@"IIF(1 = ".Length);
                                                indexEqual = fieldValue.IndexOf(@",");
                                                if (-1 != indexEqual)
                                                {
                                                    fieldValue = fieldValue.Substring(0, indexEqual);
                                                }
                                            }

                                            // First tries the expression as a plain field or
                                            // derived field. Only when that fails is it unpicked
                                            // as an aggregate over a converted field.
                                            string fieldValueConvertedField = GetField(dataSetName, @"=" + fieldValue, out fieldMinutes, false);
                                            // check false avoids a debugger break for the expected
                                            // miss when the text is an aggregate and not a field.
                                            if (fieldValueConvertedField == null)
                                            {
                                                // Time summaries: drops the formatter prefix and
                                                // cuts at the last comma, which removes ",
                                                // Parameters)" and leaves the aggregate call.
                                                if (fieldValue.StartsWith(@"Code.FormatSecondsTimeValue("))
                                                {
                                                    fieldValue = fieldValue.Substring(@"Code.FormatSecondsTimeValue(".Length);
                                                    int indexParameters = fieldValue.LastIndexOf(@",");
                                                    if (-1 != indexParameters)
                                                    {
                                                        fieldValue = fieldValue.Substring(0, indexParameters);
                                                    }
                                                    else
                                                    {
                                                        fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                                    }
                                                }
                                                else if (fieldValue.StartsWith(@"DateTime.FromOADate("))
                                                {
                                                    // Date summaries: drops the wrapper and its closing
                                                    // parenthesis, leaving the aggregate over the OLE
                                                    // date conversion.
                                                    fieldValue = fieldValue.Substring(@"DateTime.FromOADate(".Length);
                                                    fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                                }
                                                // The text before the first '(' is the outer
                                                // function: Round, CDbl or an aggregate name.
                                                indexEqual = fieldValue.IndexOf(@"(");
                                                if (-1 != indexEqual)
                                                {
                                                    string convertValue = fieldValue.Substring(0, indexEqual);
                                                    if (convertValue.Equals(CONVERT_ROUND))
                                                    {
                                                        // convertValue and fieldValue start with the same
                                                        // text here, so the '(' position found in
                                                        // convertValue below is also the '(' after the
                                                        // function name in fieldValue.
                                                        convertValue = fieldValue.Substring(indexEqual + 1);
                                                        fieldValue = fieldValue.Substring(indexEqual + 1);
                                                        // Strips the trailing rounding parameters plus the
                                                        // closing parenthesis of Round. For example,
                                                        // "Sum(CDbl(x)),1,System.MidpointRounding.AwayFromZero)"
                                                        // becomes "Sum(CDbl(x))".
                                                        fieldValue = fieldValue.Substring(0, fieldValue.Length - CONVERT_ROUND_PARAMETERS.Length - 1);
                                                        indexEqual = convertValue.IndexOf(@"(");
                                                        if (-1 != indexEqual)
                                                        {
                                                            convertValue = convertValue.Substring(0, indexEqual);
                                                        }
                                                    }
                                                    // A remaining outer CDbl becomes a no-function
                                                    // summary whose field is the remaining text as it
                                                    // stands.
                                                    if (convertValue.Equals(CONVERT_TO_NUMBER))
                                                    {
                                                        string aggregateField = fieldValue;

                                                        // A bare CDbl(...) at this level can only come from
                                                        // the no-function path. That is why the function is
                                                        // recorded as NO_FUNCTION and the inner text is kept
                                                        // unchanged as the field.
                                                        originalSummaryCaptions.Add(captionValue);
                                                        originalSummaryFunctions.Add(NO_FUNCTION);
                                                        // Rows rebuilt from group summary rows are marked
                                                        // group-only. CombineSummaries later merges them
                                                        // with matching table summaries.
                                                        originalSummaryTables.Add(false);
                                                        originalSummaryGroups.Add(true);
                                                        originalSummaryFields.Add(aggregateField);
                                                    }
                                                    else
                                                    {
                                                        // Argument of the aggregate, after its name and '(';
                                                        // the trailing ')' is removed next.
                                                        string fieldToAggregate = fieldValue.Substring(indexEqual + 1);
                                                        if (fieldToAggregate.EndsWith(@")"))
                                                        {
                                                            fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                            // Numeric summaries: strips CDbl( and its closing
                                                            // parenthesis.
                                                            if (fieldToAggregate.StartsWith(CONVERT_TO_NUMBER + @"("))
                                                            {
                                                                fieldToAggregate = fieldToAggregate.Substring(CONVERT_TO_NUMBER.Length + @"(".Length);
                                                                fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                            }
                                                            if (fieldToAggregate.EndsWith(@".ToOADate())") && fieldToAggregate.StartsWith(@"IIF(IsNothing(Code.FormatOptionalDateTime("))
                                                            {
                                                                // Date summaries: keeps the text between the IIF
                                                                // prefix and the first ')' after it, which is the
                                                                // field expression when it has no parentheses of its
                                                                // own.
                                                                fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.IndexOf(@".ToOADate())"));
                                                                fieldToAggregate = fieldToAggregate.Substring(@"IIF(IsNothing(Code.FormatOptionalDateTime(".Length);
                                                                indexEqual = fieldToAggregate.IndexOf(@")");
                                                                if (-1 != indexEqual)
                                                                {
                                                                    fieldToAggregate = fieldToAggregate.Substring(0, indexEqual);
                                                                }
                                                            }
                                                            else if (fieldToAggregate.StartsWith(@"Code.GetSecondsFromTime("))
                                                            {
                                                                // Time summaries: strips Code.GetSecondsFromTime(
                                                                // and its closing parenthesis.
                                                                fieldToAggregate = fieldToAggregate.Substring(@"Code.GetSecondsFromTime(".Length);
                                                                fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                            }
                                                            else if (fieldToAggregate.StartsWith(CONVERT_TO_INT + "(" + CONVERT_TO_BOOL + "("))
                                                            {
                                                                fieldToAggregate = fieldToAggregate.Substring(CONVERT_TO_INT.Length + @"(".Length + CONVERT_TO_BOOL.Length + @"(".Length);
                                                                // Drops the two closing parentheses of
                                                                // System.Convert.ToInt32(CBool(...)).
                                                                fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 2);
                                                            }
                                                            // check true, so a miss breaks into an attached
                                                            // debugger and the summary is dropped.
                                                            fieldToAggregate = GetField(dataSetName, @"=" + fieldToAggregate, out fieldMinutes, true);
                                                            if (fieldToAggregate != null)
                                                            {
                                                                originalSummaryCaptions.Add(captionValue);
                                                                originalSummaryFunctions.Add(convertValue);
                                                                originalSummaryTables.Add(false);
                                                                originalSummaryGroups.Add(true);
                                                                originalSummaryFields.Add(fieldToAggregate);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // An expression with no '(' at all is kept as the
                                                    // field text with no function.
                                                    string fieldValueUnConverted = fieldValue;

                                                    originalSummaryCaptions.Add(captionValue);
                                                    originalSummaryFunctions.Add(NO_FUNCTION);
                                                    originalSummaryTables.Add(false);
                                                    originalSummaryGroups.Add(true);
                                                    originalSummaryFields.Add(fieldValueUnConverted);
                                                }
                                            }
                                            else
                                            {
                                                // A plain field or derived field expression becomes
                                                // a no-function summary.
                                                string fieldValueConverted = fieldValueConvertedField;

                                                originalSummaryCaptions.Add(captionValue);
                                                originalSummaryFunctions.Add(NO_FUNCTION);
                                                originalSummaryTables.Add(false);
                                                originalSummaryGroups.Add(true);
                                                originalSummaryFields.Add(fieldValueConverted);
                                            }
                                        }
                                    }
                                }
                            }
                            catch (NullReferenceException)
                            {
                                throw new ApplicationException(@"Unable to find table group summary fields");
                            }
                        }
                    }
                }
            }
            else if (groupElts.Count() > 1)
                throw new ApplicationException("Invalid number of group elements encountered");
            else
            {
                try
                {
                    // Ungrouped tables keep Visibility on the top-level details member; no Hidden
                    // element means details are shown.
                    var detailsVisibilityHiddenElts = tableElt.Element(m_rdlNamespace + @"TablixRowHierarchy").Elements(m_rdlNamespace + @"TablixMembers").Elements(m_rdlNamespace + @"TablixMember").Elements(m_rdlNamespace + @"Visibility").Elements(m_rdlNamespace + @"Hidden");
                    if (1 == detailsVisibilityHiddenElts.Count())
                    {
                        // bool.Parse accepts the "true" or "false" text AddTable writes.
                        summaryOnly = bool.Parse(detailsVisibilityHiddenElts.First().Value);
                    }
                    else if (detailsVisibilityHiddenElts.Count() > 1)
                        throw new ApplicationException("Invalid number of group visibility elements encountered");
                }
                catch (NullReferenceException)
                {
                    throw new ApplicationException("Unable to find table details element");
                }
            }

            sortFieldPrimary = DEFAULT_SORT;
            sortFieldSecondary = NO_SORT;
            sortDirectionSecondary = sortDirectionPrimary = SortDirection.Ascending;
            // A missing SortExpressions element leaves the default sort with ascending directions.
            XElement sortMemberElt = tableElt.Element(m_rdlNamespace + @"SortExpressions");
            if (sortMemberElt != null)
            {
                try
                {
                    List<XElement> sortExpressionElts = sortMemberElt.Elements(m_rdlNamespace + @"SortExpression").ToList();
                    if (1 == sortExpressionElts.Count())
                    {
                        // The Value holds a field expression, mapped to a display name below.
                        sortFieldPrimary = sortExpressionElts[0].Element(m_rdlNamespace + ELEMENT_NAME_VALUE).Value;
                        sortDirectionPrimary = ParseEnum.Parse<SortDirection>(sortExpressionElts[0].Element(m_rdlNamespace + @"Direction").Value);
                    }
                    else if (2 == sortExpressionElts.Count())
                    {
                        sortFieldPrimary = sortExpressionElts[0].Element(m_rdlNamespace + ELEMENT_NAME_VALUE).Value;
                        sortDirectionPrimary = ParseEnum.Parse<SortDirection>(sortExpressionElts[0].Element(m_rdlNamespace + @"Direction").Value);
                        sortFieldSecondary = sortExpressionElts[1].Element(m_rdlNamespace + ELEMENT_NAME_VALUE).Value;
                        sortDirectionSecondary = ParseEnum.Parse<SortDirection>(sortExpressionElts[1].Element(m_rdlNamespace + @"Direction").Value);
                    }
                    else
                        new ApplicationException("Invalid number of sort orders defined in report");
                }
                catch (NullReferenceException)
                {
                    throw new ApplicationException("Unable to find table sort expression elements");
                }
            }

            if (!sortFieldPrimary.Equals(DEFAULT_SORT))
            {
                // An expression that is not a known field falls back to DEFAULT_SORT; minutes are
                // ignored because sort keys are not bucketed.
                sortFieldPrimary = GetField(dataSetName, sortFieldPrimary, out fieldMinutes);
                if (sortFieldPrimary == null)
                {
                    sortFieldPrimary = DEFAULT_SORT;
                }
            }

            if (!sortFieldSecondary.Equals(NO_SORT))
            {
                // An unknown secondary sort expression falls back to NO_SORT.
                sortFieldSecondary = GetField(dataSetName, sortFieldSecondary, out fieldMinutes);
                if (sortFieldSecondary == null)
                {
                    sortFieldSecondary = NO_SORT;
                }
            }

            summaryCaptions = new List<string>();
            summaryFields = new List<string>();
            summaryFunctions = new List<string>();
            summaryTables = new List<bool>();
            summaryGroups = new List<bool>();
            summaryRowCount = false;
            rowCountSummaryCaption = string.Empty;
            // Every row from nextRowIndex onward is treated as a table summary row.
            for (int iRow = nextRowIndex; iRow < rowElts.Count; iRow++)
            {
                try
                {
                    IEnumerable<XElement> summaryFieldElts = rowElts[iRow].Element(m_rdlNamespace + @"TablixCells").Elements(m_rdlNamespace + @"TablixCell").Elements(m_rdlNamespace + @"CellContents").Elements(m_rdlNamespace + @"Textbox").Elements(m_rdlNamespace + @"Paragraphs").Elements(m_rdlNamespace + @"Paragraph").Elements(m_rdlNamespace + @"TextRuns").Elements(m_rdlNamespace + @"TextRun").Elements(m_rdlNamespace + @"Value");
                    foreach (var summaryFieldElt in summaryFieldElts)
                    {
                        string summaryField = summaryFieldElt.Value;
                        if (summaryField.StartsWith(@"="))
                        {
                            // A row count summary sets summaryRowCount and its caption instead of
                            // adding a summary entry.
                            if (-1 != summaryField.IndexOf(@"CStr(CountRows())"))
                            {
                                summaryRowCount = true;
                                // Example: for ="Rows="+CStr(CountRows()) the '=' is at index 5 of
                                // the text after the first character, and Substring(1, 5) is "Rows
                                // with its leading quote, trimmed to Rows.
                                int indexEqual = summaryField.Substring(1).IndexOf(@"=");
                                if (-1 != indexEqual)
                                {
                                    string captionValue = summaryField.Substring(1, indexEqual);
                                    rowCountSummaryCaption = captionValue.Trim(@"""".ToCharArray());
                                }
                            }
                            else
                            {
                                summaryField = summaryField.Substring(1);
                                int indexEqual = summaryField.IndexOf(@"=");
                                if (-1 != indexEqual)
                                {
                                    // A summary value is written as ="Caption="+CStr(...). After
                                    // the leading '=' is removed, the first '=' separates the
                                    // quoted caption from the expression. A caption that itself
                                    // contains '=' would split early.
                                    string captionValue = summaryField.Substring(0, indexEqual).Trim(@"""".ToCharArray());
                                    string fieldValue = summaryField.Substring(indexEqual + 1).Trim(@"""".ToCharArray()).Trim(@"+".ToCharArray());
                                    if (fieldValue.StartsWith(CONVERT_TO_STRING + @"("))
                                    {
                                        fieldValue = fieldValue.Substring(CONVERT_TO_STRING.Length + @"(".Length);
                                        fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                    }
                                    if (fieldValue.StartsWith(@"IIF(1 = "))
                                    {
                                        fieldValue = fieldValue.Substring(@"IIF(1 = ".Length);
                                        indexEqual = fieldValue.IndexOf(@",");
                                        if (-1 != indexEqual)
                                        {
                                            fieldValue = fieldValue.Substring(0, indexEqual);
                                        }
                                    }

                                    // A successful lookup means the value is a plain or derived
                                    // field shown with no function.
                                    string fieldValueConvertedField = GetField(dataSetName, @"=" + fieldValue, out fieldMinutes, false);
                                    if (fieldValueConvertedField == null)
                                    {
                                        if (fieldValue.StartsWith(@"Code.FormatSecondsTimeValue("))
                                        {
                                            fieldValue = fieldValue.Substring(@"Code.FormatSecondsTimeValue(".Length);
                                            int indexParameters = fieldValue.LastIndexOf(@",");
                                            if (-1 != indexParameters)
                                            {
                                                fieldValue = fieldValue.Substring(0, indexParameters);
                                            }
                                            else
                                            {
                                                fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                            }
                                        }
                                        else if (fieldValue.StartsWith(@"DateTime.FromOADate("))
                                        {
                                            fieldValue = fieldValue.Substring(@"DateTime.FromOADate(".Length);
                                            fieldValue = fieldValue.Substring(0, fieldValue.Length - 1);
                                        }
                                        // Example: after CStr is stripped,
                                        // Round(Avg(CDbl(Fields!X.Value)),1,System.MidpointRounding.AwayFromZero)
                                        // misses GetField. The outer function is Round, so the
                                        // parameters and one parenthesis are cut, leaving
                                        // Avg(CDbl(Fields!X.Value)); convertValue becomes Avg, the
                                        // argument loses CDbl, and GetField maps =Fields!X.Value
                                        // to X.
                                        indexEqual = fieldValue.IndexOf(@"(");
                                        if (-1 != indexEqual)
                                        {
                                            string convertValue = fieldValue.Substring(0, indexEqual);
                                            if (convertValue.Equals(CONVERT_ROUND))
                                            {
                                                convertValue = fieldValue.Substring(indexEqual + 1);
                                                fieldValue = fieldValue.Substring(indexEqual + 1);
                                                // Same Round unwrapping as for group summaries.
                                                // Whatever is left after the parameters and one
                                                // closing parenthesis is the aggregate call.
                                                fieldValue = fieldValue.Substring(0, fieldValue.Length - CONVERT_ROUND_PARAMETERS.Length - 1);
                                                indexEqual = convertValue.IndexOf(@"(");
                                                if (-1 != indexEqual)
                                                {
                                                    convertValue = convertValue.Substring(0, indexEqual);
                                                }
                                            }
                                            // A remaining outer CDbl becomes a no-function summary
                                            // whose field is the remaining text, as for the group
                                            // summaries.
                                            if (convertValue.Equals(CONVERT_TO_NUMBER))
                                            {
                                                string aggregateField = fieldValue;

                                                summaryCaptions.Add(captionValue);
                                                summaryFunctions.Add(NO_FUNCTION);
                                                // Rows rebuilt from table summary rows are marked
                                                // table-only. CombineSummaries then sets the group
                                                // flag when the same summary also appears among the
                                                // group rows.
                                                summaryTables.Add(true);
                                                summaryGroups.Add(false);
                                                summaryFields.Add(aggregateField);
                                            }
                                            else
                                            {
                                                // indexEqual still points at the '(' after the
                                                // function name, so this is the aggregate's argument
                                                // plus its closing parenthesis.
                                                string fieldToAggregate = fieldValue.Substring(indexEqual + 1);
                                                if (fieldToAggregate.EndsWith(@")"))
                                                {
                                                    fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                    if (fieldToAggregate.StartsWith(CONVERT_TO_NUMBER + @"("))
                                                    {
                                                        fieldToAggregate = fieldToAggregate.Substring(CONVERT_TO_NUMBER.Length + @"(".Length);
                                                        fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                    }
                                                    if (fieldToAggregate.EndsWith(@".ToOADate())") && fieldToAggregate.StartsWith(@"IIF(IsNothing(Code.FormatOptionalDateTime("))
                                                    {
                                                        fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.IndexOf(@".ToOADate())"));
                                                        fieldToAggregate = fieldToAggregate.Substring(@"IIF(IsNothing(Code.FormatOptionalDateTime(".Length);
                                                        indexEqual = fieldToAggregate.IndexOf(@")");
                                                        if (-1 != indexEqual)
                                                        {
                                                            fieldToAggregate = fieldToAggregate.Substring(0, indexEqual);
                                                        }
                                                    }
                                                    else if (fieldToAggregate.StartsWith(@"Code.GetSecondsFromTime("))
                                                    {
                                                        fieldToAggregate = fieldToAggregate.Substring(@"Code.GetSecondsFromTime(".Length);
                                                        fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 1);
                                                    }
                                                    else if (fieldToAggregate.StartsWith(CONVERT_TO_INT + "(" + CONVERT_TO_BOOL + "("))
                                                    {
                                                        fieldToAggregate = fieldToAggregate.Substring(CONVERT_TO_INT.Length + @"(".Length + CONVERT_TO_BOOL.Length + @"(".Length);
                                                        // Drops the two closing parentheses of
                                                        // System.Convert.ToInt32(CBool(...)).
                                                        fieldToAggregate = fieldToAggregate.Substring(0, fieldToAggregate.Length - 2);
                                                    }
                                                    // A field that cannot be recognised drops the whole
                                                    // summary, caption included.
                                                    fieldToAggregate = GetField(dataSetName, @"=" + fieldToAggregate, out fieldMinutes, true);
                                                    if (fieldToAggregate != null)
                                                    {
                                                        summaryCaptions.Add(captionValue);
                                                        summaryFunctions.Add(convertValue);
                                                        summaryTables.Add(true);
                                                        summaryGroups.Add(false);
                                                        summaryFields.Add(fieldToAggregate);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string fieldValueUnConverted = fieldValue;

                                            summaryCaptions.Add(captionValue);
                                            summaryFunctions.Add(NO_FUNCTION);
                                            summaryTables.Add(true);
                                            summaryGroups.Add(false);
                                            summaryFields.Add(fieldValueUnConverted);
                                        }
                                    }
                                    else
                                    {
                                        string fieldValueConverted = fieldValueConvertedField;

                                        summaryCaptions.Add(captionValue);
                                        summaryFunctions.Add(NO_FUNCTION);
                                        summaryTables.Add(true);
                                        summaryGroups.Add(false);
                                        summaryFields.Add(fieldValueConverted);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    throw new ApplicationException("Unable to find table summary row elements");
                }
            }

            // Add back in the group summaries that the HRD supports

            CombineSummaries(summaryCaptions, originalSummaryCaptions, summaryFields, originalSummaryFields, summaryFunctions, originalSummaryFunctions, summaryTables, originalSummaryTables, summaryGroups, originalSummaryGroups);

            try
            {
                // Colours are read from the first cell of the detail row and the first cell of the
                // header row. Every cell in a row shares the same colours.
                backgroundColour = rowElts[MINIMUM_ROW_COUNT - 1].Element(m_rdlNamespace + @"TablixCells").Element(m_rdlNamespace + @"TablixCell").Element(m_rdlNamespace + @"CellContents").Element(m_rdlNamespace + @"Textbox").Element(m_rdlNamespace + @"Style").Element(m_rdlNamespace + @"BackgroundColor").Value;
                foregroundColour = rowElts[MINIMUM_ROW_COUNT - 1].Element(m_rdlNamespace + @"TablixCells").Element(m_rdlNamespace + @"TablixCell").Element(m_rdlNamespace + @"CellContents").Element(m_rdlNamespace + @"Textbox").Element(m_rdlNamespace + @"Paragraphs").Element(m_rdlNamespace + @"Paragraph").Element(m_rdlNamespace + @"TextRuns").Element(m_rdlNamespace + @"TextRun").Element(m_rdlNamespace + @"Style").Element(m_rdlNamespace + @"Color").Value;
                headerBackgroundColour = rowElts[0].Element(m_rdlNamespace + @"TablixCells").Element(m_rdlNamespace + @"TablixCell").Element(m_rdlNamespace + @"CellContents").Element(m_rdlNamespace + @"Textbox").Element(m_rdlNamespace + @"Style").Element(m_rdlNamespace + @"BackgroundColor").Value;
                headerForegroundColour = rowElts[0].Element(m_rdlNamespace + @"TablixCells").Element(m_rdlNamespace + @"TablixCell").Element(m_rdlNamespace + @"CellContents").Element(m_rdlNamespace + @"Textbox").Element(m_rdlNamespace + @"Paragraphs").Element(m_rdlNamespace + @"Paragraph").Element(m_rdlNamespace + @"TextRuns").Element(m_rdlNamespace + @"TextRun").Element(m_rdlNamespace + @"Style").Element(m_rdlNamespace + @"Color").Value;
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("Unable to find table colour elements");
            }

            checkboard = false;
            if (backgroundColour.StartsWith(@"=IIF"))
            {
                checkboard = true;
                // Skips the fixed prefix that AddTable writes for checkboard rows, leaving the
                // background colour followed by a closing quote and parenthesis. The colour is
                // then cut at that quote.
                backgroundColour = backgroundColour.Substring((@"=IIF(1 = RowNumber(Nothing) Mod 2, """ + WHITE_COLOUR + @""", """).Length);
                // The colour ends at the next quote after the fixed prefix.
                int indexQuote = backgroundColour.IndexOf(@"""");
                if (-1 != indexQuote)
                {
                    backgroundColour = backgroundColour.Substring(0, indexQuote);
                }
                else
                {
                    // The exception here is created but never thrown, so a malformed expression
                    // leaves backgroundColour as the text after the prefix.
                    new ApplicationException("Invalid checkboard expression found");
                }
            }

            try
            {
                // AddTable always writes both elements, so only a table edited elsewhere can lack
                // them.
                label = tableElt.Element(m_rdlNamespace + @"DocumentMapLabel").Value;
                noRowsText = tableElt.Element(m_rdlNamespace + @"NoRowsMessage").Value;
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("Unable to find table label or no rows elements");
            }
        }

        /// <summary>
        /// Converts an RDL size string to inches. For example, "2.54cm" gives 1.0, "36pt" gives 0.5
        /// and "3pc" gives 0.5. Every suffix is two characters long, and any other unit throws.
        /// </summary>
        public static double GetSizeInches(string size)
        {
            // Lower-casing lets upper-case units such as "IN" or "CM" match.
            size = size.ToLower();
            double sizeInches;

            if (size.EndsWith(SIZE_INCHES_SUFFIX))
            {
                sizeInches = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture);
            }
            else if (size.EndsWith(@"cm"))
            {
                // Factors used: 0.3937 inches per centimetre, 0.03937 per millimetre, 72 points
                // and 6 picas per inch. Invariant culture means the number must use '.' as its
                // decimal separator.
                sizeInches = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture) * 0.3937;
            }
            else if (size.EndsWith(@"mm"))
            {
                sizeInches = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture) * 0.03937;
            }
            else if (size.EndsWith(@"pt"))
            {
                sizeInches = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture) / 72;
            }
            else if (size.EndsWith(@"pc"))
            {
                sizeInches = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture) / 6;
            }
            else
                throw new ApplicationException("Invalid CSS size unit specified in RDL size element");
            return sizeInches;
        }

        /// <summary>
        /// Reads a property written by SetCustomProperty, keyed by the full type name, a colon and
        /// the name. It never returns null: a missing CustomProperties element, property or Value
        /// each throws ApplicationException, and a null root is turned into one by the catch.
        /// </summary>
        public static string GetCustomProperty(XElement root, string propertyName)
        {
            string result;
            try
            {
                XElement customPropertiesElt = root.Element(m_rdlNamespace + @"CustomProperties");
                if (customPropertiesElt != null)
                {
                    IEnumerable<XElement> customPropertyElts = customPropertiesElt.Elements(m_rdlNamespace + "CustomProperty").Where(x => { return x.Element(m_rdlNamespace + @"Name") != null && x.Element(m_rdlNamespace + @"Name") != null && x.Element(m_rdlNamespace + @"Name").Value == typeof(ReportGenerator).FullName + @":" + propertyName; });
                    // SingleOrDefault throws InvalidOperationException, not ApplicationException,
                    // when the name appears twice.
                    XElement customPropertyElt = customPropertyElts.SingleOrDefault();
                    if (customPropertyElt != null)
                    {
                        XElement customPropertyValueElt = customPropertyElt.Element(m_rdlNamespace + ELEMENT_NAME_VALUE);
                        if (customPropertyValueElt != null)
                        {
                            result = customPropertyValueElt.Value;
                        }
                        else
                            throw new ApplicationException("Unable to find specified custom property value: " + propertyName);
                    }
                    else
                        throw new ApplicationException("Unable to find specified custom property: " + propertyName);
                }
                else
                    throw new ApplicationException("Unable to find any custom properties");
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("Unable to find specified custom property or properties set: " + propertyName);
            }

            return result;
        }

        /// <summary>
        /// Matching is by substring of the display name, so any field containing "Name" counts as
        /// text.
        /// </summary>
        public static bool IsFieldText(string field)
        {
            // Contains is ordinal and case-sensitive, so "name" in lower case does not match.
            bool isField = false;
            if (field.Contains(@"Name") || field.Contains(@"Extension") || field.Contains(ELEMENT_NAME_DESCRIPTION) ||
                    field.Contains(@"Address") || field.Contains(@"Formatted") || field.Contains(@"Dialed Number") ||
                    field.Contains(@"CLI Number") || field.Contains(@"DDI Number") || field.Contains(@"Full Name") ||
                    field.Contains(@"Domain Name") || field.Contains(@"Firmware Version") || field.Contains(@"Membership List") ||
                    field.Contains(@"Supervisor Name") || field.Contains(@"View Name") || field.Contains(@"Account Code") ||
                    field.Contains(@"Callers Identifier") || field.Contains(@"Callers Name") || field.Contains(@"Dialed Number") ||
                    field.Contains(@"Agent Name") || field.Contains(@"Queue Name"))
            {
                isField = true;
            }
            return isField;
        }

        /// <summary>
        /// A field is numeric unless it matches the text list or looks boolean (" Is " or
        /// "LIMITED").
        /// </summary>
        public static bool IsFieldNumeric(string field)
        {
            // Differs from IsFieldText only by the " Is " and LIMITED tests, which mark boolean
            // fields. AddTable uses it to decide whether a summary is wrapped in CDbl and rounded.
            bool isField = true;
            if (field.Contains(@"Name") || field.Contains(@"Extension") || field.Contains(ELEMENT_NAME_DESCRIPTION) ||
                    field.Contains(@"Address") || field.Contains(@"Formatted") || field.Contains(@"Dialed Number") ||
                    field.Contains(@"CLI Number") || field.Contains(@"DDI Number") || field.Contains(@"Full Name") ||
                    field.Contains(@"Domain Name") || field.Contains(@"Firmware Version") || field.Contains(@"Membership List") ||
                    field.Contains(@"Supervisor Name") || field.Contains(@"View Name") || field.Contains(@"Account Code") ||
                    field.Contains(@"Callers Identifier") || field.Contains(@"Callers Name") || field.Contains(@"Dialed Number") ||
                    field.Contains(@"Agent Name") || field.Contains(@"Queue Name") || field.Contains(@" Is ") ||
                    field.Equals("LIMITED"))
            {
                isField = false;
            }
            return isField;
        }

        /// <summary>
        /// Fields ending in " Index" count as identifiers, except those ending in " Record Index".
        /// </summary>
        public static bool IsFieldID(string field)
        {
            bool result = false;
            // For example "Agent ID" and "Queue Index" give true, while "Call Record Index" gives
            // false.
            if (field.EndsWith(@" ID") || field.EndsWith(@" Reason Code") || (field.EndsWith(@" Index") && !field.EndsWith(@" Record Index")))
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Case-insensitive test for First or Last. AddTable uses it to decide whether a boolean
        /// summary is shown as True or False instead of a number.
        /// </summary>
        public static bool IsSortFunction(string functionName)
        {
            bool isSortFunction = false;
            if (functionName.ToLower().Equals(@"first") || functionName.ToLower().Equals(@"last"))
            {
                isSortFunction = true;
            }
            return isSortFunction;
        }

        /// <summary>
        /// Removes each named DataSet whose name is not in dataSets; DataSet elements without a
        /// Name are kept. An empty list removes every named data set.
        /// </summary>
        public void RetainOnlyDataSets(IEnumerable<string> dataSets)
        {
            try
            {
                // Rescans the list after each removal pass and stops once a full pass removes
                // nothing.
                bool removedElement = true;
                while (removedElement)
                {
                    removedElement = false;
                    // Removing the element being enumerated detaches it from its siblings, which
                    // can end the lazy Elements sequence early; building the query again on each
                    // outer pass picks up the rest.
                    IEnumerable<XElement> dataSetElts = m_root.Element(m_rdlNamespace + "DataSets").Elements(m_rdlNamespace + "DataSet");
                    foreach (var dataSetElt in dataSetElts)
                    {
                        XAttribute nameAttr = dataSetElt.Attribute(@"Name");
                        if (nameAttr != null && !dataSets.Contains(nameAttr.Value))
                        {
                            dataSetElt.Remove();
                            m_dirty = true;
                            removedElement = true;
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
                // A missing DataSets element is reported this way.
                throw new ApplicationException("Unable to remove any unnecessary data set elements");
            }
        }

        // Support

        private void EnsureDataSetIsPresent(string dataSetName)
        {
            try
            {
                // A missing DataSets element gives NullReferenceException, turned into
                // ApplicationException below.
                IEnumerable<XElement> dataSetElts = (m_root.Element(m_rdlNamespace + "DataSets").Elements(m_rdlNamespace + "DataSet"));
                XElement dataSetElt = dataSetElts.Where(x => x.Attribute(@"Name") != null && x.Attribute(@"Name").Value.Equals(dataSetName)).SingleOrDefault();
                if (dataSetElt == null)
                {
                    // Creates the data set from the supplied field definitions and query element
                    // when the report does not already have it. Spaces in field names become
                    // underscores to match the Fields! references.
                    int fieldCount = m_dataSetFieldValues[dataSetName].Count;
                    XElement[] fieldElts = new XElement[fieldCount];

                    int fieldIndex = 0;
                    foreach (var field in m_dataSetFieldValues[dataSetName])
                    {
                        XElement dataFieldElt = null;
                        // Null child elements add nothing, so a field gets DataField, Value, both
                        // or neither depending on which strings are set.
                        if (!String.IsNullOrEmpty(field.Reference))
                            dataFieldElt = new XElement(m_rdlNamespace + "DataField", field.Reference);

                        XElement valueFieldElt = null;
                        if (!String.IsNullOrEmpty(field.Value))
                            valueFieldElt = new XElement(m_rdlNamespace + ELEMENT_NAME_VALUE, field.Value);

                        XElement fieldElt =
                            new XElement(
                                m_rdlNamespace + "Field",
                                new XAttribute(@"Name", field.Field.Replace(@" ", @"_")),
                                dataFieldElt,
                                valueFieldElt
                            );

                        fieldElts[fieldIndex] = fieldElt;
                        fieldIndex++;
                    }

                    dataSetElt =
                        new XElement(
                            m_rdlNamespace + "DataSet",
                            new XAttribute(@"Name", dataSetName),
                            m_dataSetQueryElts[dataSetName],
                            new XElement(
                                m_rdlNamespace + "Fields",
                                fieldElts
                            )
                        );

                    // Appended after the existing data sets and marked dirty.
                    m_root.Element(m_rdlNamespace + "DataSets").Add(dataSetElt);
                    m_dirty = true;
                }
            }
            catch (NullReferenceException)
            {
                throw new ApplicationException("Unable to add any missing data set or fields elements");
            }
        }

        /// <summary>
        /// Merges list 2 into list 1. Entries with the same caption, field and function combine
        /// their table and group flags, and new entries are appended.
        /// </summary>
        private static void CombineSummaries(List<string> summaryCaptions1, List<string> summaryCaptions2, List<string> summaryFields1, List<string> summaryFields2, List<string> summaryFunctions1, List<string> summaryFunctions2, List<bool> summaryTables1, List<bool> summaryTables2, List<bool> summaryGroups1, List<bool> summaryGroups2)
        {
            // Each entry of list 2 is compared with every entry of list 1 present at that moment,
            // including entries already appended from list 2, so duplicates inside list 2 also
            // merge.
            for (int index2 = 0; index2 < summaryCaptions2.Count; index2++)
            {
                bool match = false;
                for (int index1 = 0; index1 < summaryCaptions1.Count; index1++)
                {
                    // Caption, field and function must all match exactly; the first match wins.
                    if (summaryCaptions1[index1].Equals(summaryCaptions2[index2]) && summaryFields1[index1].Equals(summaryFields2[index2]) && summaryFunctions1[index1].Equals(summaryFunctions2[index2]))
                    {
                        // Example: a table entry with table true and group false, and a group
                        // entry with the same caption, field and function with table false and
                        // group true, merge into one entry with both true.
                        summaryTables1[index1] = summaryTables1[index1] || summaryTables2[index2];
                        summaryGroups1[index1] = summaryGroups1[index1] || summaryGroups2[index2];
                        match = true;
                        break;
                    }
                }
                // Entries with no match keep their own flags and go to the end, so group-only
                // summaries follow the table summaries.
                if (!match)
                {
                    summaryCaptions1.Add(summaryCaptions2[index2]);
                    summaryFields1.Add(summaryFields2[index2]);
                    summaryFunctions1.Add(summaryFunctions2[index2]);
                    summaryTables1.Add(summaryTables2[index2]);
                    summaryGroups1.Add(summaryGroups2[index2]);
                }
            }
        }

        /// <summary>
        /// Returns true only when the file parses and its root is in the expected RDL namespace.
        /// report may still be set when false is returned, for a document in another namespace.
        /// </summary>
        private static bool CheckVersion(string filePath, out XDocument report)
        {
            bool result = false;
            report = null;

            try
            {
                // DTD processing and external resolution are turned off while reading the report
                // file.
                XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(filePath, settings))
                {
                    // The reader is disposed after loading; the document stays in memory.
                    report = XDocument.Load(reader);
                }
                if (report.Root != null)
                {
                    // String equals can match *exactly*
                    if (report.Root.Name.NamespaceName.Equals(RDL_NAMESPACE_V3))
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any load error makes the file count as invalid. It breaks into the debugger only
                // when one is attached.
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
            return result;
        }

        /// <summary>
        /// Maps an expression back to a field display name. Direct Fields! references come first,
        /// then derived fields, then the date grouping wrappers, whose bucket size in minutes is
        /// recovered along the way. Returns null when nothing matches.
        /// </summary>
        private string GetField(string dataSetName, string fieldValue, out int fieldMinutes, bool check = true)
        {
            // Null means not found yet; each later stage runs only while it is still null.
            string fieldName = null;

            // Example: =Fields!Talk_Time.Value trims to Talk_Time.Value, ".Value" ends the text,
            // and the name becomes Talk Time, which must exist in the data set's field list.
            if (fieldValue.StartsWith(@"=Fields!"))
            {
                string fieldTrimmed = fieldValue.Substring(@"=Fields!".Length);
                int index = fieldTrimmed.IndexOf(@".Value");
                // Accepts only expressions that end right after ".Value", so "Fields!x.Value + 1"
                // does not count as a direct field.
                if (-1 != index && (index + @".Value".Length) >= fieldTrimmed.Length)
                {
                    fieldName = fieldTrimmed.Substring(0, index).Replace(@"_", @" ");
                    // m_dataSetFieldValues[dataSetName] throws KeyNotFoundException for an unknown
                    // data set.
                    DataFieldValue fieldValueCandidate = m_dataSetFieldValues[dataSetName].Find(x => { return x.Field == fieldName; });
                    if (fieldValueCandidate == null)
                    {
                        fieldName = null;
                    }
                }
            }

            if (fieldName == null)
            {
                // Derived expressions are compared with the whole input, including its leading
                // '='.
                foreach (var fieldValueCandidate in m_derivedFields[dataSetName])
                {
                    if (fieldValueCandidate.Value.Equals(fieldValue))
                    {
                        fieldName = fieldValueCandidate.Field;
                        break;
                    }
                }
            }

            // Reset here so a direct or derived match reports 0 minutes.
            fieldMinutes = 0;
            if (fieldName == null)
            {
                if (fieldValue.Contains(@"DateSerial(Year(")) // Week / month grouping
                {
                    // Week grouping is recognised by DateDiff and month grouping by its absence.
                    // This matches the expressions GetFieldValue writes.
                    if (-1 != fieldValue.IndexOf(@"DateDiff("))
                    {
                        // 10080 minutes is one week, the value GetFieldValue uses for week
                        // buckets.
                        fieldMinutes = 60 * 24 * 7;
                    }
                    else
                    {
                        // 525600 is the value GetFieldValue uses for month buckets.
                        fieldMinutes = 60 * 24 * 365;
                    }

                    string checkfieldValue;
                    // The plain form starts with =DateSerial(Year( and the field follows directly;
                    // the safe form starts with the IIF prefix and the field follows that.
                    if (fieldValue.Contains(@"=DateSerial(Year("))
                    {
                        checkfieldValue = fieldValue.Substring(@"=DateSerial(Year(".Length);
                    }
                    else
                    {
                        checkfieldValue = fieldValue.Substring(@"=IIF(IsNothing(Code.FormatOptionalDateTime(".Length);
                    }

                    // Cuts at the first ')', so the field is found only when its expression has no
                    // parentheses of its own, as with Fields! references.
                    int indexClose = checkfieldValue.IndexOf(@")");
                    if (-1 != indexClose)
                    {
                        int innerMinutes;
                        checkfieldValue = "=" + checkfieldValue.Substring(0, indexClose);
                        // Recurses once to name the inner field; the inner minutes are discarded
                        // because one bucket wrapper is expected.
                        fieldName = GetField(dataSetName, checkfieldValue, out innerMinutes, check);
                    }
                }
                else if (fieldValue.Contains(@"=DateValue(") || fieldValue.Contains(@"=IIF(IsNothing(Code.FormatOptionalDateTime(")) // Quarter hour / half hour / hour / day grouping
                {
                    // TimeSerial marks sub-day buckets, Minute( separates 15 and 30 from hourly,
                    // and no TimeSerial means daily.
                    if (-1 != fieldValue.IndexOf(@"TimeSerial("))
                    {
                        if (-1 != fieldValue.IndexOf(@"Minute("))
                        {
                            // Any "15" in the expression means quarter hours. A field name
                            // containing 15 would also match.
                            if (-1 != fieldValue.IndexOf(@"15"))
                            {
                                fieldMinutes = 15;
                            }
                            else
                            {
                                fieldMinutes = 30;
                            }
                        }
                        else
                        {
                            fieldMinutes = 60;
                        }
                    }
                    else
                    {
                        // 1440 minutes, one day.
                        fieldMinutes = 60 * 24;
                    }

                    string checkfieldValue;
                    // The plain sub-day and day forms start with =DateValue(; the safe form is
                    // matched by its IIF prefix.
                    if (fieldValue.Contains(@"=DateValue("))
                    {
                        checkfieldValue = fieldValue.Substring(@"=DateValue(".Length);
                    }
                    else
                    {
                        checkfieldValue = fieldValue.Substring(@"=IIF(IsNothing(Code.FormatOptionalDateTime(".Length);
                    }

                    int indexClose = checkfieldValue.IndexOf(@")");
                    if (-1 != indexClose)
                    {
                        int innerMinutes;
                        checkfieldValue = "=" + checkfieldValue.Substring(0, indexClose);
                        fieldName = GetField(dataSetName, checkfieldValue, out innerMinutes, check);
                    }
                }
            }

            // A miss breaks into an attached debugger; without one the method just returns null.
            if (check)
            {
                if (fieldName == null)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                }
            }
            return fieldName;
        }

        /// <summary>
        /// Returns the RDL expression for a field, always starting with '='. A non-zero
        /// fieldMinutes wraps it in a bucket of 15, 30, 60, 1440, 10080 or 525600 minutes, and any
        /// other value throws. With safeConversion set, empty dates produce Nothing instead of an
        /// error.
        /// </summary>
        private string GetFieldValue(string dataSetName, string fieldName, int fieldMinutes = 0, bool safeConversion = false)
        {
            string value;
            // Data set fields are checked first, then derived fields, so a derived field with the
            // same name as a data set field is not used.
            DataFieldValue fieldValue = m_dataSetFieldValues[dataSetName].Find(x => { return x.Field == fieldName; });
            if (fieldValue != null)
            {
                // Only the name goes into the Fields! expression, with spaces turned into
                // underscores; Reference itself is written only as the DataField by
                // EnsureDataSetIsPresent.
                if (!String.IsNullOrEmpty(fieldValue.Reference))
                    value = @"=Fields!" + fieldName.Replace(@" ", @"_") + ".Value";
                else if (!String.IsNullOrEmpty(fieldValue.Value))
                    value = fieldValue.Value;
                else throw new ApplicationException("Unable to find field: " + fieldName + "(" + dataSetName + ")");
            }
            else
            {
                FieldValue valueCandidate = m_derivedFields[dataSetName].Find(x => { return x.Field == fieldName; });
                if (valueCandidate != null)
                {
                    value = valueCandidate.Value;
                }
                else
                    throw new ApplicationException("Unable to find field: " + fieldName + "(" + dataSetName + ")");
            }

            if (fieldMinutes != 0)
            {
                string fieldDerived;
                // Safe conversion passes the field through Code.FormatOptionalDateTime and yields
                // Nothing for empty dates. Example for 60 with D as that call:
                // =Fields!Start_Time.Value becomes
                // =IIF(IsNothing(Code.FormatOptionalDateTime(Fields!Start_Time.Value)), Nothing,
                // DateValue(D) + " " + TimeSerial(Hour(D), 0, 0)).
                if (safeConversion)
                {
                    // Strips '=' so the value can be nested. The bucket expression is built with
                    // '=' and then stripped again before being put inside the IIF.
                    fieldDerived = value.Substring(1);
                    fieldDerived = "Code.FormatOptionalDateTime(" + fieldDerived + ")";
                    switch (fieldMinutes)
                    {
                        case 15:
                            // The minute is snapped down to 0, 15, 30 or 45; for example 10:37
                            // becomes 10:30.
                            fieldDerived = "=DateValue(" + fieldDerived + ") + \" \" + TimeSerial(Hour(" + fieldDerived + "), Switch(Minute(" + fieldDerived + ") < 15, 0, Minute(" + fieldDerived + ") >= 15 And Minute(" + fieldDerived + ") < 30, 15, Minute(" + fieldDerived + ") >= 30 And Minute(" + fieldDerived + ") < 45, 30, True, 45), 0)";
                            break;

                        case 30:
                            // The minute is snapped to 0 or 30; for example 10:37 becomes 10:30
                            // and 10:12 becomes 10:00.
                            fieldDerived = "=DateValue(" + fieldDerived + ") + \" \" + TimeSerial(Hour(" + fieldDerived + "), Switch(Minute(" + fieldDerived + ") < 30, 0, True, 30), 0)";
                            break;

                        case 60:
                            // Keeps the date and hour with minutes and seconds at zero.
                            fieldDerived = "=DateValue(" + fieldDerived + ") + \" \" + TimeSerial(Hour(" + fieldDerived + "), 0, 0)";
                            break;

                        case (60 * 24):
                            // Keeps only the date.
                            fieldDerived = "=DateValue(" + fieldDerived + ")";
                            break;

                        case (60 * 24 * 7):
                            // Weeks count from the first of the month: day 17 is 16 days in,
                            // Int(16/7) is 2, and the bucket is day 1 + 14, the 15th.
                            fieldDerived = "=DateSerial(Year(" + fieldDerived + "), Month(" + fieldDerived + "), 1 + 7 * (Int(DateDiff(\"d\", DateSerial(Year(" + fieldDerived + "), Month(" + fieldDerived + "), 1), " + fieldDerived + @")/7)))";
                            break;

                        case (60 * 24 * 365):
                            // The first day of the month.
                            fieldDerived = "=DateSerial(Year(" + fieldDerived + "), Month(" + fieldDerived + "), 1)";
                            break;

                        default:
                            throw new ApplicationException(@"Unable to find field: " + fieldName + "(" + dataSetName + ") with " + fieldMinutes.ToString() + " minute grouping");
                    }
                    // Both parts lose '=' because they are nested inside the IIF.
                    fieldDerived = fieldDerived.Substring(1);
                    value = value.Substring(1);
                    value = "=IIF(IsNothing(Code.FormatOptionalDateTime(" + value + @")), Nothing, " + fieldDerived + ")";
                }
                else
                {
                    // The plain form nests the expression directly, so an empty date reaches the
                    // date functions unchanged.
                    value = value.Substring(1);
                    switch (fieldMinutes)
                    {
                        case 15:
                            value = "=DateValue(" + value + ") + \" \" + TimeSerial(Hour(" + value + "), Switch(Minute(" + value + ") < 15, 0, Minute(" + value + ") >= 15 And Minute(" + value + ") < 30, 15, Minute(" + value + ") >= 30 And Minute(" + value + ") < 45, 30, True, 45), 0)";
                            break;

                        case 30:
                            value = "=DateValue(" + value + ") + \" \" + TimeSerial(Hour(" + value + "), Switch(Minute(" + value + ") < 30, 0, True, 30), 0)";
                            break;

                        case 60:
                            value = "=DateValue(" + value + ") + \" \" + TimeSerial(Hour(" + value + "), 0, 0)";
                            break;

                        case (60 * 24):
                            value = @"=DateValue(" + value + ")";
                            break;

                        case (60 * 24 * 7):
                            value = "=DateSerial(Year(" + value + "), Month(" + value + "), 1 + 7 * (Int(DateDiff(\"d\", DateSerial(Year(" + value + "), Month(" + value + "), 1), " + value + @")/7)))";
                            break;

                        case (60 * 24 * 365):
                            value = "=DateSerial(Year(" + value + "), Month(" + value + "), 1)";
                            break;

                        default:
                            throw new ApplicationException(@"Unable to find field: " + fieldName + "(" + dataSetName + ") with " + fieldMinutes.ToString() + " minute grouping");
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Reverse of GetFilterValue: finds the filter name whose expression equals filterValue
        /// exactly, or null when none does.
        /// </summary>
        private string GetFilter(string dataSetName, string filterValue, bool check = true)
        {
            string field = null;
            foreach (var fieldValueCandidate in m_filterFields[dataSetName])
            {
                if (fieldValueCandidate.Value.Equals(filterValue))
                {
                    field = fieldValueCandidate.Field;
                    break;
                }
            }
            // A miss breaks into an attached debugger when check is true.
            if (check)
            {
                if (field == null)
                {
                    if (Debugger.IsAttached)
                        Debugger.Break();
                }
            }
            return field;
        }

        /// <summary>
        /// Throws ApplicationException when the filter name is not listed for the data set, and
        /// KeyNotFoundException when the data set itself is not a key.
        /// </summary>
        private string GetFilterValue(string dataSetName, string fieldName)
        {
            string value;
            FieldValue fieldValue = m_filterFields[dataSetName].Find( x => { return x.Field == fieldName; } );
            if (fieldValue != null)
            {
                value = fieldValue.Value;
            }
            else
                throw new ApplicationException("Unable to find filter field: " + fieldName + "(" + dataSetName + ")");

            return value;
        }
    }
}
