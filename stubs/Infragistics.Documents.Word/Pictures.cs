// Stand-in for the outside library Infragistics.Documents.Word, which no package registry serves:
// pictures in the text and pictures placed on the page, with only the members the application calls.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Infragistics.Documents.Word
{
    public enum AnchorTextWrapping
    {
        /// <summary>Drawn over the text, which flows as if the picture were not there.</summary>
        InFrontOfTextLayer
    }

    public enum AnchorRelativeHorizontalPosition
    {
        Page
    }

    public enum AnchorRelativeVerticalPosition
    {
        Page
    }

    /// <summary>A picture that sits in a line of text, at its own size.</summary>
    public class InlinePicture
    {
        internal InlinePicture(Image image)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, ImageFormat.Png);
                Png = stream.ToArray();
            }
            // Pixels at the image's resolution; a resolution of 0 (as a new Bitmap reads under
            // Mono) is taken as the screen's 96 dpi.
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            NaturalSize = new SizeF(image.Width * 72f / dpiX, image.Height * 72f / dpiY);
        }

        internal byte[] Png { get; private set; }

        /// <summary>The image's own size in points.</summary>
        internal SizeF NaturalSize { get; private set; }
    }

    /// <summary>A picture placed at an offset from the page's top left corner; measures in points.</summary>
    public class AnchoredPicture : InlinePicture
    {
        internal AnchoredPicture(Image image)
            : base(image)
        {
        }

        public AnchorTextWrapping TextWrapping { get; set; }

        public AnchorRelativeHorizontalPosition RelativeHorizontalPosition { get; set; }

        public AnchorRelativeVerticalPosition RelativeVerticalPosition { get; set; }

        public float HorizontalOffset { get; set; }

        public float VerticalOffset { get; set; }

        /// <summary>The drawn size; null draws the image at its own size.</summary>
        public SizeF? Size { get; set; }
    }
}
