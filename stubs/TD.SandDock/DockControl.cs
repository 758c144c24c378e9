// Stand-in for TD.SandDock.DockControl, DockableWindow and TabbedDocument: a docking window is a
// container control that lives in a DockContainer, in one tab group there; it is opened (shown and
// selected in its group), closed (taken out of the layout, remembering where it was), collapsed
// (auto-hidden to a tab on the edge bar) and activated (focus moved into it).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandDock
{
    /// <summary>How Open shows a window: only on screen, also selected in its group, or also focused.</summary>
    public enum WindowOpenMethod
    {
        OnScreen,
        OnScreenSelect,
        OnScreenActivate
    }

    [ToolboxItem(false)]
    public class DockControl : ContainerControl
    {
        private Guid myGuid = Guid.NewGuid();
        private Image myTabImage;
        private Size myFloatingSize = new Size(250, 400);
        private Rendering.BorderStyle myBorderStyle = Rendering.BorderStyle.None;
        private bool myShowOptions = true;
        private bool myAllowClose = true;
        private bool myAllowKeyboardFocus;

        internal ControlLayoutSystem myGroup;
        internal bool myPendingCollapsed;
        internal bool myClosed;
        internal SandDockManager myManager;
        // where the window was when it was closed, so that Open puts it back there
        internal ControlLayoutSystem myLastGroup;
        internal DockContainer myLastContainer;
        internal int myLastIndex;
        internal DockStyle myLastDock = DockStyle.Right;
        internal int myLastDockedSize = 250;

        public DockControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>Identity of the window in saved layouts.</summary>
        public Guid Guid
        {
            get { return myGuid; }
            set { myGuid = value; }
        }

        /// <summary>Image on the window's tab.</summary>
        public Image TabImage
        {
            get { return myTabImage; }
            set { myTabImage = value; RepaintFrame(); }
        }

        /// <summary>Size the window would take when floating (kept; windows here stay docked).</summary>
        public Size FloatingSize
        {
            get { return myFloatingSize; }
            set { myFloatingSize = value; }
        }

        public Rendering.BorderStyle BorderStyle
        {
            get { return myBorderStyle; }
            set
            {
                myBorderStyle = value;
                Padding = value == Rendering.BorderStyle.None ? Padding.Empty : new Padding(1);
                Invalidate();
            }
        }

        /// <summary>Whether the caption shows an options button (not drawn here).</summary>
        public bool ShowOptions
        {
            get { return myShowOptions; }
            set { myShowOptions = value; }
        }

        /// <summary>Whether the user may close the window from its caption or tab.</summary>
        public bool AllowClose
        {
            get { return myAllowClose; }
            set { myAllowClose = value; RepaintFrame(); }
        }

        /// <summary>Whether the window itself takes the focus when its tab is clicked.</summary>
        public bool AllowKeyboardFocus
        {
            get { return myAllowKeyboardFocus; }
            set { myAllowKeyboardFocus = value; }
        }

        /// <summary>True while the window's group is auto-hidden to the edge bar.</summary>
        public bool Collapsed
        {
            get { return myGroup != null ? myGroup.Collapsed : myPendingCollapsed; }
            set
            {
                if (myGroup != null)
                    myGroup.Collapsed = value;
                else
                    myPendingCollapsed = value;
            }
        }

        /// <summary>True while the window is part of the layout (not closed).</summary>
        public bool IsOpen
        {
            get { return myGroup != null; }
        }

        public void Open()
        {
            Open(WindowOpenMethod.OnScreenActivate);
        }

        public void Open(WindowOpenMethod aMethod)
        {
            if (myGroup == null)
                Reinstate();
            if (myGroup == null)
                return;
            if (aMethod != WindowOpenMethod.OnScreen || myGroup.mySelected == null)
                myGroup.Select(this);
            DockContainer container = myGroup.myContainer;
            if (aMethod != WindowOpenMethod.OnScreen && myGroup.Collapsed && container != null && container.Manager != null)
                container.Manager.Pop(myGroup);
            if (container != null)
                container.UpdateState();
            if (aMethod == WindowOpenMethod.OnScreenActivate)
                Activate();
        }

        public void Close()
        {
            ControlLayoutSystem group = myGroup;
            if (group == null)
                return;
            DockContainer container = group.myContainer;
            myLastGroup = group;
            myLastContainer = container;
            myLastIndex = group.myControls.IndexOf(this);
            if (container != null)
            {
                myLastDock = container.Dock;
                myLastDockedSize = container.ContentSize;
            }
            group.Remove(this);
            myClosed = true;
            Visible = false;
            if (container != null)
                container.UpdateState();
        }

        /// <summary>Moves the focus into the window.</summary>
        internal void Activate()
        {
            if (!Visible || ContainsFocus)
                return;
            try
            {
                if (!SelectNextControl(null, true, true, true, false) && CanFocus)
                    Focus();
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>Puts a closed window back where it was, or into a new container at its last edge.</summary>
        private void Reinstate()
        {
            DockContainer container = myLastContainer;
            if (container != null && !container.IsDisposed && container.Manager != null && container.Manager == myManager
                && container.Parent != null)
            {
                ControlLayoutSystem group = myLastGroup;
                if (group == null || (group.myContainer != null && group.myContainer != container))
                    group = new ControlLayoutSystem(new SizeF(250, 400), null, null);
                container.PlaceControl(this);
                if (!container.myGroups.Contains(group))
                {
                    group.myContainer = container;
                    container.myGroups.Add(group);
                }
                group.Insert(myLastIndex, this);
            }
            else if (myManager != null)
                myManager.CreateContainerFor(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RepaintFrame();
        }

        private void RepaintFrame()
        {
            if (Parent != null)
                Parent.Invalidate();
            if (myManager != null)
                myManager.UpdateBars();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
                return;
            if (myBorderStyle == Rendering.BorderStyle.Flat)
            {
                Color border = myManager != null && myManager.Renderer != null ? myManager.Renderer.Border : SystemColors.ControlDark;
                using (Pen pen = new Pen(border))
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            else if (myBorderStyle == Rendering.BorderStyle.SunkenThin)
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
        }
    }

    /// <summary>A tool window docked at an edge of the main window.</summary>
    [ToolboxItem(false)]
    public class DockableWindow : DockControl
    {
        public DockableWindow()
        {
        }

        /// <summary>Opens the window docked (windows here are always docked).</summary>
        public void OpenDocked(WindowOpenMethod aMethod)
        {
            Open(aMethod);
        }
    }

    /// <summary>A document shown as a tab in the document container.</summary>
    [ToolboxItem(false)]
    public class TabbedDocument : DockControl
    {
        public TabbedDocument()
        {
            myLastDock = DockStyle.Fill;
        }
    }
}
