// Stand-in for ListViewEmbeddedControls.ListViewEx on a plain ListView: controls embedded in a
// cell (column, row) lie over that cell and follow it when the list scrolls, is resized or its
// columns change width.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ListViewEmbeddedControls
{
    public class ListViewEx : ListView
    {
        private class EmbeddedControl
        {
            internal Control Control;
            internal int Column;
            internal int Row;
            internal DockStyle Dock;
        }

        private readonly List<EmbeddedControl> myEmbedded = new List<EmbeddedControl>();

        /// <summary>
        /// Puts aControl over the cell of column aColumn in row aRow; DockStyle.Fill makes it take
        /// the whole cell, any other value keeps its own size at the cell's top left corner.
        /// </summary>
        public void AddEmbeddedControl(Control aControl, int aColumn, int aRow, DockStyle aDock)
        {
            if (aControl == null)
                throw new ArgumentNullException("aControl");
            if (aColumn < 0 || aColumn >= Columns.Count)
                throw new ArgumentOutOfRangeException("aColumn");
            if (aRow < 0 || aRow >= Items.Count)
                throw new ArgumentOutOfRangeException("aRow");

            EmbeddedControl ec = new EmbeddedControl();
            ec.Control = aControl;
            ec.Column = aColumn;
            ec.Row = aRow;
            ec.Dock = aDock;
            myEmbedded.Add(ec);

            Controls.Add(aControl);
            place(ec);
        }

        public void RemoveAllEmbeddedControls()
        {
            foreach (EmbeddedControl ec in myEmbedded)
                Controls.Remove(ec.Control);
            myEmbedded.Clear();
        }

        private Rectangle cellBounds(int aColumn, int aRow)
        {
            Rectangle row = GetItemRect(aRow, ItemBoundsPortion.Entire);
            int x = row.X;
            for (int i = 0; i < aColumn; i++)
                x += Columns[i].Width;
            return new Rectangle(x, row.Y, Columns[aColumn].Width, row.Height);
        }

        private void place(EmbeddedControl aEc)
        {
            if (aEc.Row >= Items.Count || aEc.Column >= Columns.Count)
            {
                aEc.Control.Visible = false;
                return;
            }
            Rectangle cell = cellBounds(aEc.Column, aEc.Row);
            if (aEc.Dock == DockStyle.Fill)
                aEc.Control.Bounds = cell;
            else
                aEc.Control.Location = cell.Location;
            aEc.Control.Visible = true;
        }

        private void placeAll()
        {
            foreach (EmbeddedControl ec in myEmbedded)
                place(ec);
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            placeAll();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            placeAll();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // WM_PAINT (0x000F): the list may have scrolled since the controls were placed.
            if (m.Msg == 0x000F)
                placeAll();
        }
    }
}
