// Part of the TD.SandDock stand-in: the bar on an edge of the main window that shows a tab for each
// window of the auto-hidden (collapsed) groups docked at that edge. Clicking a tab pops its group
// out; clicking it again hides it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.SandDock
{
    [ToolboxItem(false)]
    internal sealed class AutoHideBar : Control
    {
        internal const int Thickness = 24;
        private const int GroupGap = 8;

        private readonly SandDockManager myManager;
        private readonly List<Tab> myTabs = new List<Tab>();

        private sealed class Tab
        {
            public ControlLayoutSystem Group;
            public DockControl Control;
            public Rectangle Bounds;
        }

        public AutoHideBar(SandDockManager aManager, DockStyle aEdge)
        {
            myManager = aManager;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Dock = aEdge;
            if (Vertical)
                Width = Thickness;
            else
                Height = Thickness;
        }

        private bool Vertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        internal void SetGroups(List<ControlLayoutSystem> aGroups)
        {
            myTabs.Clear();
            int pos = 4;
            foreach (ControlLayoutSystem g in aGroups)
            {
                foreach (DockControl w in g.myControls)
                {
                    int length = TextRenderer.MeasureText(w.Text ?? "", Font).Width + 12 + (w.TabImage != null ? 18 : 0);
                    Tab t = new Tab();
                    t.Group = g;
                    t.Control = w;
                    t.Bounds = Vertical ? new Rectangle(2, pos, Thickness - 4, length) : new Rectangle(pos, 2, length, Thickness - 4);
                    myTabs.Add(t);
                    pos += length + 2;
                }
                pos += GroupGap;
            }
            bool visible = myTabs.Count > 0;
            if (Visible != visible)
                Visible = visible;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rendering.RendererBase rd = myManager.Renderer ?? SandDockManager.DefaultRenderer;
            Graphics g = e.Graphics;
            using (SolidBrush back = new SolidBrush(rd.Background))
                g.FillRectangle(back, ClientRectangle);
            using (SolidBrush tabBrush = new SolidBrush(rd.TabNormal))
            using (SolidBrush popped = new SolidBrush(rd.TabSelected))
            using (Pen border = new Pen(rd.Border))
            using (SolidBrush text = new SolidBrush(rd.TabText))
            {
                foreach (Tab t in myTabs)
                {
                    Rectangle r = t.Bounds;
                    bool shown = myManager.myPopped == t.Group && t.Group.mySelected == t.Control;
                    g.FillRectangle(shown ? popped : tabBrush, r);
                    g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
                    int offset = 4;
                    if (t.Control.TabImage != null)
                    {
                        Rectangle image = Vertical ? new Rectangle(r.X + (r.Width - 16) / 2, r.Y + 3, 16, 16)
                            : new Rectangle(r.X + 3, r.Y + (r.Height - 16) / 2, 16, 16);
                        g.DrawImage(t.Control.TabImage, image);
                        offset += 18;
                    }
                    if (Vertical)
                    {
                        GraphicsState state = g.Save();
                        g.TranslateTransform(r.X + r.Width - 3, r.Y + offset);
                        g.RotateTransform(90);
                        g.DrawString(t.Control.Text ?? "", Font, text, 0, 0);
                        g.Restore(state);
                    }
                    else
                        g.DrawString(t.Control.Text ?? "", Font, text, r.X + offset, r.Y + (r.Height - Font.Height) / 2);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            foreach (Tab t in myTabs.ToArray())
            {
                if (t.Bounds.Contains(e.Location))
                {
                    myManager.BarClick(t.Group, t.Control);
                    Invalidate();
                    return;
                }
            }
        }
    }
}
