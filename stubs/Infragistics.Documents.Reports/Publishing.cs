// Stand-in for the exporters of the outside report library Infragistics.Documents.Reports (no
// package registry serves it): laid-out pages drawn to PDF through the PDFsharp package and to XPS
// through 003's own XPS.Writer in a zip package, and the report's text written as plain UTF-8.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using Infragistics.Documents.Reports.Graphics;
using Infragistics.Documents.Reports.Report.Section;
using Infragistics.Documents.Reports.Report.Table;
using Infragistics.Documents.Reports.Report.Text;
using Infragistics.Documents.Reports.Report.TOC;
using Infragistics.Documents.Reports.Utils;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using XpsWriter = Infragistics.Documents.Reports.XPS.Writer;

namespace Infragistics.Documents.Reports.Report.Rendering
{
    internal static class PdfPublisher
    {
        public static void Write(Report report, List<LaidPage> pages, string fileName)
        {
            using (PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument())
            {
                IInfo info = report.Info;
                document.Info.Title = info.Title ?? string.Empty;
                document.Info.Author = info.Author ?? string.Empty;
                document.Info.Subject = info.Subject ?? string.Empty;
                document.Info.Keywords = info.Keywords ?? string.Empty;
                document.Info.Creator = info.Creator ?? string.Empty;
                document.Info.CreationDate = info.Created;
                document.Info.ModificationDate = info.Modified;
                if (!string.IsNullOrEmpty(info.Company))
                    document.Info.Elements.SetString("/Company", info.Company);
                Dictionary<Image, XImage> images = new Dictionary<Image, XImage>();
                PdfOutline chapter = null;
                foreach (LaidPage laid in pages)
                {
                    PdfPage page = document.AddPage();
                    page.Width = XUnit.FromPoint(laid.Width);
                    page.Height = XUnit.FromPoint(laid.Height);
                    using (XGraphics graphics = XGraphics.FromPdfPage(page))
                        foreach (Mark mark in laid.Marks)
                            Draw(graphics, mark, images);
                    // Headings become the document outline: H1 at the top, deeper ones under the H1 before them.
                    foreach (KeyValuePair<TextElement, float> heading in laid.Headings)
                    {
                        string title = heading.Key.Content.Replace(Environment.NewLine, " ").Trim();
                        if (heading.Key.Heading == TextHeading.H1 || chapter == null)
                            chapter = document.Outlines.Add(title, page, true);
                        else
                            chapter.Outlines.Add(title, page, true);
                    }
                }
                document.Save(fileName);
            }
        }

        private static XColor ToXColor(Color color)
        {
            return XColor.FromArgb(color.R, color.G, color.B);
        }

        private static void Draw(XGraphics graphics, Mark mark, Dictionary<Image, XImage> images)
        {
            TextMark text = mark as TextMark;
            if (text != null)
            {
                if (text.Text.Length > 0)
                    graphics.DrawString(text.Text, FontKit.Get(text.Font), new XSolidBrush(ToXColor(text.Color)), text.X, text.Baseline, XStringFormats.BaseLineLeft);
                return;
            }
            BoxMark box = mark as BoxMark;
            if (box != null)
            {
                XPen pen = box.Stroke != null ? new XPen(ToXColor(box.Stroke.Color), box.Stroke.Width) : null;
                XBrush brush = box.Fill.HasValue ? new XSolidBrush(ToXColor(box.Fill.Value)) : null;
                if (box.Radius > 0)
                    graphics.DrawRoundedRectangle(pen, brush, box.X, box.Y, box.Width, box.Height, 2 * box.Radius, 2 * box.Radius);
                else
                    graphics.DrawRectangle(pen, brush, box.X, box.Y, box.Width, box.Height);
                return;
            }
            ImageMark image = (ImageMark)mark;
            XImage picture;
            if (!images.TryGetValue(image.Image, out picture))
                images.Add(image.Image, picture = XImage.FromStream(new MemoryStream(image.Image.Png)));
            graphics.DrawImage(picture, image.X, image.Y, image.Width, image.Height);
        }
    }

    /// <summary>
    /// Writes the pages as an XPS package: one FixedDocument whose FixedPages draw text as Glyphs in
    /// the TrueType fonts that measured it, which the package carries, and boxes and images as
    /// Paths. Page content is set in points under a scaling by 96/72 to XPS's 1/96 inch.
    /// </summary>
    internal static class XpsPublisher
    {
        private const string XpsNamespace = "http://schemas.microsoft.com/xps/2005/06";
        private const string RelationshipsNamespace = "http://schemas.openxmlformats.org/package/2006/relationships";
        private const string RequiredResource = "http://schemas.microsoft.com/xps/2005/06/required-resource";
        private const float PixelsPerPoint = 96f / 72f;

        public static void Write(Report report, List<LaidPage> pages, string fileName)
        {
            // Converter writes numbers in the current culture, and XPS wants a decimal point.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (FileStream file = new FileStream(fileName, FileMode.Create))
                using (ZipArchive package = new ZipArchive(file, ZipArchiveMode.Create))
                    WritePackage(package, report.Info, pages);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static void WritePackage(ZipArchive package, IInfo info, List<LaidPage> pages)
        {
            Dictionary<string, string> fonts = new Dictionary<string, string>();
            Dictionary<Image, string> images = new Dictionary<Image, string>();

            XpsWriter sequence = StartPart("FixedDocumentSequence", XpsNamespace);
            sequence.StartElement("DocumentReference");
            sequence.SetAttribute("Source", "/Documents/1/FixedDocument.fdoc");
            sequence.EndElement();
            AddPart(package, "FixedDocumentSequence.fdseq", sequence);

            XpsWriter document = StartPart("FixedDocument", XpsNamespace);
            for (int i = 0; i < pages.Count; i++)
            {
                string pageName = "/Documents/1/Pages/" + (i + 1) + ".fpage";
                document.StartElement("PageContent");
                document.SetAttribute("Source", pageName);
                document.SetAttribute("Width", pages[i].Width * PixelsPerPoint);
                document.SetAttribute("Height", pages[i].Height * PixelsPerPoint);
                document.EndElement();
                List<string> resources = new List<string>();
                AddPart(package, pageName.Substring(1), WritePage(pages[i], fonts, images, resources));
                XpsWriter relationships = StartPart("Relationships", RelationshipsNamespace);
                for (int r = 0; r < resources.Count; r++)
                    AddRelationship(relationships, "R" + r, RequiredResource, resources[r]);
                AddPart(package, "Documents/1/Pages/_rels/" + (i + 1) + ".fpage.rels", relationships);
            }
            AddPart(package, "Documents/1/FixedDocument.fdoc", document);

            foreach (KeyValuePair<string, string> font in fonts)
                AddPart(package, font.Value.Substring(1), File.ReadAllBytes(font.Key));
            foreach (KeyValuePair<Image, string> image in images)
                AddPart(package, image.Value.Substring(1), image.Key.Png);

            XpsWriter properties = StartPart("coreProperties", "http://schemas.openxmlformats.org/package/2006/metadata/core-properties");
            AddProperty(properties, "title", "http://purl.org/dc/elements/1.1/", info.Title);
            AddProperty(properties, "creator", "http://purl.org/dc/elements/1.1/", info.Author);
            AddProperty(properties, "subject", "http://purl.org/dc/elements/1.1/", info.Subject);
            AddProperty(properties, "keywords", null, info.Keywords);
            properties.StartElementWithNamespace("created", "http://purl.org/dc/terms/");
            properties.WriteContent(info.Created);
            properties.EndElement();
            AddPart(package, "docProps/core.xml", properties);

            XpsWriter root = StartPart("Relationships", RelationshipsNamespace);
            AddRelationship(root, "R0", "http://schemas.microsoft.com/xps/2005/06/fixedrepresentation", "/FixedDocumentSequence.fdseq");
            AddRelationship(root, "R1", "http://schemas.openxmlformats.org/package/2006/relationships/metadata/core-properties", "/docProps/core.xml");
            AddPart(package, "_rels/.rels", root);

            XpsWriter types = StartPart("Types", "http://schemas.openxmlformats.org/package/2006/content-types");
            AddContentType(types, "rels", "application/vnd.openxmlformats-package.relationships+xml");
            AddContentType(types, "fdseq", "application/vnd.ms-package.xps-fixeddocumentsequence+xml");
            AddContentType(types, "fdoc", "application/vnd.ms-package.xps-fixeddocument+xml");
            AddContentType(types, "fpage", "application/vnd.ms-package.xps-fixedpage+xml");
            AddContentType(types, "ttf", "application/vnd.ms-opentype");
            AddContentType(types, "png", "image/png");
            AddContentType(types, "xml", "application/vnd.openxmlformats-package.core-properties+xml");
            AddPart(package, "[Content_Types].xml", types);
        }

        private static XpsWriter WritePage(LaidPage page, Dictionary<string, string> fonts, Dictionary<Image, string> images, List<string> resources)
        {
            XpsWriter writer = StartPart("FixedPage", XpsNamespace);
            writer.SetAttribute("Width", page.Width * PixelsPerPoint);
            writer.SetAttribute("Height", page.Height * PixelsPerPoint);
            writer.SetAttribute("xml:lang", "und");
            writer.StartElement("Canvas");
            writer.SetAttribute("RenderTransform", "1.3333333,0,0,1.3333333,0,0");
            foreach (Mark mark in page.Marks)
            {
                TextMark text = mark as TextMark;
                BoxMark box = mark as BoxMark;
                ImageMark image = mark as ImageMark;
                if (text != null && text.Text.Length > 0)
                {
                    string face = FontKit.FacePath(text.Font);
                    string fontUri;
                    if (!fonts.TryGetValue(face, out fontUri))
                        fonts.Add(face, fontUri = "/Resources/Fonts/" + Path.GetFileName(face));
                    if (!resources.Contains(fontUri))
                        resources.Add(fontUri);
                    writer.StartElement("Glyphs");
                    writer.SetAttribute("Fill", ToXpsColor(text.Color));
                    writer.SetAttribute("FontUri", fontUri);
                    writer.SetAttribute("FontRenderingEmSize", text.Font.Size);
                    writer.SetAttribute("OriginX", text.X);
                    writer.SetAttribute("OriginY", text.Baseline);
                    writer.SetAttribute("UnicodeString", text.Text.StartsWith("{") ? "{}" + text.Text : text.Text);
                    writer.EndElement();
                }
                else if (box != null)
                {
                    writer.StartElement("Path");
                    writer.SetAttribute("Data", Outline(box));
                    if (box.Fill.HasValue)
                        writer.SetAttribute("Fill", ToXpsColor(box.Fill.Value));
                    if (box.Stroke != null)
                    {
                        writer.SetAttribute("Stroke", ToXpsColor(box.Stroke.Color));
                        writer.SetAttribute("StrokeThickness", box.Stroke.Width);
                    }
                    writer.EndElement();
                }
                else if (image != null)
                {
                    string imageUri;
                    if (!images.TryGetValue(image.Image, out imageUri))
                        images.Add(image.Image, imageUri = "/Resources/Images/" + (images.Count + 1) + ".png");
                    if (!resources.Contains(imageUri))
                        resources.Add(imageUri);
                    writer.StartElement("Path");
                    writer.SetAttribute("Data", Outline(new BoxMark { X = image.X, Y = image.Y, Width = image.Width, Height = image.Height }));
                    writer.StartElement("Path.Fill");
                    writer.StartElement("ImageBrush");
                    writer.SetAttribute("ImageSource", imageUri);
                    writer.SetAttribute("Viewbox", Rectangle(0, 0, image.Image.PixelWidth, image.Image.PixelHeight));
                    writer.SetAttribute("ViewboxUnits", "Absolute");
                    writer.SetAttribute("Viewport", Rectangle(image.X, image.Y, image.Width, image.Height));
                    writer.SetAttribute("ViewportUnits", "Absolute");
                    writer.EndElement();
                    writer.EndElement();
                    writer.EndElement();
                }
            }
            writer.EndElement();
            return writer;
        }

        private static string Rectangle(float x, float y, float width, float height)
        {
            return string.Join(",", Converter.ToString(x), Converter.ToString(y), Converter.ToString(width), Converter.ToString(height));
        }

        /// <summary>The box's outline in XPS path markup, with quarter circles (as Bézier curves) at
        /// rounded corners.</summary>
        private static string Outline(BoxMark box)
        {
            float r = Math.Min(box.Radius, Math.Min(box.Width, box.Height) / 2), left = box.X, top = box.Y, right = box.X + box.Width, bottom = box.Y + box.Height;
            Func<float, float, string> point = (x, y) => Converter.ToString(x) + "," + Converter.ToString(y);
            if (r <= 0)
                return "M " + point(left, top) + " L " + point(right, top) + " " + point(right, bottom) + " " + point(left, bottom) + " Z";
            float k = r * 0.4477f;
            return "M " + point(left + r, top) + " L " + point(right - r, top) + " C " + point(right - k, top) + " " + point(right, top + k) + " " + point(right, top + r)
                + " L " + point(right, bottom - r) + " C " + point(right, bottom - k) + " " + point(right - k, bottom) + " " + point(right - r, bottom)
                + " L " + point(left + r, bottom) + " C " + point(left + k, bottom) + " " + point(left, bottom - k) + " " + point(left, bottom - r)
                + " L " + point(left, top + r) + " C " + point(left, top + k) + " " + point(left + k, top) + " " + point(left + r, top) + " Z";
        }

        private static string ToXpsColor(Color color)
        {
            return "#FF" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        private static XpsWriter StartPart(string rootName, string rootNamespace)
        {
            XpsWriter writer = new XpsWriter(new MemoryStream());
            writer.StartDocument();
            writer.StartElementWithNamespace(rootName, rootNamespace);
            return writer;
        }

        private static void AddRelationship(XpsWriter writer, string id, string type, string target)
        {
            writer.StartElement("Relationship");
            writer.SetAttribute("Id", id);
            writer.SetAttribute("Type", type);
            writer.SetAttribute("Target", target);
            writer.EndElement();
        }

        private static void AddContentType(XpsWriter writer, string extension, string contentType)
        {
            writer.StartElement("Default");
            writer.SetAttribute("Extension", extension);
            writer.SetAttribute("ContentType", contentType);
            writer.EndElement();
        }

        private static void AddProperty(XpsWriter writer, string name, string nameSpace, string value)
        {
            if (string.IsNullOrEmpty(value))
                return;
            if (nameSpace != null)
                writer.StartElementWithNamespace(name, nameSpace);
            else
                writer.StartElement(name);
            writer.WriteContent(value);
            writer.EndElement();
        }

        private static void AddPart(ZipArchive package, string name, XpsWriter writer)
        {
            writer.EndDocument();
            writer.Flush();
            AddPart(package, name, writer.Stream.ToArray());
        }

        private static void AddPart(ZipArchive package, string name, byte[] content)
        {
            using (Stream stream = package.CreateEntry(name).Open())
                stream.Write(content, 0, content.Length);
        }
    }

    /// <summary>
    /// Writes the report's text in report order as UTF-8 lines: each text as its lines, each table
    /// row as its cells' text joined by " | ", the table of contents as its headings indented by
    /// level. Gaps, page breaks and sections leave a blank line; images, headers, footers and page
    /// numbers are left out.
    /// </summary>
    internal static class TextPublisher
    {
        public static void Write(Report report, string fileName)
        {
            StringBuilder text = new StringBuilder();
            foreach (SectionElement section in report.Sections)
            {
                foreach (SectionPage page in section.Pages)
                    foreach (Placed placed in page.Items)
                        Write(placed.Item, text, null);
                section.Items.ForEach(item => Write(item, text, report));
                text.AppendLine();
            }
            File.WriteAllText(fileName, text.ToString(), new UTF8Encoding(false));
        }

        private static void Write(object item, StringBuilder text, Report report)
        {
            if (item is TextElement)
                text.AppendLine(((TextElement)item).Content.Replace("\r\n", "\n").Replace("\n", Environment.NewLine));
            else if (item is GapElement || item is PageBreakElement)
                text.AppendLine();
            else if (item is FlowContainer)
                ((FlowContainer)item).Items.ForEach(child => Write(child, text, report));
            else if (item is TableElement)
            {
                foreach (RowElement row in ((TableElement)item).Rows)
                {
                    List<string> cells = new List<string>();
                    foreach (CellElement cell in row.Cells)
                    {
                        List<string> parts = new List<string>();
                        foreach (object content in cell.Items)
                            if (content is TextElement)
                                parts.Add(((TextElement)content).Content.Replace("\r\n", " ").Replace('\n', ' '));
                        cells.Add(string.Join(" ", parts));
                    }
                    if (cells.Exists(cell => cell.Length > 0))
                        text.AppendLine(string.Join(" | ", cells));
                }
            }
            else if (item is TocElement)
            {
                TocElement toc = (TocElement)item;
                foreach (TextElement heading in Pager.HeadingsOf(report))
                    if ((int)heading.Heading <= toc.Levels.Count)
                        text.AppendLine(new string(' ', 2 * ((int)heading.Heading - 1)) + heading.Content.Trim());
            }
        }
    }
}
