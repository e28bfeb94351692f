/*
 * Compares two Excel workbooks cell by cell through Excel interop and returns a text report with
 * one line per difference found. It starts a hidden Excel instance, opens both files read-only,
 * and checks the worksheet count, then each sheet's row and column counts, then the values in
 * every cell within the capped range. An empty string means no differences were found.
 */
using System;
using System.Linq;
using System.Text;
using Excel = Microsoft.Office.Interop.Excel;

namespace Galdevia.SBCC.ReportSchedulerTask
{
  internal class ExcelComparer
  {
    /// <summary>
    /// Upper bounds on how many columns and rows are compared per sheet, so no more than 512 rows
    /// by 30 columns of cells are read from either sheet.
    /// </summary>
    private const int m_maxCol = 30;
    private const int m_maxRow = 512;

    /// <summary>
    /// Returns the accumulated mismatch lines, or an empty string when the workbooks match in the
    /// compared range.
    /// </summary>
    internal static string CompareExcelSheets(string filePath1, string filePath2)
    {
      StringBuilder compareErrors = new StringBuilder();
      Excel.Application excelApp = null;

      try
      {
        excelApp = new Excel.Application();
        excelApp.Visible = false;
        excelApp.UserControl = false;

        // The third argument opens the file read-only, so comparing never changes either workbook
        // on disk.
        Excel.Workbook excelWorkBook1 = excelApp.Workbooks.Open(filePath1, 0, true, 5, "", "", false, Excel.XlPlatform.xlWindows, "", true, false, 0, false, false, Excel.XlCorruptLoad.xlNormalLoad);
        Excel.Workbook excelWorkBook2 = excelApp.Workbooks.Open(filePath2, 0, true, 5, "", "", false, Excel.XlPlatform.xlWindows, "", true, false, 0, false, false, Excel.XlCorruptLoad.xlNormalLoad);

        if (excelWorkBook1.Worksheets.Count == excelWorkBook2.Worksheets.Count)
        {
          // Worksheet indexes in Excel interop are 1-based, so the loop runs from 1 through Count
          // inclusive.
          for (int loop = 1; loop <= excelWorkBook1.Worksheets.Count; loop++)
          {
            Excel.Worksheet sheet1 = excelWorkBook1.Worksheets[loop] as Excel.Worksheet;
            Excel.Worksheet sheet2 = excelWorkBook2.Worksheets[loop] as Excel.Worksheet;

            if (sheet1 != null && sheet2 != null)
            {
              // Each count is capped by m_maxRow, so sheets larger than the cap are compared only
              // over their first 512 rows.
              int rows1 = Math.Min(sheet1.Cells.Rows.Count, m_maxRow);
              int rows2 = Math.Min(sheet2.Cells.Rows.Count, m_maxRow);

              // A row or column count mismatch skips that sheet's cells but still goes on to the
              // next sheet.
              if (rows1 == rows2)
              {
                int cols1 = Math.Min(sheet1.Cells.Columns.Count, m_maxCol);
                int cols2 = Math.Min(sheet2.Cells.Columns.Count, m_maxCol);

                if (cols1 == cols2)
                {
                  for (int row = 1; row <= rows1; row++)
                  {
                    for (int col = 1; col <= cols1; col++)
                    {
                      Excel.Range cell1 = sheet1.Cells[row, col] as Excel.Range;
                      Excel.Range cell2 = sheet2.Cells[row, col] as Excel.Range;

                      if (cell1 != null && cell2 != null)
                      {
                        // Values are compared as strings; two empty cells count as equal and add
                        // nothing. For example, values 10 and 12 at row 3, column 2 give
                        // "Worksheet cell value mismatch - [3,2] = 10, 12".
                        if (cell1.Value2 != null && cell2.Value2 != null)
                        {
                          if (!cell1.Value2.ToString().Equals(cell2.Value2.ToString()))
                          {
                            compareErrors.AppendLine("Worksheet cell value mismatch - [" + row + "," + col + "] = " + cell1.Value2.ToString() + ", " + cell2.Value2.ToString());
                          }
                        }
                        else if ((cell1.Value2 == null && cell2.Value2 != null) || (cell1.Value2 != null && cell2.Value2 == null))
                        {
                          compareErrors.AppendLine("Worksheet cell empty mismatch - [" + row + "," + col + "]");
                        }
                      }
                      else
                      {
                        compareErrors.AppendLine("Worksheet cell empty mismatch - [" + row + "," + col + "]");
                      }
                    }
                  }
                }
                else
                {
                  compareErrors.AppendLine("Worksheet column count mismatch");
                }
              }
              else
              {
                compareErrors.AppendLine("Worksheet row count mismatch");
              }
            }
            else
            {
              compareErrors.AppendLine("Worksheet count mismatch");
            }
          }
        }
        else
        {
          compareErrors.AppendLine("Worksheet count mismatch");
        }
      }
      catch (Exception exc)
      {
        compareErrors.AppendLine("Compare Excel Sheets Exception - " + exc.ToString());
        throw;
      }
      finally
      {
        // Runs on success and on exceptions, closing both workbooks and ending the Excel process.
        if (excelApp != null)
        {
          excelApp.Workbooks.Close();
          excelApp.Quit();
        }
      }

      return compareErrors.ToString();
    }
  }
}
