// Stand-in for the font handling of the outside report library Infragistics.Documents.Reports (no
// package registry serves it). Any family name resolves to one of Debian's Liberation faces (or
// DejaVu where Liberation is missing), and the same faces serve measuring, PDF (through PDFsharp)
// and XPS, so Measure() and the published pages agree.
using System.Collections.Generic;
using System.IO;
using Infragistics.Documents.Reports.Graphics;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Infragistics.Documents.Reports.Report.Rendering
{
    /// <summary>Maps every family name onto a TrueType file under /usr/share/fonts.</summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly string[] FontFolders = { "/usr/share/fonts/truetype/liberation2", "/usr/share/fonts/truetype/liberation", "/usr/share/fonts/truetype/dejavu" };

        /// <summary>The face file for a family name: mono and serif names get those kinds of face,
        /// every other name the sans face.</summary>
        public static string FacePath(string familyName, bool bold, bool italic)
        {
            string name = (familyName ?? string.Empty).ToLowerInvariant();
            string kind = name.Contains("mono") || name.Contains("courier") || name.Contains("consol") ? "Mono"
                : (name.Contains("serif") && !name.Contains("sans")) || name.Contains("times") || name.Contains("georgia") || name.Contains("cambria") ? "Serif"
                : "Sans";
            string liberation = "Liberation" + kind + "-" + (bold ? (italic ? "BoldItalic" : "Bold") : (italic ? "Italic" : "Regular")) + ".ttf";
            string dejaVu = "DejaVu" + (kind == "Mono" ? "SansMono" : kind) + (bold ? (italic ? (kind == "Serif" ? "-BoldItalic" : "-BoldOblique") : "-Bold") : (italic ? (kind == "Serif" ? "-Italic" : "-Oblique") : "")) + ".ttf";
            foreach (string folder in FontFolders)
            {
                string path = Path.Combine(folder, folder.EndsWith("dejavu") ? dejaVu : liberation);
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("No Liberation or DejaVu font is installed for " + familyName + " (Debian packages fonts-liberation, fonts-dejavu-core).");
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(FacePath(familyName, isBold, isItalic));
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }

    /// <summary>Font metrics and line breaking, measured with the PDFsharp fonts that draw the PDF.</summary>
    internal static class FontKit
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<string, XFont> Fonts = new Dictionary<string, XFont>();
        private static XGraphics _measure;

        /// <summary>Text without a style of its own is set in this one.</summary>
        public static readonly Font DefaultFont = new Font("Arial", 10);

        public static XFont Get(Font font)
        {
            font = font ?? DefaultFont;
            lock (Lock)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                string key = font.Name + "|" + font.Size + "|" + (int)font.Style;
                XFont result;
                if (!Fonts.TryGetValue(key, out result))
                {
                    XFontStyleEx style = ((font.Style & FontStyle.Bold) != 0 ? XFontStyleEx.Bold : XFontStyleEx.Regular)
                        | ((font.Style & FontStyle.Italic) != 0 ? XFontStyleEx.Italic : XFontStyleEx.Regular);
                    result = new XFont(font.Name, font.Size, style);
                    Fonts.Add(key, result);
                }
                return result;
            }
        }

        public static string FacePath(Font font)
        {
            font = font ?? DefaultFont;
            return SystemFontResolver.FacePath(font.Name, (font.Style & FontStyle.Bold) != 0, (font.Style & FontStyle.Italic) != 0);
        }

        public static float LineHeight(Font font)
        {
            return (float)Get(font).GetHeight();
        }

        /// <summary>From the top of a line to its baseline.</summary>
        public static float Ascent(Font font)
        {
            XFont xFont = Get(font);
            return LineHeight(font) * xFont.CellAscent / xFont.CellSpace;
        }

        public static float Width(string text, Font font)
        {
            if (string.IsNullOrEmpty(text))
                return 0;
            XFont xFont = Get(font);
            lock (Lock)
            {
                if (_measure == null)
                    _measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards);
                return (float)_measure.MeasureString(text, xFont).Width;
            }
        }

        /// <summary>
        /// Breaks text into lines no wider than width: at its own line breaks, then between words,
        /// and inside a word only where the word alone is too wide. Empty text is one empty line.
        /// </summary>
        public static List<string> Wrap(string text, Font font, float width)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                string line = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (Width(candidate, font) <= width + 0.01f)
                    {
                        line = candidate;
                        continue;
                    }
                    if (line.Length > 0)
                        lines.Add(line);
                    line = word;
                    while (line.Length > 1 && Width(line, font) > width + 0.01f)
                    {
                        int fit = 1;
                        while (fit < line.Length - 1 && Width(line.Substring(0, fit + 1), font) <= width + 0.01f)
                            fit++;
                        lines.Add(line.Substring(0, fit));
                        line = line.Substring(fit);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }
    }
}
