// Stand-in for the drawing values of the outside report library Infragistics.Documents.Reports
// (no package registry serves it): colours, brushes, pens, fonts and images, with only the members
// the program calls. The publishers in Publishing.cs draw with them.
using System.Drawing.Imaging;
using System.IO;

namespace Infragistics.Documents.Reports.Graphics
{
    internal struct Color
    {
        public Color(int red, int green, int blue)
        {
            R = (byte)red;
            G = (byte)green;
            B = (byte)blue;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }
    }

    internal static class Colors
    {
        public static Color Black => new Color(0, 0, 0);

        public static Color DarkOrange => new Color(255, 140, 0);

        public static Color Green => new Color(0, 128, 0);
    }

    internal abstract class Brush
    {
        /// <summary>The colour a solid fill of this brush paints.</summary>
        public abstract Color FillColor { get; }
    }

    internal class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        public override Color FillColor => Color;
    }

    internal static class Brushes
    {
        public static Brush Black => new SolidColorBrush(new Color(0, 0, 0));

        public static Brush White => new SolidColorBrush(new Color(255, 255, 255));

        public static Brush SteelBlue => new SolidColorBrush(new Color(70, 130, 180));

        public static Brush Green => new SolidColorBrush(new Color(0, 128, 0));

        public static Brush Yellow => new SolidColorBrush(new Color(255, 255, 0));

        public static Brush Orange => new SolidColorBrush(new Color(255, 165, 0));

        public static Brush Red => new SolidColorBrush(new Color(255, 0, 0));
    }

    internal class Pen
    {
        public Pen(Color color, float width = 1)
        {
            Color = color;
            Width = width;
        }

        public Color Color { get; }

        public float Width { get; }
    }

    internal class Font
    {
        public Font(string name, float size, FontStyle style = FontStyle.Regular)
        {
            Name = name;
            Size = size;
            Style = style;
        }

        public string Name { get; }

        public float Size { get; }

        public FontStyle Style { get; }
    }

    /// <summary>
    /// A picture taken from a System.Drawing image when it is added, kept as PNG. Its size in
    /// points follows the image's own resolution, so a 96 dpi bitmap of 96 pixels is an inch wide.
    /// </summary>
    internal class Image
    {
        public Image(System.Drawing.Image image)
        {
            PixelWidth = image.Width;
            PixelHeight = image.Height;
            Width = image.Width * 72f / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f);
            Height = image.Height * 72f / (image.VerticalResolution > 0 ? image.VerticalResolution : 96f);
            // Saved at 96 dpi, so the PNG's pixels map one to one onto XPS image units.
            using (System.Drawing.Bitmap copy = new System.Drawing.Bitmap(image))
            using (MemoryStream stream = new MemoryStream())
            {
                copy.SetResolution(96, 96);
                copy.Save(stream, ImageFormat.Png);
                Png = stream.ToArray();
            }
        }

        public int PixelWidth { get; }

        public int PixelHeight { get; }

        /// <summary>Natural width in points.</summary>
        public float Width { get; }

        /// <summary>Natural height in points.</summary>
        public float Height { get; }

        public byte[] Png { get; }
    }
}
