// Stand-in for Syncfusion's PDF library and PDF viewer: documents, pages, text, images and light
// tables are written as a real PDF through PdfSharpCore; the viewer reads a PDF and reports its pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using PdfSharpCore.Drawing;
using StandIn;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>The stand-in asks no licence: a registered key changes nothing.</summary>
        public static void RegisterLicense(string licenseKey) { }
    }
}

namespace Syncfusion.Drawing
{
    public struct PointF
    {
        public PointF(float x, float y) { X = x; Y = y; }
        public float X { get; }
        public float Y { get; }
    }

    public struct SizeF
    {
        public SizeF(float width, float height) { Width = width; Height = height; }
        public float Width { get; }
        public float Height { get; }
    }

    public struct RectangleF
    {
        public RectangleF(float x, float y, float width, float height) { X = x; Y = y; Width = width; Height = height; }
        public float X { get; }
        public float Y { get; }
        public float Width { get; }
        public float Height { get; }
    }
}

namespace Syncfusion.Pdf
{
    using Syncfusion.Pdf.Graphics;

    /// <summary>A document of A4 pages, drawn and saved through PdfSharpCore.</summary>
    public class PdfDocument
    {
        internal readonly PdfSharpCore.Pdf.PdfDocument Pdf = new PdfSharpCore.Pdf.PdfDocument();
        public PdfDocument() { Pages = new PdfPageCollection(this); }
        public PdfPageCollection Pages { get; }

        public void Save(Stream stream)
        {
            foreach (var page in Pages.All) page.Graphics.Gfx.Dispose();
            Pdf.Save(stream, false);
        }

        public void Close(bool completely) => Pdf.Dispose();
    }

    public class PdfPageCollection
    {
        readonly PdfDocument document;
        internal readonly List<PdfPage> All = new List<PdfPage>();
        internal PdfPageCollection(PdfDocument document) { this.document = document; }

        public PdfPage Add()
        {
            var page = document.Pdf.AddPage();
            page.Size = PdfSharpCore.PageSize.A4;
            var added = new PdfPage(page);
            All.Add(added);
            return added;
        }
    }

    /// <summary>A page whose graphics draw in its client area: the page less margins of 40 points.</summary>
    public class PdfPage
    {
        internal const float Margin = 40;
        readonly PdfSharpCore.Pdf.PdfPage page;
        internal PdfPage(PdfSharpCore.Pdf.PdfPage page)
        {
            this.page = page;
            Graphics = new PdfGraphics(XGraphics.FromPdfPage(page), GetClientSize());
        }

        public PdfGraphics Graphics { get; }
        public Syncfusion.Drawing.SizeF GetClientSize() => new Syncfusion.Drawing.SizeF((float)page.Width.Point - 2 * Margin, (float)page.Height.Point - 2 * Margin);
    }
}

namespace Syncfusion.Pdf.Graphics
{
    using Syncfusion.Drawing;

    public class PdfGraphics
    {
        internal readonly XGraphics Gfx;
        internal readonly SizeF ClientSize;

        internal PdfGraphics(XGraphics gfx, SizeF clientSize)
        {
            Gfx = gfx;
            ClientSize = clientSize;
            gfx.TranslateTransform(Syncfusion.Pdf.PdfPage.Margin, Syncfusion.Pdf.PdfPage.Margin);
        }

        /// <summary>Draws the text with its top left corner at the point.</summary>
        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
            => Gfx.DrawString(s ?? "", font.XFont, brush.XBrush, point.X, point.Y, XStringFormats.TopLeft);

        /// <summary>Draws the image at its own size, its top left corner at (x, y).</summary>
        public void DrawImage(PdfImage image, float x, float y) => Gfx.DrawImage(image.XImage, x, y);

        /// <summary>Draws the text wrapped to the width of the bounds, from their top; returns its height.</summary>
        internal double DrawWrapped(string s, PdfFont font, PdfBrush brush, RectangleF bounds)
        {
            var lines = Wrap(s ?? "", font, bounds.Width);
            double height = font.XFont.GetHeight();
            for (int i = 0; i < lines.Count; i++)
                Gfx.DrawString(lines[i], font.XFont, brush.XBrush, bounds.X, bounds.Y + i * height, XStringFormats.TopLeft);
            return lines.Count * height;
        }

        internal List<string> Wrap(string s, PdfFont font, double width)
        {
            var lines = new List<string>();
            foreach (var paragraph in s.Replace("\r", "").Split('\n'))
            {
                string line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    string longer = line == "" ? word : line + " " + word;
                    if (line != "" && Gfx.MeasureString(longer, font.XFont).Width > width) { lines.Add(line); line = word; }
                    else line = longer;
                }
                lines.Add(line);
            }
            return lines;
        }
    }

    public enum PdfFontFamily { Helvetica }

    public abstract class PdfFont
    {
        internal XFont XFont { get; set; }
    }

    /// <summary>A standard PDF font; Helvetica is drawn with Liberation Sans, which has its metrics.</summary>
    public class PdfStandardFont : PdfFont
    {
        public PdfStandardFont(PdfFontFamily fontFamily, float size)
        {
            XFont = new XFont("Liberation Sans", size, XFontStyle.Regular, new XPdfFontOptions(PdfSharpCore.Pdf.PdfFontEncoding.Unicode));
        }
    }

    public class PdfBrush
    {
        internal readonly XBrush XBrush;
        internal PdfBrush(XBrush brush) { XBrush = brush; }
    }

    public static class PdfBrushes
    {
        public static PdfBrush Black { get; } = new PdfBrush(XBrushes.Black);
        public static PdfBrush Blue { get; } = new PdfBrush(XBrushes.Blue);
    }

    public abstract class PdfImage
    {
        internal XImage XImage { get; set; }
    }

    public class PdfBitmap : PdfImage
    {
        public PdfBitmap(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            XImage = XImage.FromStream(() => new MemoryStream(bytes.ToArray()));
        }
    }

    /// <summary>Text that wraps within the width of the bounds it is drawn in.</summary>
    public class PdfTextElement
    {
        readonly string text;
        readonly PdfFont font;
        public PdfTextElement(string text, PdfFont font) { this.text = text; this.font = font; }
        public void Draw(Syncfusion.Pdf.PdfPage page, RectangleF bounds) => page.Graphics.DrawWrapped(text, font, PdfBrushes.Black, bounds);
    }
}

namespace Syncfusion.Pdf.Tables
{
    using Syncfusion.Drawing;
    using Syncfusion.Pdf.Graphics;

    public enum PdfLightTableDataSourceType { TableDirect }

    public class PdfColumn
    {
        public PdfColumn(string columnName) { ColumnName = columnName; }
        public string ColumnName { get; }
    }

    public class PdfColumnCollection
    {
        internal readonly List<PdfColumn> All = new List<PdfColumn>();
        public void Add(PdfColumn column) => All.Add(column);
    }

    public class PdfRowCollection
    {
        internal readonly List<object[]> All = new List<object[]>();
        public void Add(object[] values) => All.Add(values);
    }

    /// <summary>A grid of cells in Helvetica 8: its columns share the width from the point to the
    /// client area's right edge; each cell's text wraps and a row is as tall as its tallest cell.</summary>
    public class PdfLightTable
    {
        const float Padding = 1;
        static readonly PdfFont Font = new PdfStandardFont(PdfFontFamily.Helvetica, 8);
        public PdfLightTableDataSourceType DataSourceType { get; set; }
        public PdfColumnCollection Columns { get; } = new PdfColumnCollection();
        public PdfRowCollection Rows { get; } = new PdfRowCollection();

        public void Draw(Syncfusion.Pdf.PdfPage page, PointF location)
        {
            var g = page.Graphics;
            float width = (g.ClientSize.Width - location.X) / Columns.All.Count, y = location.Y;
            foreach (var row in Rows.All)
            {
                double height = row.Select(v => g.Wrap(v?.ToString() ?? "", Font, width - 2 * Padding).Count).DefaultIfEmpty(1).Max() * Font.XFont.GetHeight() + 2 * Padding;
                for (int i = 0; i < Columns.All.Count; i++)
                {
                    float x = location.X + i * width;
                    g.Gfx.DrawRectangle(XPens.Black, x, y, width, height);
                    if (i < row.Length) g.DrawWrapped(row[i]?.ToString(), Font, PdfBrushes.Black, new RectangleF(x + Padding, y + Padding, width - 2 * Padding, 0));
                }
                y += (float)height;
            }
        }
    }
}

namespace Syncfusion.SfPdfViewer.Android
{
    /// <summary>The PDF viewer: loading a document reads it and reports its page count.</summary>
    public class SfPdfViewer : global::Android.Views.View
    {
        public SfPdfViewer(Context context) : base(context) { }

        public void LoadDocument(Stream pdfStream)
        {
            using var document = PdfSharpCore.Pdf.IO.PdfReader.Open(pdfStream, PdfSharpCore.Pdf.IO.PdfDocumentOpenMode.ReadOnly);
            Host.Print("[pdf] " + document.PageCount + " pages");
        }
    }
}
