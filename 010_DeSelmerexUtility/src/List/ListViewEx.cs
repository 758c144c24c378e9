using System;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.List
{
    /// <summary>
    /// Handler für Klicks auf eine Zelle (Subitem) der ListViewEx.
    /// </summary>
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    /// <summary>
    /// Handler für das Ende der Bearbeitung einer Zelle der ListViewEx.
    /// </summary>
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    /// <summary>
    /// Die angeklickte Zeile und der Index der Spalte (Subitem), unabhängig von der angezeigten
    /// Reihenfolge der Spalten.
    /// </summary>
    public class SubItemEventArgs : EventArgs
    {
        private ListViewItem myItem;
        private int mySubItem;

        public SubItemEventArgs(ListViewItem aItem, int aSubItem)
        {
            myItem = aItem;
            mySubItem = aSubItem;
        }

        public ListViewItem Item
        {
            get { return myItem; }
        }

        public int SubItem
        {
            get { return mySubItem; }
        }
    }

    /// <summary>
    /// Die Zeile, deren Zelle bearbeitet wurde.
    /// </summary>
    public class SubItemEndEditingEventArgs : EventArgs
    {
        private ListViewItem myItem;

        public SubItemEndEditingEventArgs(ListViewItem aItem)
        {
            myItem = aItem;
        }

        public ListViewItem Item
        {
            get { return myItem; }
        }
    }

    /// <summary>
    /// ListView, deren Zellen mit eingebetteten Steuerelementen (TextBox, ComboBox ...) bearbeitet
    /// werden. SubItemDownClicked meldet das Drücken der Maus auf einer Zelle, bevor die Liste die
    /// Auswahl ändert; SubItemClicked meldet den Klick (oder Doppelklick bei
    /// DoubleClickActivation), worauf der Aufrufer StartEditing mit seinem Steuerelement ruft.
    /// Enter oder das Verlassen des Steuerelements übernimmt den Text in die Zelle, Escape
    /// verwirft ihn; beides meldet SubItemEndEditing.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_LBUTTONDOWN = 0x0201;

        private bool myDoubleClickActivation = false;
        private bool myDownRaised = false;
        private Control myEditingControl = null;
        private ListViewItem myEditItem = null;
        private int myEditSubItem = -1;

        public event SubItemEventHandler SubItemClicked;
        public event SubItemEventHandler SubItemDownClicked;
        public event SubItemEndEditingEventHandler SubItemEndEditing;

        public ListViewEx()
        {
        }

        /// <summary>
        /// true: SubItemClicked erst beim Doppelklick, false: schon beim einfachen Klick.
        /// </summary>
        public bool DoubleClickActivation
        {
            get { return myDoubleClickActivation; }
            set { myDoubleClickActivation = value; }
        }

        #region EDITING
        /// <summary>
        /// Legt aEditor über die Zelle aSubItem von aItem, füllt es mit dem Zelltext und gibt ihm
        /// den Fokus. Eine laufende Bearbeitung wird vorher übernommen.
        /// </summary>
        public void StartEditing(Control aEditor, ListViewItem aItem, int aSubItem)
        {
            EndEditing(true);
            if (aEditor == null || aItem == null || aItem.ListView != this ||
                aSubItem < 0 || aSubItem >= Columns.Count)
            {
                return;
            }

            aItem.EnsureVisible();
            Rectangle vBounds = GetSubItemBounds(aItem, aSubItem);
            if (vBounds.X < 0)
            {
                vBounds.Width += vBounds.X;
                vBounds.X = 0;
            }
            if (vBounds.Right > ClientSize.Width)
            {
                vBounds.Width = ClientSize.Width - vBounds.X;
            }

            if (aEditor.Parent == null)
            {
                (Parent != null ? Parent : this).Controls.Add(aEditor);
            }
            Point vLocation = aEditor.Parent.PointToClient(PointToScreen(vBounds.Location));
            aEditor.Bounds = new Rectangle(vLocation, vBounds.Size);

            string vText = aSubItem < aItem.SubItems.Count ? aItem.SubItems[aSubItem].Text : "";
            ComboBox vComboBox = aEditor as ComboBox;
            if (vComboBox != null && vComboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                int vIndex = vComboBox.FindStringExact(vText);
                if (vIndex != -1)
                {
                    vComboBox.SelectedIndex = vIndex;
                }
            }
            else
            {
                aEditor.Text = vText;
            }

            // Erst jetzt gilt die Bearbeitung als aktiv, so bleibt ein EndEditing aus den
            // Änderungsevents beim Füllen ohne Wirkung.
            myEditingControl = aEditor;
            myEditItem = aItem;
            myEditSubItem = aSubItem;
            aEditor.Leave += new EventHandler(Editor_Leave);
            aEditor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);

            aEditor.Visible = true;
            aEditor.BringToFront();
            aEditor.Focus();
            System.Windows.Forms.TextBoxBase vTextBox = aEditor as System.Windows.Forms.TextBoxBase;
            if (vTextBox != null)
            {
                vTextBox.SelectAll();
            }
        }

        /// <summary>
        /// Beendet die laufende Bearbeitung: mit aAcceptChanges wird der Text des Steuerelements
        /// in die Zelle geschrieben. Das Steuerelement wird versteckt und SubItemEndEditing
        /// gemeldet. Ohne laufende Bearbeitung geschieht nichts.
        /// </summary>
        public void EndEditing(bool aAcceptChanges)
        {
            if (myEditingControl == null)
            {
                return;
            }
            Control vEditor = myEditingControl;
            ListViewItem vItem = myEditItem;
            int vSubItem = myEditSubItem;
            myEditingControl = null;
            myEditItem = null;
            myEditSubItem = -1;
            vEditor.Leave -= new EventHandler(Editor_Leave);
            vEditor.KeyPress -= new KeyPressEventHandler(Editor_KeyPress);

            if (aAcceptChanges)
            {
                while (vItem.SubItems.Count <= vSubItem)
                {
                    vItem.SubItems.Add("");
                }
                vItem.SubItems[vSubItem].Text = vEditor.Text;
            }
            vEditor.Visible = false;

            if (SubItemEndEditing != null)
            {
                SubItemEndEditing(this, new SubItemEndEditingEventArgs(vItem));
            }
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                e.Handled = true;
                EndEditing(true);
                Focus();
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                EndEditing(false);
                Focus();
            }
        }
        #endregion

        #region HIT TEST
        /// <summary>
        /// Rechteck der Zelle in Client-Koordinaten der Liste; die Spalten werden in der
        /// angezeigten Reihenfolge (DisplayIndex) abgeschritten.
        /// </summary>
        private Rectangle GetSubItemBounds(ListViewItem aItem, int aSubItem)
        {
            Rectangle vRow = aItem.GetBounds(ItemBoundsPortion.Entire);
            int vLeft = vRow.Left;
            foreach (ColumnHeader vColumn in GetColumnsInDisplayOrder())
            {
                if (vColumn.Index == aSubItem)
                {
                    return new Rectangle(vLeft, vRow.Top, vColumn.Width, vRow.Height);
                }
                vLeft += vColumn.Width;
            }
            return Rectangle.Empty;
        }

        private ColumnHeader[] GetColumnsInDisplayOrder()
        {
            ColumnHeader[] vColumns = new ColumnHeader[Columns.Count];
            for (int i = 0; i < Columns.Count; i++)
            {
                int vDisplayIndex = Columns[i].DisplayIndex;
                if (vDisplayIndex < 0 || vDisplayIndex >= vColumns.Length || vColumns[vDisplayIndex] != null)
                {
                    vDisplayIndex = Array.IndexOf(vColumns, null);
                }
                vColumns[vDisplayIndex] = Columns[i];
            }
            return vColumns;
        }

        /// <summary>
        /// Zeile und Spalte unter aPoint; false, wenn der Punkt auf keiner Zelle liegt.
        /// </summary>
        private bool GetSubItemAt(Point aPoint, out ListViewItem aItem, out int aSubItem)
        {
            aSubItem = -1;
            aItem = GetItemAt(aPoint.X, aPoint.Y);
            if (aItem == null)
            {
                // Ohne FullRowSelect trifft GetItemAt nur die erste Spalte.
                foreach (ListViewItem vItem in Items)
                {
                    Rectangle vRow = vItem.GetBounds(ItemBoundsPortion.Entire);
                    if (aPoint.Y >= vRow.Top && aPoint.Y < vRow.Bottom)
                    {
                        aItem = vItem;
                        break;
                    }
                }
            }
            if (aItem == null)
            {
                return false;
            }

            int vLeft = aItem.GetBounds(ItemBoundsPortion.Entire).Left;
            foreach (ColumnHeader vColumn in GetColumnsInDisplayOrder())
            {
                if (aPoint.X >= vLeft && aPoint.X < vLeft + vColumn.Width)
                {
                    aSubItem = vColumn.Index;
                    return true;
                }
                vLeft += vColumn.Width;
            }
            return false;
        }

        private bool RaiseSubItemEvent(SubItemEventHandler aHandler, Point aPoint)
        {
            ListViewItem vItem;
            int vSubItem;
            if (GetSubItemAt(aPoint, out vItem, out vSubItem))
            {
                if (aHandler != null)
                {
                    aHandler(this, new SubItemEventArgs(vItem, vSubItem));
                }
                return true;
            }
            return false;
        }
        #endregion

        #region MOUSE
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_LBUTTONDOWN:
                    // Vor der Auswahländerung durch die Liste: e.Item.Selected sagt dem
                    // Empfänger, ob die Zeile schon vorher ausgewählt war.
                    EndEditing(true);
                    int vParam = unchecked((int)m.LParam.ToInt64());
                    myDownRaised = RaiseSubItemEvent(SubItemDownClicked,
                        new Point((short)(vParam & 0xFFFF), (short)((vParam >> 16) & 0xFFFF)));
                    break;
                case WM_HSCROLL:
                case WM_VSCROLL:
                case WM_MOUSEWHEEL:
                    EndEditing(true);
                    break;
            }
            base.WndProc(ref m);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Wo das Drücken nicht über WndProc der Liste kam (die Zeilen liegen dann in einem
            // eigenen Kindfenster), wird es hier gemeldet.
            if (e.Button == MouseButtons.Left && !myDownRaised)
            {
                EndEditing(true);
                RaiseSubItemEvent(SubItemDownClicked, e.Location);
            }
            myDownRaised = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && !myDoubleClickActivation)
            {
                RaiseSubItemEvent(SubItemClicked, e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button == MouseButtons.Left && myDoubleClickActivation)
            {
                RaiseSubItemEvent(SubItemClicked, e.Location);
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            EndEditing(true);
            base.OnColumnWidthChanged(e);
        }
        #endregion
    }
}
