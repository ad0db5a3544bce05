// Stand-in for Infragistics.Win.UltraWinTabControl and UltraWinTabs as VMM uses them, written from
// the callers. It is not the vendor's library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// This stub's TabOrientation has only three values; the library's enum also has others, such
    /// as BottomLeft and RightTop.
    /// </summary>
    public enum TabOrientation { Default, TopLeft, LeftTop }
    public enum TextOrientation { Default, Horizontal }
}

namespace Infragistics.Win.UltraWinTabControl
{
    using Infragistics.Win.UltraWinTabs;

    /// <summary>The panel that holds one tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
    }

    /// <summary>The panel for controls shown on every tab.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        public UltraTabPageControl TabPage { get; set; }
        public string Text { get; set; }
    }

    public class UltraTabsCollection : IEnumerable<UltraTab>
    {
        private readonly List<UltraTab> _tabs = new List<UltraTab>();

        internal UltraTabsCollection()
        {
        }

        public int Count
        {
            get { return _tabs.Count; }
        }

        public UltraTab this[int index]
        {
            get { return _tabs[index]; }
        }

        public void AddRange(UltraTab[] tabs)
        {
            _tabs.AddRange(tabs);
        }

        public IEnumerator<UltraTab> GetEnumerator()
        {
            return _tabs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Tabs in Tabs order, each showing its page. With TabOrientation LeftTop the captions stand
    /// in a column at the left, written across; otherwise in a row along the top. The shared page
    /// stays under the selected tab's page.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        private const int LeftStripWidth = 100;
        private const int TopStripHeight = 24;
        private const int CaptionHeight = 24;

        private readonly List<RadioButton> _captions = new List<RadioButton>();
        private bool _initializing;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection();
        }

        public UltraTabsCollection Tabs { get; private set; }
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        public TabOrientation TabOrientation { get; set; }
        public TextOrientation TextOrientation { get; set; }

        /// <summary>
        /// In this stub, SelectedTab changes only through EndInit or a click on a caption, and no
        /// SelectedTabChanging or SelectedTabChanged event is raised; in the Infragistics control
        /// the property can also be assigned, and those events fire.
        /// </summary>
        public UltraTab SelectedTab { get; private set; }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            BuildCaptions();
        }

        private bool Vertical
        {
            get { return TabOrientation == TabOrientation.LeftTop; }
        }

        private void BuildCaptions()
        {
            foreach (RadioButton caption in _captions)
            {
                caption.Dispose();
            }
            _captions.Clear();
            foreach (UltraTab tab in Tabs)
            {
                RadioButton caption = new RadioButton();
                caption.Appearance = System.Windows.Forms.Appearance.Button;
                caption.FlatStyle = FlatStyle.Flat;
                caption.TextAlign = Vertical ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
                caption.Text = tab.Text;
                caption.Tag = tab;
                caption.TabStop = false;
                caption.CheckedChanged += Caption_CheckedChanged;
                _captions.Add(caption);
                Controls.Add(caption);
            }
            Select(Tabs.Count > 0 ? Tabs[0] : null);
        }

        private void Caption_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton caption = (RadioButton)sender;
            if (caption.Checked)
            {
                Select((UltraTab)caption.Tag);
            }
        }

        private void Select(UltraTab selected)
        {
            SelectedTab = selected;
            foreach (RadioButton caption in _captions)
            {
                bool isSelected = caption.Tag == selected;
                caption.Checked = isSelected;
                Color selectedColor = SelectedTabAppearance != null && !SelectedTabAppearance.BackColor.IsEmpty
                    ? SelectedTabAppearance.BackColor : SystemColors.Window;
                caption.BackColor = isSelected ? selectedColor : SystemColors.Control;
            }
            foreach (UltraTab tab in Tabs)
            {
                if (tab.TabPage != null)
                {
                    tab.TabPage.Visible = tab == selected;
                    if (tab == selected)
                    {
                        tab.TabPage.BringToFront();
                    }
                }
            }
            Arrange();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Arrange();
        }

        /// <summary>
        /// Places the captions and the pages. Called directly, since the designer ends with
        /// ResumeLayout(false) and no layout pass may follow.
        /// </summary>
        private void Arrange()
        {
            if (_initializing)
            {
                return;
            }
            Rectangle page;
            if (Vertical)
            {
                for (int index = 0; index < _captions.Count; index++)
                {
                    _captions[index].SetBounds(0, index * CaptionHeight, LeftStripWidth, CaptionHeight);
                }
                page = new Rectangle(LeftStripWidth + 2, 1, Math.Max(0, Width - LeftStripWidth - 3), Math.Max(0, Height - 2));
            }
            else
            {
                int x = 0;
                foreach (RadioButton caption in _captions)
                {
                    int width = TextRenderer.MeasureText(caption.Text, Font).Width + 16;
                    caption.SetBounds(x, 0, width, TopStripHeight);
                    x += width;
                }
                page = new Rectangle(1, TopStripHeight + 1, Math.Max(0, Width - 2), Math.Max(0, Height - TopStripHeight - 2));
            }
            foreach (UltraTab tab in Tabs)
            {
                if (tab.TabPage != null)
                {
                    tab.TabPage.Bounds = page;
                }
            }
            if (SharedControlsPage != null)
            {
                SharedControlsPage.Bounds = page;
                SharedControlsPage.SendToBack();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle frame = Vertical
                ? new Rectangle(LeftStripWidth + 1, 0, Width - LeftStripWidth - 2, Height - 1)
                : new Rectangle(0, TopStripHeight, Width - 1, Height - TopStripHeight - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, frame);
        }
    }
}
