// Stand-in for the Infragistics.Win.UltraWinToolbars tool model that VMM uses (tools, their shared
// and instance properties, the ribbon's tabs and groups), written from the callers. It is not the
// vendor's library.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2007 }
    public enum FileMenuStyle { Default, None }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    public enum RibbonGroupLayoutAlignment { Default, Left, Center, Right }
    public enum RibbonGroupToolLayoutDirection { Default, Horizontal, LeftToRight }
    public enum ToolDisplayStyle { Default, TextOnlyAlways }
    public enum DockedPosition { Left, Right, Top, Bottom }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);

    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; private set; }
    }

    /// <summary>Holds one appearance and tells its tool when it is replaced.</summary>
    public class AppearancesHolder
    {
        private readonly ToolBase _tool;
        private Appearance _appearance;

        internal AppearancesHolder(ToolBase tool)
        {
            _tool = tool;
        }

        public Appearance Appearance
        {
            get { return _appearance; }
            set { _appearance = value; _tool.OnChanged(); }
        }
    }

    /// <summary>
    /// The properties shared by every place a tool is shown. Only the root tool's (the one in the
    /// manager's Tools) count; the screen follows every change at once.
    /// </summary>
    public class SharedProps
    {
        private readonly ToolBase _tool;
        private string _caption;
        private bool _enabled = true;
        private bool _visible = true;

        internal SharedProps(ToolBase tool)
        {
            _tool = tool;
            AppearancesLarge = new AppearancesHolder(tool);
            AppearancesSmall = new AppearancesHolder(tool);
        }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _tool.OnChanged(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _tool.OnChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _tool.OnChanged(); }
        }

        public ToolDisplayStyle DisplayStyle { get; set; }
        public int Width { get; set; }
        public AppearancesHolder AppearancesLarge { get; private set; }
        public AppearancesHolder AppearancesSmall { get; private set; }
    }

    /// <summary>How one placement of a tool is sized on the ribbon.</summary>
    public class InstanceProps
    {
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public int Width { get; set; }
    }

    /// <summary>
    /// A tool. The designers make a root tool per key in the manager's Tools and instance tools
    /// with the same key in ribbon groups and popup menus; an instance is shown with its root's
    /// shared properties, and a click on it is reported as a click on the root.
    /// </summary>
    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(this);
            InstanceProps = new InstanceProps();
        }

        public string Key { get; private set; }
        public SharedProps SharedProps { get; private set; }
        public InstanceProps InstanceProps { get; private set; }

        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        /// <summary>The manager whose Tools hold this tool as a root; null for an instance.</summary>
        internal UltraToolbarsManager Manager { get; set; }

        internal void OnChanged()
        {
            if (Manager != null)
            {
                Manager.OnToolChanged(this);
            }
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }
    }

    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        public string OptionSetKey { get; private set; }
    }

    public class ControlContainerTool : ToolBase
    {
        public ControlContainerTool(string key) : base(key)
        {
        }

        public string ControlName { get; set; }
    }

    /// <summary>A tool that drops down a menu of the tools in its Tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
            Tools = new ToolsCollection(null);
        }

        public ToolsCollection Tools { get; private set; }
    }

    /// <summary>
    /// A drop-down list over a ValueList. It works without a window: Value is the selected item's
    /// data value (null when nothing is selected) and Text its display text. ToolValueChanged is
    /// raised whenever the value really changes, from code or from the screen, but not when the
    /// items are cleared: clearing drops the selection quietly.
    /// </summary>
    public class ComboBoxTool : ToolBase
    {
        private ValueList _valueList;
        private ValueListItem _selected;
        // The value last reported. Clearing the items drops the selection without an event, so a
        // later change is measured from this value rather than from the emptied list.
        private object _reported;
        private DropDownStyle _dropDownStyle = DropDownStyle.DropDown;

        public ComboBoxTool(string key) : base(key)
        {
            ValueList = new ValueList(0);
        }

        public event ToolEventHandler ToolValueChanged;

        public ValueList ValueList
        {
            get { return _valueList; }
            set
            {
                if (_valueList != null)
                {
                    _valueList.ValueListItems.Changed -= Items_Changed;
                }
                _valueList = value ?? new ValueList(0);
                _valueList.ValueListItems.Changed += Items_Changed;
                Items_Changed(this, EventArgs.Empty);
            }
        }

        public DropDownStyle DropDownStyle
        {
            get { return _dropDownStyle; }
            set { _dropDownStyle = value; OnChanged(); }
        }

        /// <summary>The selected item's position, or -1 for none.</summary>
        public int SelectedIndex
        {
            get { return _selected == null ? -1 : _valueList.ValueListItems.IndexOf(_selected); }
            set
            {
                if (value < -1 || value >= _valueList.ValueListItems.Count)
                {
                    throw new ArgumentOutOfRangeException("value", value, "SelectedIndex is outside the combo's items.");
                }
                Select(value < 0 ? null : _valueList.ValueListItems[value]);
            }
        }

        /// <summary>Setting it selects the first item whose data value equals it, else none.</summary>
        public object Value
        {
            get { return _selected == null ? null : _selected.DataValue; }
            set
            {
                ValueListItem found = null;
                foreach (ValueListItem item in _valueList.ValueListItems)
                {
                    if (object.Equals(item.DataValue, value))
                    {
                        found = item;
                        break;
                    }
                }
                Select(found);
            }
        }

        public string Text
        {
            get { return _selected == null ? string.Empty : _selected.DisplayText; }
        }

        private void Select(ValueListItem item)
        {
            _selected = item;
            OnChanged();
            if (!object.Equals(_reported, Value))
            {
                _reported = Value;
                if (ToolValueChanged != null) ToolValueChanged(this, new ToolEventArgs(this));
            }
        }

        private void Items_Changed(object sender, EventArgs e)
        {
            if (_selected != null && _valueList.ValueListItems.IndexOf(_selected) < 0)
            {
                _selected = null;
            }
            OnChanged();
        }
    }

    /// <summary>
    /// Tools in order. The manager's own collection holds the root tools and marks them as its
    /// own; a group's or popup's collection holds instances.
    /// </summary>
    public class ToolsCollection : IEnumerable<ToolBase>
    {
        private readonly List<ToolBase> _tools = new List<ToolBase>();
        private readonly UltraToolbarsManager _manager;

        internal ToolsCollection(UltraToolbarsManager manager)
        {
            _manager = manager;
        }

        public int Count
        {
            get { return _tools.Count; }
        }

        public ToolBase this[int index]
        {
            get { return _tools[index]; }
        }

        public ToolBase this[string key]
        {
            get
            {
                ToolBase tool = Find(key);
                if (tool == null)
                {
                    throw new KeyNotFoundException(string.Format("No tool has the key '{0}'.", key));
                }
                return tool;
            }
        }

        public bool Exists(string key)
        {
            return Find(key) != null;
        }

        public void Add(ToolBase tool)
        {
            AddRange(new ToolBase[] { tool });
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                _tools.Add(tool);
                if (_manager != null)
                {
                    tool.Manager = _manager;
                }
            }
            if (_manager != null)
            {
                _manager.OnToolsAdded();
            }
        }

        internal ToolBase Find(string key)
        {
            foreach (ToolBase tool in _tools)
            {
                if (tool.Key == key)
                {
                    return tool;
                }
            }
            return null;
        }

        public IEnumerator<ToolBase> GetEnumerator()
        {
            return _tools.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>An ordered list of keyed ribbon parts (tabs or groups).</summary>
    public class RibbonPartsCollection<T> : IEnumerable<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly Func<T, string> _keyOf;

        internal RibbonPartsCollection(Func<T, string> keyOf)
        {
            _keyOf = keyOf;
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public T this[string key]
        {
            get
            {
                foreach (T item in _items)
                {
                    if (_keyOf(item) == key)
                    {
                        return item;
                    }
                }
                throw new KeyNotFoundException(string.Format("Nothing has the key '{0}'.", key));
            }
        }

        public void Add(T item)
        {
            _items.Add(item);
        }

        public void AddRange(T[] items)
        {
            _items.AddRange(items);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RibbonTabsCollection : RibbonPartsCollection<RibbonTab>
    {
        internal RibbonTabsCollection() : base(tab => tab.Key)
        {
        }
    }

    public class RibbonGroupsCollection : RibbonPartsCollection<RibbonGroup>
    {
        internal RibbonGroupsCollection() : base(group => group.Key)
        {
        }
    }

    public class Ribbon
    {
        private readonly UltraToolbarsManager _manager;
        private bool _visible;

        internal Ribbon(UltraToolbarsManager manager)
        {
            _manager = manager;
            NonInheritedRibbonTabs = new RibbonTabsCollection();
            TabItemToolbar = new TabItemToolbar();
        }

        public RibbonTabsCollection NonInheritedRibbonTabs { get; private set; }

        /// <summary>The tools at the right end of the tab row.</summary>
        public TabItemToolbar TabItemToolbar { get; private set; }

        public FileMenuStyle FileMenuStyle { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; _manager.OnRibbonVisibleChanged(); }
        }
    }

    public class TabItemToolbar
    {
        internal TabItemToolbar()
        {
            NonInheritedTools = new ToolsCollection(null);
        }

        public ToolsCollection NonInheritedTools { get; private set; }
    }

    public class RibbonTab
    {
        public RibbonTab(string key)
        {
            Key = key;
            Groups = new RibbonGroupsCollection();
        }

        public string Key { get; private set; }
        public string Caption { get; set; }
        public RibbonGroupsCollection Groups { get; private set; }
    }

    /// <summary>
    /// A group of tools on a tab. When a child window's ribbon is merged in, groups with the same
    /// key join, and the groups of a tab are ordered by MergeOrder (stable).
    /// </summary>
    public class RibbonGroup
    {
        public RibbonGroup(string key)
        {
            Key = key;
            Tools = new ToolsCollection(null);
        }

        public string Key { get; private set; }
        public string Caption { get; set; }
        public ToolsCollection Tools { get; private set; }
        public int MergeOrder { get; set; }
        public RibbonGroupLayoutAlignment LayoutAlignment { get; set; }
        public RibbonGroupToolLayoutDirection LayoutDirection { get; set; }
    }
}
