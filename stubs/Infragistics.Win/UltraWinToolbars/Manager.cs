// Stand-in for Infragistics.Win.UltraWinToolbars.UltraToolbarsManager and UltraToolbarsDockArea as
// VMM uses them, written from the callers. It is not the vendor's library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Owns the tools and the ribbon of one form and shows the ribbon in the form's top dock area.
    /// On an MDI parent, the ribbon of the active MDI child (when that child has a manager of its
    /// own) is merged in: tabs and groups join by key, and the child's tools keep reporting their
    /// clicks to the child's manager. A merged child's own dock areas are hidden.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private static readonly List<UltraToolbarsManager> _managers = new List<UltraToolbarsManager>();

        private readonly List<UltraToolbarsDockArea> _dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<Form> _watchedChildren = new List<Form>();
        private Control _container;
        private bool _initializing;
        private RibbonView _view;
        private UltraToolbarsManager _mergedChild;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(this);
            Ribbon = new Ribbon(this);
        }

        public UltraToolbarsManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        /// <summary>Raised for every change a root tool reports, so its views can follow.</summary>
        internal event EventHandler<ToolEventArgs> ToolChanged;

        public ToolsCollection Tools { get; private set; }
        public Ribbon Ribbon { get; private set; }
        public int DesignerFlags { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public ToolbarStyle Style { get; set; }
        public int ShowFullMenusDelay { get; set; }

        /// <summary>The form whose ribbon this is.</summary>
        public Control DockWithinContainer
        {
            get { return _container; }
            set
            {
                Form form = _container as Form;
                if (form != null)
                {
                    form.MdiChildActivate -= Form_MdiChildActivate;
                    form.Load -= Form_Load;
                }
                _container = value;
                form = _container as Form;
                if (form != null)
                {
                    form.MdiChildActivate += Form_MdiChildActivate;
                    form.Load += Form_Load;
                }
                lock (_managers)
                {
                    _managers.Remove(this);
                    if (_container != null)
                    {
                        _managers.Add(this);
                    }
                }
            }
        }

        internal UltraToolbarsManager MergedChild
        {
            get { return _mergedChild; }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            BuildView();
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            _dockAreas.Add(area);
            if (!_initializing && area.DockedPosition == DockedPosition.Top)
            {
                BuildView();
            }
        }

        internal void RemoveDockArea(UltraToolbarsDockArea area)
        {
            _dockAreas.Remove(area);
        }

        internal void RaiseToolClick(ToolBase tool)
        {
            if (ToolClick != null)
            {
                ToolClick(this, new ToolClickEventArgs(tool));
            }
        }

        internal void OnToolChanged(ToolBase tool)
        {
            if (ToolChanged != null)
            {
                ToolChanged(this, new ToolEventArgs(tool));
            }
        }

        internal void OnToolsAdded()
        {
            if (!_initializing && _view != null)
            {
                _view.Rebuild();
            }
        }

        internal void OnRibbonVisibleChanged()
        {
            if (!_initializing)
            {
                UpdateDockAreas();
            }
        }

        /// <summary>The root tool an instance stands for; an instance with no root is its own.</summary>
        internal ToolBase ResolveRoot(ToolBase instance)
        {
            ToolBase root = Tools.Find(instance.Key);
            if (root == null)
            {
                instance.Manager = this;
                root = instance;
            }
            return root;
        }

        private void BuildView()
        {
            UltraToolbarsDockArea top = _dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
            if (top != null)
            {
                if (_view == null || _view.Parent != top)
                {
                    if (_view != null)
                    {
                        _view.Dispose();
                    }
                    _view = new RibbonView(this);
                    top.Controls.Add(_view);
                }
                _view.Rebuild();
            }
            UpdateDockAreas();
        }

        /// <summary>
        /// Only the top area shows anything, so the others get no extent; a merged child's areas
        /// are hidden altogether.
        /// </summary>
        private void UpdateDockAreas()
        {
            bool merged = IsMergedIntoParent();
            foreach (UltraToolbarsDockArea area in _dockAreas)
            {
                switch (area.DockedPosition)
                {
                    case DockedPosition.Left:
                    case DockedPosition.Right:
                        area.Width = 0;
                        break;
                    case DockedPosition.Bottom:
                        area.Height = 0;
                        break;
                    default:
                        area.Height = Ribbon.Visible && _view != null ? RibbonView.RibbonHeight : 0;
                        break;
                }
                area.Visible = !merged;
            }
        }

        /// <summary>True for an MDI child whose MDI parent has a manager to merge into.</summary>
        private bool IsMergedIntoParent()
        {
            Form form = _container as Form;
            return form != null && form.MdiParent != null && FindManager(form.MdiParent) != null;
        }

        private static UltraToolbarsManager FindManager(Form form)
        {
            lock (_managers)
            {
                return _managers.Find(m => m._container == form);
            }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            UpdateDockAreas();
            Form form = (Form)sender;
            if (form.IsMdiContainer)
            {
                // The MDI client fills what the docked areas leave, so it goes to the front of
                // the docking order.
                foreach (Control control in form.Controls)
                {
                    if (control is MdiClient)
                    {
                        control.BringToFront();
                    }
                }
                UpdateMerge(null);
            }
        }

        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            UpdateMerge(null);
        }

        /// <summary>
        /// Mono raises no MdiChildActivate when a child closes, and may move ActiveMdiChild only
        /// later, so a closed child is dropped at once and the active one is looked up again once
        /// the close has been processed.
        /// </summary>
        private void Child_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form closed = (Form)sender;
            closed.FormClosed -= Child_FormClosed;
            _watchedChildren.Remove(closed);
            UpdateMerge(closed);
            Form form = _container as Form;
            if (form != null && form.IsHandleCreated && !form.IsDisposed)
            {
                form.BeginInvoke(new Action<Form>(UpdateMerge), closed);
            }
        }

        private void UpdateMerge(Form closed)
        {
            Form form = _container as Form;
            if (form == null || form.IsDisposed || form.Disposing || !form.IsMdiContainer || _view == null)
            {
                return;
            }
            Form child = form.ActiveMdiChild;
            if (!IsLiveChild(child, closed))
            {
                child = TopmostChild(form, closed);
            }
            UltraToolbarsManager childManager = child == null ? null : FindManager(child);
            if (childManager != null)
            {
                if (!_watchedChildren.Contains(child))
                {
                    _watchedChildren.Add(child);
                    child.FormClosed += Child_FormClosed;
                }
                childManager.UpdateDockAreas();
            }
            if (childManager != _mergedChild)
            {
                _mergedChild = childManager;
                _view.Rebuild();
            }
        }

        private static bool IsLiveChild(Form child, Form closed)
        {
            return child != null && child != closed && !child.IsDisposed && !child.Disposing && child.Visible;
        }

        private static Form TopmostChild(Form form, Form closed)
        {
            foreach (Control control in form.Controls)
            {
                if (control is MdiClient)
                {
                    foreach (Control candidate in control.Controls)
                    {
                        Form child = candidate as Form;
                        if (IsLiveChild(child, closed))
                        {
                            return child;
                        }
                    }
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (_managers)
                {
                    _managers.Remove(this);
                }
                foreach (UltraToolbarsManager parent in _managers.ToArray())
                {
                    if (parent._mergedChild == this)
                    {
                        parent._mergedChild = null;
                        if (parent._view != null && !parent._view.IsDisposed)
                        {
                            parent._view.Rebuild();
                        }
                    }
                }
                foreach (Form child in _watchedChildren)
                {
                    child.FormClosed -= Child_FormClosed;
                }
                _watchedChildren.Clear();
                DockWithinContainer = null;
                if (_view != null)
                {
                    _view.Dispose();
                    _view = null;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// One edge of the form for the manager's bars. The top one holds the ribbon; the others take
    /// no room.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager _manager;
        private DockedPosition _dockedPosition = DockedPosition.Top;

        public UltraToolbarsDockArea()
        {
            TabStop = false;
            Dock = DockStyle.Top;
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return _manager; }
            set
            {
                if (_manager != null)
                {
                    _manager.RemoveDockArea(this);
                }
                _manager = value;
                if (_manager != null)
                {
                    _manager.AddDockArea(this);
                }
            }
        }

        public DockedPosition DockedPosition
        {
            get { return _dockedPosition; }
            set
            {
                _dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Left:
                        Dock = DockStyle.Left;
                        break;
                    case DockedPosition.Right:
                        Dock = DockStyle.Right;
                        break;
                    case DockedPosition.Bottom:
                        Dock = DockStyle.Bottom;
                        break;
                    default:
                        Dock = DockStyle.Top;
                        break;
                }
            }
        }

        public int InitialResizeAreaExtent { get; set; }
    }
}
