// Stand-in for the ReportViewer's renderers: writes lines of text as a PDF file or as TIFF page images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Microsoft.Reporting.WebForms
{
    internal static class TextDocuments
    {
        private const int LinesPerPage = 60;

        /// <summary>A PDF with one Courier text page per LinesPerPage lines.</summary>
        internal static byte[] Pdf(IList<string> lines)
        {
            List<string> objects = new List<string>();
            int pageCount = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
            StringBuilder kids = new StringBuilder();
            for (int page = 0; page < pageCount; page++)
            {
                kids.Append(4 + page * 2).Append(" 0 R ");
            }
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
            for (int page = 0; page < pageCount; page++)
            {
                StringBuilder content = new StringBuilder("BT /F1 9 Tf 11 TL 36 806 Td\n");
                for (int i = page * LinesPerPage; i < Math.Min(lines.Count, (page + 1) * LinesPerPage); i++)
                {
                    content.Append('(').Append(Escape(lines[i])).Append(") Tj T*\n");
                }
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + page * 2) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        /// <summary>The lines drawn on a white page image, saved as TIFF.</summary>
        internal static byte[] Image(IList<string> lines)
        {
            // All lines go on one image whose height grows with the line count, not one page-sized
            // image per page as ReportViewer's image renderer gives.
            using (Bitmap bitmap = new Bitmap(827, Math.Max(100, 20 + lines.Count * 14)))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericMonospace, 9))
            using (MemoryStream stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < lines.Count; i++)
                {
                    graphics.DrawString(lines[i], font, Brushes.Black, 10, 10 + i * 14);
                }
                bitmap.Save(stream, ImageFormat.Tiff);
                return stream.ToArray();
            }
        }

        private static string Escape(string line)
        {
            StringBuilder text = new StringBuilder();
            foreach (char c in line ?? string.Empty)
            {
                if (c == '(' || c == ')' || c == '\\')
                {
                    text.Append('\\');
                }
                // Characters outside printable ASCII turn into '?', so such text is lost in this
                // PDF, which uses only the standard Courier font, unlike ReportViewer's PDF
                // renderer, which embeds fonts for them.
                text.Append(c < 32 || c > 126 ? '?' : c);
            }
            return text.ToString();
        }
    }
}
