// Stand-in for CrystalDecisions.Shared (Crystal Reports): export options, parameter values and the enums that
// the callers use. The report engine is ReportDocument.cs beside this file.
using System.Collections.Generic;

namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType { NoDestination, DiskFile }

    public enum ExportFormatType
    {
        NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat, HTML32, HTML40, ExcelRecord,
        Text, CharacterSeparatedValues, TabSeperatedText, EditableRTF, Xml
    }

    public enum OpenReportMethod { OpenReportByDefault, OpenReportByTempCopy }

    public enum ReportObjectKind { FieldObject, TextObject, LineObject, BoxObject, SubreportObject, FieldHeadingObject }

    public enum ParameterValueKind { NumberParameter, CurrencyParameter, BooleanParameter, DateParameter, StringParameter, DateTimeParameter, TimeParameter }

    public enum CsvExportMode { Standard, Legacy }

    public enum CsvExportSectionsOption { Export, ExportIsolated, DoNotExport }

    public interface IFormatOptions
    {
    }

    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions : IFormatOptions
    {
    }

    public class PdfFormatOptions : PdfRtfWordFormatOptions
    {
    }

    public class EditableRTFExportFormatOptions : IFormatOptions
    {
    }

    public class ExcelFormatOptions : IFormatOptions
    {
        public bool ExcelUseConstantColumnWidth { get; set; }
    }

    public class ExcelDataOnlyFormatOptions : IFormatOptions
    {
        public bool ExcelUseConstantColumnWidth { get; set; }
    }

    public class XmlExportFormatOptions : IFormatOptions
    {
    }

    public class CharacterSeparatedValuesFormatOptions : IFormatOptions
    {
        public CharacterSeparatedValuesFormatOptions()
        {
            // Unlike Crystal Reports, where PdfRtfWordFormatOptions carries the page-range
            // settings (UsePageRange, FirstPageNumber, LastPageNumber), this stub's class has no
            // members, so callers cannot ask for a page range.
            SeparatorText = ",";
        }

        public string SeparatorText { get; set; }
        public CsvExportMode ExportMode { get; set; }
        public CsvExportSectionsOption GroupSectionsOption { get; set; }
        public CsvExportSectionsOption ReportSectionsOption { get; set; }
    }

    public class HTMLFormatOptions : IFormatOptions
    {
        public string HTMLFileName { get; set; }
        public bool HTMLHasPageNavigator { get; set; }
        public bool HTMLEnableSeparatedPages { get; set; }
        public string HTMLBaseFolderName { get; set; }
    }

    public class TextFormatOptions : IFormatOptions
    {
        public int CharactersPerInch { get; set; }
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }
    }

    public class PrintLayoutSettings
    {
        public enum PrintScaling { DoNotScale, Scale, FitToPrintableArea }

        public PrintScaling Scaling { get; set; }
    }
}
