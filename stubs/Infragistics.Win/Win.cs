// Stand-in for the Infragistics.Win core types that VMM uses (Appearance, ValueList and the enums
// its designers set), written from the callers. It is not the vendor's library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    /// <summary>
    /// Holds the Infragistics.Shared namespace that VMFileView.Designer.cs names in a using
    /// directive; nothing in it is called.
    /// </summary>
    public static class SharedNamespaceAnchor
    {
    }
}

namespace Infragistics.Win
{
    public enum DropDownStyle { Default, DropDown, DropDownList }
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted }
    public enum GradientStyle { Default, None, Vertical, Horizontal }
    public enum GradientAlignment { Default, Element }
    public enum Alpha { Default, UseAlphaLevel, Opaque }
    public enum TextTrimming { Default, EllipsisCharacter }
    public enum HeaderStyle { Default, WindowsXPCommand }
    public enum VAlign { Default, Top, Middle, Bottom }

    /// <summary>
    /// Looks of an element. Colours left Empty mean "not set"; the controls that honour an
    /// appearance read it when they paint, and are told through Changed when it is altered.
    /// </summary>
    public class Appearance
    {
        private object _image;
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;

        /// <summary>An Image, an Icon, or a key into the owning control's ImageList.</summary>
        public object Image
        {
            get { return _image; }
            set { _image = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; OnChanged(); }
        }

        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Alpha BackColorAlpha { get; set; }
        public Alpha ForegroundAlpha { get; set; }
        public short AlphaLevel { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public GradientAlignment BackGradientAlignment { get; set; }
        public VAlign ImageVAlign { get; set; }
        public string TextHAlignAsString { get; set; }
        public string TextVAlignAsString { get; set; }
        public TextTrimming TextTrimming { get; set; }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Resolves an appearance image: an Image as is, an Icon as a bitmap, a string through the
        /// image list. Anything else gives null.
        /// </summary>
        internal static Image ResolveImage(object image, ImageList imageList)
        {
            if (image is Image)
            {
                return (Image)image;
            }
            if (image is Icon)
            {
                return ((Icon)image).ToBitmap();
            }
            string key = image as string;
            if (key != null && imageList != null && imageList.Images.ContainsKey(key))
            {
                return imageList.Images[key];
            }
            return null;
        }
    }

    /// <summary>
    /// A list of items that a combo shows: each pairs a data value with its display text.
    /// </summary>
    public class ValueList
    {
        private readonly ValueListItemsCollection _items = new ValueListItemsCollection();

        public ValueList()
        {
        }

        public ValueList(int key)
        {
        }

        public ValueListItemsCollection ValueListItems
        {
            get { return _items; }
        }
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; private set; }
        public string DisplayText { get; private set; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> _items = new List<ValueListItem>();

        /// <summary>Raised after any item is added or removed.</summary>
        internal event EventHandler Changed;

        public int Count
        {
            get { return _items.Count; }
        }

        public ValueListItem this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>Adds an item whose display text is the value's own text.</summary>
        public ValueListItem Add(object dataValue)
        {
            return Add(dataValue, dataValue == null ? string.Empty : dataValue.ToString());
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            _items.Add(item);
            OnChanged();
            return item;
        }

        public void Clear()
        {
            _items.Clear();
            OnChanged();
        }

        public int IndexOf(ValueListItem item)
        {
            return _items.IndexOf(item);
        }

        public IEnumerator<ValueListItem> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
