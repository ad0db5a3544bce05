// Stand-in for Infragistics.Win.Misc.UltraLabel as VMM uses it, written from the callers. It is
// not the vendor's library.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// A label that draws its appearance image at the left and its text beside it, aligned as
    /// the appearance says (top left when it says nothing).
    /// </summary>
    public class UltraLabel : Label
    {
        private Appearance _appearance;
        private Size _imageSize = Size.Empty;

        public Appearance Appearance
        {
            get { return _appearance; }
            set
            {
                if (_appearance != null)
                {
                    _appearance.Changed -= Appearance_Changed;
                }
                _appearance = value;
                if (_appearance != null)
                {
                    _appearance.Changed += Appearance_Changed;
                }
                Invalidate();
            }
        }

        /// <summary>The size the image is drawn at; empty draws it at its own size.</summary>
        public Size ImageSize
        {
            get { return _imageSize; }
            set { _imageSize = value; Invalidate(); }
        }

        private void Appearance_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int textLeft = 0;
            Image image = _appearance == null ? null : Appearance.ResolveImage(_appearance.Image, ImageList);
            if (image != null)
            {
                Size size = _imageSize.IsEmpty ? image.Size : _imageSize;
                Rectangle imageBounds = new Rectangle(0, (Height - size.Height) / 2, size.Width, size.Height);
                if (Enabled)
                {
                    e.Graphics.DrawImage(image, imageBounds);
                }
                else
                {
                    using (Bitmap scaled = new Bitmap(image, size))
                    {
                        ControlPaint.DrawImageDisabled(e.Graphics, scaled, imageBounds.X, imageBounds.Y, BackColor);
                    }
                }
                textLeft = size.Width + 3;
            }
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            string vAlign = _appearance == null ? null : _appearance.TextVAlignAsString;
            string hAlign = _appearance == null ? null : _appearance.TextHAlignAsString;
            if (vAlign == "Middle")
            {
                flags |= TextFormatFlags.VerticalCenter;
            }
            else if (vAlign == "Bottom")
            {
                flags |= TextFormatFlags.Bottom;
            }
            if (hAlign == "Center")
            {
                flags |= TextFormatFlags.HorizontalCenter;
            }
            else if (hAlign == "Right")
            {
                flags |= TextFormatFlags.Right;
            }
            Color foreColor = _appearance != null && !_appearance.ForeColor.IsEmpty ? _appearance.ForeColor : ForeColor;
            Rectangle textBounds = new Rectangle(textLeft, 0, Math.Max(0, Width - textLeft), Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, textBounds, Enabled ? foreColor : SystemColors.GrayText, flags);
        }
    }
}
