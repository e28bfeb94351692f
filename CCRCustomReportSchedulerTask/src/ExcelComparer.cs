/*
 * Compares two workbooks cell by cell through an Excel instance and returns a text report with one
 * line per difference. It starts a hidden Excel, opens both files read-only, pairs worksheets by
 * index, checks their capped row and column counts, then compares each cell's Value2 as text
 * within that capped grid. A difference in sheet count, size, emptiness or value adds a line, and
 * an empty result means nothing differed. Excel is closed in the finally block, even when an
 * exception propagates.
 */
using System;
using System.Linq;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace CCRCustomReportSchedulerTask
{
    class ExcelComparer
    {
        /// <summary>
        /// Caps on how many columns and rows are scanned per sheet, so cells beyond column 30 or
        /// row 512 are never compared.
        /// </summary>
        const int m_maxCol = 30;
        const int m_maxRow = 512;
        internal static string CompareExcelSheets(string filePath1, string filePath2)
        {
            StringBuilder sb = new StringBuilder();
            Excel.Application xlApp = null;
            try
            {
                // A COM object is created from the class id and cast to the interop Application
                // type; hiding it and clearing UserControl keeps it off screen and out of the
                // user's hands.
                Type XLType = Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"));
                xlApp = (Excel.Application)Activator.CreateInstance(XLType);
                xlApp.Visible = false;
                xlApp.UserControl = false;

                Excel.Workbook wb1;
                Excel.Workbook wb2;
                // The third argument opens each workbook read-only, and links are not updated and
                // the file is not added to the recent list, so the source files are left
                // unchanged.
                wb1 = xlApp.Workbooks.Open(filePath1,
                    0, true, 5, "", "", false, Excel.XlPlatform.xlWindows, "",
                    true, false, 0, false, false, Excel.XlCorruptLoad.xlNormalLoad);
                wb2 = xlApp.Workbooks.Open(filePath2,
                    0, true, 5, "", "", false, Excel.XlPlatform.xlWindows, "",
                    true, false, 0, false, false, Excel.XlCorruptLoad.xlNormalLoad);

                // Worksheets are paired by their 1-based position, not by name, so sheets in a
                // different order are compared against whatever sits at the same index.
                if (wb1.Worksheets.Count == wb2.Worksheets.Count)
                {
                    for (int wsNum = 1; wsNum <= wb1.Worksheets.Count; wsNum++)
                    {
                        var ws1 = wb1.Worksheets[wsNum] as Excel.Worksheet;
                        var ws2 = wb2.Worksheets[wsNum] as Excel.Worksheet;
                        // If either item at this index is not a Worksheet, a count-mismatch line
                        // is added and the loop moves on to the next index.
                        if (ws1 != null && ws2 != null)
                        {
                            // Both counts are capped before they are compared, so two sheets that
                            // each have at least 512 rows both yield 512 and pass this check.
                            int ws1Rows = Math.Min(ws1.Cells.Rows.Count, m_maxRow);
                            int ws2Rows = Math.Min(ws2.Cells.Rows.Count, m_maxRow);
                            if (ws1Rows == ws2Rows)
                            {
                                int ws1Cols = Math.Min(ws1.Cells.Columns.Count, m_maxCol);
                                int ws2Cols = Math.Min(ws2.Cells.Columns.Count, m_maxCol);
                                if (ws1Cols == ws2Cols)
                                {
                                    for (int wsRow = 1; wsRow <= ws1Rows; wsRow++)
                                    {
                                        for (int wsCol = 1; wsCol <= ws1Cols; wsCol++)
                                        {
                                            var range1 = ws1.Cells[wsRow, wsCol] as Excel.Range;
                                            var range2 = ws2.Cells[wsRow, wsCol] as Excel.Range;
                                            if (range1 != null && range2 != null)
                                            {
                                                // Values are compared by their ToString text, so the
                                                // number 1 and the text "1" count as equal; when
                                                // both cells are empty, nothing is reported.
                                                if (null != range1.Value2 && null != range2.Value2)
                                                {
                                                    if (false == range1.Value2.ToString().Equals(range2.Value2.ToString()))
                                                    {
                                                        //not equal
                                                        sb.AppendLine("Worksheet cell value mismatch - [" + wsRow + "," + wsCol + "] = " + range1.Value2.ToString() + ", " + range2.Value2.ToString());
                                                    }
                                                }
                                                else if ((null == range1.Value2 && null != range2.Value2) || (null != range1.Value2 && null == range2.Value2))
                                                { //only one cell empty
                                                    sb.AppendLine("Worksheet cell empty mismatch - [" + wsRow + "," + wsCol + "]");
                                                }
                                            }
                                            else
                                            { //range1, range2 null
                                                sb.AppendLine("Worksheet cell empty mismatch - [" + wsRow + "," + wsCol + "]");
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    sb.AppendLine("Worksheet column count mismatch");
                                }
                            }
                            else
                            {
                                sb.AppendLine("Worksheet row count mismatch");
                            }
                        }
                        else
                        { //ws not equal
                            sb.AppendLine("Worksheet count mismatch");
                        }
                    }
                }
                else
                {
                    sb.AppendLine("Worksheet count mismatch");
                }
            }
            catch (Exception ex)
            {
                sb.AppendLine("Compare Excel Sheets Exception - " + ex.ToString());
                // The exception is rethrown after the line is appended, so the caller receives the
                // exception rather than the report, while the finally block still runs.
                throw;
            }
            finally
            {
                if (xlApp != null)
                {
                    // Closing every open workbook and then quitting stops the hidden Excel
                    // instance from outliving the call.
                    xlApp.Workbooks.Close();
                    xlApp.Quit();
                }

            }

            // Empty when every compared sheet, count and cell matched.
            return sb.ToString();
        }

    }
}
