// Stand-in for the Excel primary interop assembly (Microsoft.Office.Interop.Excel): the COM interfaces and enums
// that the schedulers' ExcelComparer calls. Excel itself is a COM server that the comparer creates from its class
// id; there is none here, so creating it fails and the comparer reports that exception.
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlCorruptLoad { xlNormalLoad = 0, xlRepairFile = 1, xlExtractData = 2 }

    [System.Runtime.InteropServices.ComImport, System.Runtime.InteropServices.Guid("000208D5-0000-0000-C000-000000000046")]
    [System.Runtime.InteropServices.CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        bool Visible { get; set; }
        bool UserControl { get; set; }
        Workbooks Workbooks { get; }
        void Quit();
    }

    public interface Workbooks : IEnumerable
    {
        Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad);
        void Close();
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
    }

    public interface Sheets : IEnumerable
    {
        int Count { get; }
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        Range Cells { get; }
    }

    public interface Range : IEnumerable
    {
        Range Rows { get; }
        Range Columns { get; }
        int Count { get; }
        object this[object RowIndex, object ColumnIndex] { get; }
        object Value2 { get; set; }
    }

    /// <summary>
    /// The Excel application COM class: it is created from its class id, which is not registered here.
    /// </summary>
    public class ApplicationClass
    {
        public ApplicationClass()
        {
            throw new System.Runtime.InteropServices.COMException("Excel.Application is not registered", unchecked((int)0x80040154));
        }
    }
}
