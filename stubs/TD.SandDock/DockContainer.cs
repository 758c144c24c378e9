// Stand-in for TD.SandDock.DockContainer and DocumentContainer: a strip docked at an edge of the main
// window (or filling its middle, for documents) that lays out its window groups. Each group shows a
// caption with the selected window's title, an auto-hide pin and a close button, and tabs when it
// holds more than one window; documents show tabs on top. The inner edge is a splitter that sets
// ContentSize. Auto-hidden (collapsed) groups leave the container and appear as tabs on the edge bar.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.SandDock
{
    [ToolboxItem(false)]
    public class DockContainer : Control
    {
        internal const int CaptionHeight = 20;
        internal const int TabHeight = 22;
        internal const int SplitterSize = 4;
        internal const int GroupGap = 3;
        internal const int ButtonSize = 14;
        internal const int MinimumSize = 40;

        private int myContentSize = 250;
        private SandDockManager myManager;
        internal readonly List<ControlLayoutSystem> myGroups = new List<ControlLayoutSystem>();
        internal Orientation mySplitMode = Orientation.Horizontal;
        private bool myReady;
        private bool myPlacing;
        private bool myArranging;
        private bool myShown = true;

        private readonly List<GroupFrame> myFrames = new List<GroupFrame>();
        private Rectangle mySplitter;
        private bool myDragging;
        private Point myDragStart;
        private int myDragSize;

        /// <summary>Where a group was laid out: its caption, buttons, tabs and content.</summary>
        private sealed class GroupFrame
        {
            public ControlLayoutSystem Group;
            public Rectangle Bounds;
            public Rectangle Caption;
            public Rectangle PinButton;
            public Rectangle CloseButton;
            public Rectangle TabStrip;
            public Rectangle Content;
            public readonly List<KeyValuePair<DockControl, Rectangle>> Tabs = new List<KeyValuePair<DockControl, Rectangle>>();
        }

        public DockContainer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        internal virtual bool IsDocumentContainer
        {
            get { return false; }
        }

        /// <summary>Width (left/right) or height (top/bottom) of the container while a group shows.</summary>
        public int ContentSize
        {
            get { return myContentSize; }
            set
            {
                myContentSize = Math.Max(0, value);
                if (myReady)
                    UpdateState();
            }
        }

        /// <summary>The window groups of the container and how they split it.</summary>
        public LayoutSystemBase LayoutSystem
        {
            get { return new SplitLayoutSystem(new SizeF(Width, Height), mySplitMode, myGroups.ToArray()); }
            set
            {
                List<ControlLayoutSystem> groups = new List<ControlLayoutSystem>();
                Orientation mode = Orientation.Horizontal;
                if (value is SplitLayoutSystem)
                {
                    mode = ((SplitLayoutSystem)value).mySplitMode;
                    ((SplitLayoutSystem)value).CollectGroups(groups);
                }
                else if (value is ControlLayoutSystem)
                    groups.Add((ControlLayoutSystem)value);
                SetGroups(mode, groups);
            }
        }

        public SandDockManager Manager
        {
            get { return myManager; }
            set
            {
                if (myManager == value)
                    return;
                if (myManager != null)
                    myManager.Unregister(this);
                myManager = value;
                if (!myReady)
                    SetGroups(mySplitMode, new List<ControlLayoutSystem>());
                if (myManager != null)
                    myManager.Register(this);
                UpdateState();
            }
        }

        internal Rendering.RendererBase Renderer
        {
            get { return myManager != null && myManager.Renderer != null ? myManager.Renderer : SandDockManager.DefaultRenderer; }
        }

        /// <summary>Takes the given groups as the container's layout; windows of the container in no group join the first.</summary>
        internal void SetGroups(Orientation aMode, List<ControlLayoutSystem> aGroups)
        {
            foreach (ControlLayoutSystem old in myGroups)
            {
                foreach (DockControl w in old.myControls)
                    if (w.myGroup == old)
                        w.myGroup = null;
                old.myContainer = null;
            }
            myGroups.Clear();
            mySplitMode = aMode;
            foreach (ControlLayoutSystem group in aGroups)
            {
                if (group == null || myGroups.Contains(group))
                    continue;
                DockControl[] members = group.myControls.ToArray();
                DockControl selected = group.mySelected;
                group.myControls.Clear();
                group.mySelected = null;
                group.myContainer = this;
                myGroups.Add(group);
                foreach (DockControl w in members)
                {
                    PlaceControl(w);
                    group.Insert(group.myControls.Count, w);
                }
                if (selected != null && group.myControls.Contains(selected))
                    group.mySelected = selected;
            }
            foreach (Control c in Controls)
            {
                DockControl w = c as DockControl;
                if (w == null || w.myGroup != null || w.myClosed || (myManager != null && myManager.myTransit.Contains(w)))
                    continue;
                ControlLayoutSystem first = null;
                foreach (ControlLayoutSystem g in myGroups)
                    if (!g.IsEmpty) { first = g; break; }
                if (first == null)
                {
                    first = NewGroup();
                    first.myContainer = this;
                    myGroups.Add(first);
                }
                first.Insert(first.myControls.Count, w);
            }
            myGroups.RemoveAll(g => g.IsEmpty);
            myReady = true;
            UpdateState();
        }

        internal ControlLayoutSystem NewGroup()
        {
            SizeF size = new SizeF(250, 400);
            return IsDocumentContainer ? new DocumentLayoutSystem(size, null, null) : new ControlLayoutSystem(size, null, null);
        }

        /// <summary>Makes the window a child of this container without putting it in a group.</summary>
        internal void PlaceControl(DockControl aControl)
        {
            if (myManager != null)
                myManager.RegisterControl(aControl);
            if (aControl.Parent == this)
                return;
            myPlacing = true;
            try
            {
                Controls.Add(aControl);
            }
            finally
            {
                myPlacing = false;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            DockControl w = e.Control as DockControl;
            if (w == null)
                return;
            if (myManager != null)
                myManager.RegisterControl(w);
            if (!myPlacing && myReady && w.myGroup == null)
            {
                ControlLayoutSystem group = myGroups.Count > 0 ? myGroups[0] : null;
                if (group == null)
                {
                    group = NewGroup();
                    group.myContainer = this;
                    myGroups.Add(group);
                }
                group.Insert(group.myControls.Count, w);
                UpdateState();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            DockControl w = e.Control as DockControl;
            if (w != null && w.myGroup != null && w.myGroup.myContainer == this)
            {
                w.myGroup.Remove(w);
                UpdateState();
            }
        }

        /// <summary>True when the group is laid out in the container (not empty, not auto-hidden unless popped out).</summary>
        internal bool IsShown(ControlLayoutSystem aGroup)
        {
            if (aGroup.IsEmpty)
                return false;
            return IsDocumentContainer || !aGroup.Collapsed || (myManager != null && myManager.myPopped == aGroup);
        }

        /// <summary>Shows or hides the container, sets its size and lays out its groups after any change.</summary>
        internal void UpdateState()
        {
            bool any = false;
            foreach (ControlLayoutSystem g in myGroups)
                if (IsShown(g))
                    any = true;
            bool visible = IsDocumentContainer || any;
            if (visible != myShown)
            {
                myShown = visible;
                Visible = visible;
            }
            if (any)
                ApplyContentSize();
            ArrangeGroups();
            Invalidate();
            if (myManager != null)
                myManager.UpdateBars();
        }

        private void ApplyContentSize()
        {
            if (IsDocumentContainer)
                return;
            switch (Dock)
            {
                case DockStyle.Left:
                case DockStyle.Right:
                    if (Width != myContentSize)
                        Width = myContentSize;
                    break;
                case DockStyle.Top:
                case DockStyle.Bottom:
                    if (Height != myContentSize)
                        Height = myContentSize;
                    break;
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            if (myReady)
                UpdateState();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangeGroups();
        }

        private void ArrangeGroups()
        {
            if (myArranging)
                return;
            myArranging = true;
            try
            {
                myFrames.Clear();
                mySplitter = Rectangle.Empty;
                Rectangle r = ClientRectangle;
                List<ControlLayoutSystem> shown = new List<ControlLayoutSystem>();
                foreach (ControlLayoutSystem g in myGroups)
                {
                    if (IsShown(g))
                        shown.Add(g);
                    else
                        foreach (DockControl w in g.myControls)
                            if (w.Visible)
                                w.Visible = false;
                }
                if (shown.Count == 0)
                    return;
                if (!IsDocumentContainer)
                {
                    switch (Dock)
                    {
                        case DockStyle.Right:
                            mySplitter = new Rectangle(r.X, r.Y, SplitterSize, r.Height);
                            r = new Rectangle(r.X + SplitterSize, r.Y, r.Width - SplitterSize, r.Height);
                            break;
                        case DockStyle.Left:
                            mySplitter = new Rectangle(r.Right - SplitterSize, r.Y, SplitterSize, r.Height);
                            r = new Rectangle(r.X, r.Y, r.Width - SplitterSize, r.Height);
                            break;
                        case DockStyle.Bottom:
                            mySplitter = new Rectangle(r.X, r.Y, r.Width, SplitterSize);
                            r = new Rectangle(r.X, r.Y + SplitterSize, r.Width, r.Height - SplitterSize);
                            break;
                        case DockStyle.Top:
                            mySplitter = new Rectangle(r.X, r.Bottom - SplitterSize, r.Width, SplitterSize);
                            r = new Rectangle(r.X, r.Y, r.Width, r.Height - SplitterSize);
                            break;
                    }
                }
                bool stacked = mySplitMode == Orientation.Horizontal;
                float total = 0;
                foreach (ControlLayoutSystem g in shown)
                    total += Weight(g, stacked);
                int length = (stacked ? r.Height : r.Width) - GroupGap * (shown.Count - 1);
                int pos = stacked ? r.Y : r.X;
                for (int i = 0; i < shown.Count; i++)
                {
                    int size = i == shown.Count - 1 ? (stacked ? r.Bottom : r.Right) - pos
                        : (int)(length * Weight(shown[i], stacked) / total);
                    Rectangle b = stacked ? new Rectangle(r.X, pos, r.Width, size) : new Rectangle(pos, r.Y, size, r.Height);
                    pos += size + GroupGap;
                    myFrames.Add(ArrangeGroup(shown[i], b));
                }
            }
            finally
            {
                myArranging = false;
            }
        }

        private static float Weight(ControlLayoutSystem aGroup, bool aStacked)
        {
            float w = aStacked ? aGroup.myWorkingSize.Height : aGroup.myWorkingSize.Width;
            return w > 0 ? w : 1;
        }

        private GroupFrame ArrangeGroup(ControlLayoutSystem aGroup, Rectangle aBounds)
        {
            GroupFrame f = new GroupFrame();
            f.Group = aGroup;
            f.Bounds = aBounds;
            Rectangle content = aBounds;
            if (IsDocumentContainer)
            {
                f.TabStrip = new Rectangle(aBounds.X, aBounds.Y, aBounds.Width, TabHeight);
                content = new Rectangle(aBounds.X, aBounds.Y + TabHeight, aBounds.Width, aBounds.Height - TabHeight);
                if (myManager != null && myManager.BorderStyle != Rendering.BorderStyle.None)
                    content.Inflate(-1, -1);
            }
            else
            {
                f.Caption = new Rectangle(aBounds.X, aBounds.Y, aBounds.Width, CaptionHeight);
                int bx = f.Caption.Right - ButtonSize - 3;
                int by = f.Caption.Y + (CaptionHeight - ButtonSize) / 2;
                if (aGroup.mySelected != null && aGroup.mySelected.AllowClose)
                {
                    f.CloseButton = new Rectangle(bx, by, ButtonSize, ButtonSize);
                    bx -= ButtonSize + 2;
                }
                f.PinButton = new Rectangle(bx, by, ButtonSize, ButtonSize);
                content = new Rectangle(aBounds.X, aBounds.Y + CaptionHeight, aBounds.Width, aBounds.Height - CaptionHeight);
                if (aGroup.myControls.Count > 1)
                {
                    f.TabStrip = new Rectangle(content.X, content.Bottom - TabHeight, content.Width, TabHeight);
                    content.Height -= TabHeight;
                }
            }
            content.Width = Math.Max(0, content.Width);
            content.Height = Math.Max(0, content.Height);
            f.Content = content;
            if (!f.TabStrip.IsEmpty)
                ArrangeTabs(f);
            // A window is shown only where it has room for its scroll bars. A container that has just
            // been shown is laid out once before the form gives it its size; a scrolling control sized
            // below its scroll bar there throws (under Mono) when it is enlarged again. The windows
            // stay hidden until the layout that follows the form's.
            bool room = content.Width >= 2 * SystemInformation.VerticalScrollBarWidth
                && content.Height >= 2 * SystemInformation.HorizontalScrollBarHeight;
            foreach (DockControl w in aGroup.myControls)
            {
                if (w == aGroup.mySelected && room)
                {
                    if (w.Bounds != content)
                        w.Bounds = content;
                    if (!w.Visible)
                        w.Visible = true;
                }
                else if (w.Visible)
                    w.Visible = false;
            }
            return f;
        }

        private void ArrangeTabs(GroupFrame f)
        {
            List<int> widths = new List<int>();
            int sum = 0;
            foreach (DockControl w in f.Group.myControls)
            {
                int width = TextRenderer.MeasureText(w.Text ?? "", Font).Width + 12 + (w.TabImage != null ? 18 : 0);
                if (IsDocumentContainer && w.AllowClose && w == f.Group.mySelected)
                    width += ButtonSize;
                widths.Add(width);
                sum += width;
            }
            float scale = sum > f.TabStrip.Width - 4 && sum > 0 ? (f.TabStrip.Width - 4) / (float)sum : 1f;
            int x = f.TabStrip.X + 2;
            for (int i = 0; i < widths.Count; i++)
            {
                int width = Math.Max(8, (int)(widths[i] * scale));
                int y = IsDocumentContainer ? f.TabStrip.Y + 2 : f.TabStrip.Y;
                f.Tabs.Add(new KeyValuePair<DockControl, Rectangle>(f.Group.myControls[i], new Rectangle(x, y, width, TabHeight - 2)));
                x += width;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rendering.RendererBase rd = Renderer;
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(rd.Background))
                g.FillRectangle(back, ClientRectangle);
            foreach (GroupFrame f in myFrames)
            {
                if (!f.Caption.IsEmpty)
                    PaintCaption(g, rd, f);
                if (!f.TabStrip.IsEmpty)
                    PaintTabs(g, rd, f);
                if (IsDocumentContainer && myManager != null && f.Content.Width > 0 && f.Content.Height > 0)
                {
                    Rectangle border = Rectangle.Inflate(f.Content, 1, 1);
                    if (myManager.BorderStyle == Rendering.BorderStyle.SunkenThin)
                        ControlPaint.DrawBorder3D(g, border, Border3DStyle.SunkenOuter);
                    else if (myManager.BorderStyle == Rendering.BorderStyle.Flat)
                        using (Pen pen = new Pen(rd.Border))
                            g.DrawRectangle(pen, border.X, border.Y, border.Width - 1, border.Height - 1);
                }
            }
        }

        private void PaintCaption(Graphics g, Rendering.RendererBase rd, GroupFrame f)
        {
            DockControl selected = f.Group.mySelected;
            bool active = selected != null && selected.ContainsFocus;
            Rectangle c = f.Caption;
            if (c.Width <= 0 || c.Height <= 0)
                return;
            using (LinearGradientBrush brush = new LinearGradientBrush(c, active ? rd.CaptionActive : rd.CaptionInactive,
                active ? rd.CaptionActive2 : rd.CaptionInactive2, LinearGradientMode.Vertical))
                g.FillRectangle(brush, c);
            Color text = active ? rd.CaptionTextActive : rd.CaptionTextInactive;
            Rectangle textRect = new Rectangle(c.X + 4, c.Y, Math.Max(0, f.PinButton.X - c.X - 6), c.Height);
            if (selected != null)
                TextRenderer.DrawText(g, selected.Text, Font, textRect, text,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            using (Pen pen = new Pen(text))
            {
                Rectangle p = f.PinButton;
                if (f.Group.Collapsed)
                {
                    // pin lying: the group hides again when the focus leaves it
                    g.DrawRectangle(pen, p.X + 5, p.Y + 4, 6, 5);
                    g.DrawLine(pen, p.X + 5, p.Y + 2, p.X + 5, p.Y + 11);
                    g.DrawLine(pen, p.X + 1, p.Y + 7, p.X + 5, p.Y + 7);
                }
                else
                {
                    // pin standing: the group stays
                    g.DrawRectangle(pen, p.X + 4, p.Y + 2, 5, 6);
                    g.DrawLine(pen, p.X + 2, p.Y + 8, p.X + 11, p.Y + 8);
                    g.DrawLine(pen, p.X + 7, p.Y + 8, p.X + 7, p.Y + 12);
                }
                if (!f.CloseButton.IsEmpty)
                {
                    Rectangle x = f.CloseButton;
                    g.DrawLine(pen, x.X + 3, x.Y + 3, x.Right - 4, x.Bottom - 4);
                    g.DrawLine(pen, x.X + 3, x.Bottom - 4, x.Right - 4, x.Y + 3);
                }
            }
        }

        private void PaintTabs(Graphics g, Rendering.RendererBase rd, GroupFrame f)
        {
            using (SolidBrush normal = new SolidBrush(rd.TabNormal))
            using (SolidBrush selectedBrush = new SolidBrush(rd.TabSelected))
            using (Pen border = new Pen(rd.Border))
            {
                foreach (KeyValuePair<DockControl, Rectangle> tab in f.Tabs)
                {
                    Rectangle r = tab.Value;
                    bool selected = tab.Key == f.Group.mySelected;
                    g.FillRectangle(selected ? selectedBrush : normal, r);
                    g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
                    int x = r.X + 4;
                    if (tab.Key.TabImage != null)
                    {
                        g.DrawImage(tab.Key.TabImage, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
                        x += 18;
                    }
                    int right = r.Right - 2;
                    if (IsDocumentContainer && selected && tab.Key.AllowClose)
                    {
                        right -= ButtonSize;
                        Rectangle cb = TabCloseButton(r);
                        g.DrawLine(border, cb.X + 3, cb.Y + 3, cb.Right - 4, cb.Bottom - 4);
                        g.DrawLine(border, cb.X + 3, cb.Bottom - 4, cb.Right - 4, cb.Y + 3);
                    }
                    TextRenderer.DrawText(g, tab.Key.Text, Font, new Rectangle(x, r.Y, Math.Max(0, right - x), r.Height), rd.TabText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
                }
            }
        }

        private static Rectangle TabCloseButton(Rectangle aTab)
        {
            return new Rectangle(aTab.Right - ButtonSize - 2, aTab.Y + (aTab.Height - ButtonSize) / 2, ButtonSize, ButtonSize);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            if (mySplitter.Contains(e.Location))
            {
                myDragging = true;
                myDragStart = PointToScreen(e.Location);
                myDragSize = myContentSize;
                return;
            }
            foreach (GroupFrame f in myFrames.ToArray())
            {
                ControlLayoutSystem group = f.Group;
                DockControl selected = group.mySelected;
                if (f.PinButton.Contains(e.Location))
                {
                    group.Collapsed = !group.Collapsed;
                    return;
                }
                if (f.CloseButton.Contains(e.Location))
                {
                    if (selected != null)
                        selected.Close();
                    return;
                }
                // Pressing a caption here only activates the selected window. In SandDock,
                // dragging a caption lets the user move the window to another edge or float it;
                // this stub starts no drag and never redocks or floats a window.
                if (f.Caption.Contains(e.Location))
                {
                    if (selected != null)
                        selected.Activate();
                    return;
                }
                foreach (KeyValuePair<DockControl, Rectangle> tab in f.Tabs)
                {
                    if (!tab.Value.Contains(e.Location))
                        continue;
                    DockControl w = tab.Key;
                    if (IsDocumentContainer && w == selected && w.AllowClose && TabCloseButton(tab.Value).Contains(e.Location))
                    {
                        w.Close();
                        return;
                    }
                    group.Select(w);
                    UpdateState();
                    if (w.AllowKeyboardFocus && w.CanFocus)
                        w.Focus();
                    else
                        w.Activate();
                    return;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (myDragging)
            {
                Point p = PointToScreen(e.Location);
                int dx = p.X - myDragStart.X;
                int dy = p.Y - myDragStart.Y;
                int size = myDragSize;
                switch (Dock)
                {
                    case DockStyle.Right: size -= dx; break;
                    case DockStyle.Left: size += dx; break;
                    case DockStyle.Bottom: size -= dy; break;
                    case DockStyle.Top: size += dy; break;
                }
                int max = Parent == null ? int.MaxValue
                    : (Dock == DockStyle.Left || Dock == DockStyle.Right ? Parent.ClientSize.Width : Parent.ClientSize.Height) - MinimumSize;
                ContentSize = Math.Max(MinimumSize, Math.Min(size, Math.Max(MinimumSize, max)));
                return;
            }
            if (mySplitter.Contains(e.Location))
                Cursor = Dock == DockStyle.Left || Dock == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit;
            else
                Cursor = Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            myDragging = false;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
            // a popped-out auto-hide group hides again when the focus leaves it
            if (myManager != null && myManager.myPopped != null && myManager.myPopped.myContainer == this)
                myManager.Unpop();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && myManager != null)
                myManager.Unregister(this);
            base.Dispose(disposing);
        }
    }

    /// <summary>The container in the middle of the main window that shows the tabbed documents.</summary>
    [ToolboxItem(false)]
    public class DocumentContainer : DockContainer
    {
        public DocumentContainer()
        {
            Dock = DockStyle.Fill;
        }

        internal override bool IsDocumentContainer
        {
            get { return true; }
        }
    }
}
