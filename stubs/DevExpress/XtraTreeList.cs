// Stand-in for DevExpress.XtraTreeList (TreeList, TreeListColumn, TreeListNode) used as an editable
// grid of unbound rows, built on the Windows Forms DataGridView. Nodes are kept flat (all at the root).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Data;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>What the user may do with a column.</summary>
    public class OptionsColumn
    {
        private bool myAllowEdit = true;
        private bool myAllowSize = true;
        private bool myReadOnly;
        internal event EventHandler Changed;

        public bool AllowEdit { get { return myAllowEdit; } set { myAllowEdit = value; OnChanged(); } }
        public bool AllowSize { get { return myAllowSize; } set { myAllowSize = value; OnChanged(); } }
        public bool ReadOnly { get { return myReadOnly; } set { myReadOnly = value; OnChanged(); } }
        /// <summary>
        /// AllowFocus, AllowMove, AllowMoveToCustomizationForm, AllowSort and
        /// ShowInCustomizationForm are only stored and never read by this stub. In DevExpress they
        /// decide whether a column's cells can be focused, whether the column can be dragged,
        /// whether it appears in the customization form and whether it can be sorted.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>A column: the field name its values are found by, its caption, and the editor of its cells.</summary>
    public class TreeListColumn
    {
        private readonly OptionsColumn myOptionsColumn = new OptionsColumn();
        private string myCaption;
        private RepositoryItem myColumnEdit;
        private bool myVisible = true;
        private int myVisibleIndex = -1;
        private int myWidth = 75;
        internal TreeList myTreeList;

        public TreeListColumn()
        {
            myOptionsColumn.Changed += delegate { OnChanged(); };
        }

        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        /// <summary>
        /// UnboundType is only stored here. In DevExpress it sets the value type of an unbound
        /// column. In this stub the cell type comes from ColumnEdit alone: a check box gives bool,
        /// and every other editor gives string.
        /// </summary>
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get { return myOptionsColumn; } }

        public string Caption { get { return myCaption ?? FieldName; } set { myCaption = value; OnChanged(); } }
        public RepositoryItem ColumnEdit { get { return myColumnEdit; } set { myColumnEdit = value; OnChanged(); } }
        public bool Visible { get { return myVisible; } set { myVisible = value; OnChanged(); } }
        /// <summary>Place among the shown columns; -1 keeps the order of the Columns collection.</summary>
        public int VisibleIndex { get { return myVisibleIndex; } set { myVisibleIndex = value; OnChanged(); } }
        public int Width { get { return myWidth; } set { myWidth = value; OnChanged(); } }

        private void OnChanged()
        {
            if (myTreeList != null) myTreeList.ColumnsChanged();
        }
    }

    /// <summary>The columns of a tree list.</summary>
    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList myTreeList;

        internal TreeListColumnCollection(TreeList aTreeList) { myTreeList = aTreeList; }

        public TreeListColumn this[int aIndex] { get { return (TreeListColumn)List[aIndex]; } }

        /// <summary>The column with the field name, or null.</summary>
        public TreeListColumn this[string aFieldName]
        {
            get
            {
                foreach (TreeListColumn c in List) if (c.FieldName == aFieldName) return c;
                return null;
            }
        }

        public int IndexOf(TreeListColumn aColumn) { return List.IndexOf(aColumn); }

        public void AddRange(TreeListColumn[] aColumns)
        {
            foreach (TreeListColumn c in aColumns) List.Add(c);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TreeListColumn)value).myTreeList = myTreeList;
            myTreeList.ColumnsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TreeListColumn)value).myTreeList = null;
            myTreeList.ColumnsChanged();
        }

        protected override void OnClearComplete()
        {
            myTreeList.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of a tree list; its values are found by column, column index or field name.</summary>
    public class TreeListNode
    {
        private readonly TreeList myTreeList;
        private readonly List<object> myValues = new List<object>();
        internal DataGridViewRow myRow;

        internal TreeListNode(TreeList aTreeList, object[] aValues)
        {
            myTreeList = aTreeList;
            if (aValues != null) myValues.AddRange(aValues);
        }

        public object this[object aColumnID]
        {
            get { return GetValue(aColumnID); }
            set { SetValue(aColumnID, value); }
        }

        public object GetValue(object aColumnID)
        {
            int index = myTreeList.ColumnIndex(aColumnID);
            return index >= 0 && index < myValues.Count ? myValues[index] : null;
        }

        public void SetValue(object aColumnID, object aValue)
        {
            int index = myTreeList.ColumnIndex(aColumnID);
            if (index < 0) throw new ArgumentException("No such column: " + aColumnID);
            StoreValue(index, aValue);
            myTreeList.ShowValue(this, index);
        }

        internal void StoreValue(int aIndex, object aValue)
        {
            while (myValues.Count <= aIndex) myValues.Add(null);
            myValues[aIndex] = aValue;
        }
    }

    /// <summary>The nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> myNodes = new List<TreeListNode>();

        public int Count { get { return myNodes.Count; } }
        public TreeListNode this[int aIndex] { get { return myNodes[aIndex]; } }
        public IEnumerator GetEnumerator() { return myNodes.GetEnumerator(); }
        internal void Add(TreeListNode aNode) { myNodes.Add(aNode); }
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>A grid of unbound rows (nodes) under its columns; a column's ColumnEdit decides how its
    /// cells are edited: a check box, a drop-down list of the combo box's items, or text under the mask.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private readonly DataGridView myGrid = new DataGridView();
        private readonly TreeListColumnCollection myColumns;
        private readonly TreeListNodes myNodes = new TreeListNodes();
        private readonly RepositoryItemCollection myRepositoryItems = new RepositoryItemCollection();
        private int myLock;
        private bool myDirty;
        private bool myShowing;
        private RepositoryItemTextEdit myEditingItem;

        public TreeList()
        {
            myColumns = new TreeListColumnCollection(this);
            myGrid.Dock = DockStyle.Fill;
            myGrid.AllowUserToAddRows = false;
            myGrid.AllowUserToDeleteRows = false;
            myGrid.AllowUserToResizeRows = false;
            myGrid.RowHeadersVisible = false;
            myGrid.AutoGenerateColumns = false;
            myGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            myGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            myGrid.MultiSelect = false;
            myGrid.CellValueChanged += GridCellValueChanged;
            myGrid.CurrentCellDirtyStateChanged += GridCurrentCellDirtyStateChanged;
            myGrid.CellEndEdit += GridCellEndEdit;
            myGrid.EditingControlShowing += GridEditingControlShowing;
            myGrid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            Controls.Add(myGrid);
        }

        public TreeListColumnCollection Columns { get { return myColumns; } }
        public TreeListNodes Nodes { get { return myNodes; } }
        public RepositoryItemCollection RepositoryItems { get { return myRepositoryItems; } }

        /// <summary>Adds a row with the values (an object[] in column order, or null); nodes stay at the root.</summary>
        public TreeListNode AppendNode(object aNodeData, int aParentNodeId)
        {
            return AppendNode(aNodeData, (TreeListNode)null);
        }

        /// <summary>
        /// aParentNode is ignored as well, so every node is a root row. DevExpress adds the new
        /// node under the given parent, or at the root when the parent is null.
        /// </summary>
        public TreeListNode AppendNode(object aNodeData, TreeListNode aParentNode)
        {
            TreeListNode node = new TreeListNode(this, aNodeData as object[]);
            myNodes.Add(node);
            if (myLock > 0) myDirty = true;
            else AddRow(node);
            return node;
        }

        public void BeginUnboundLoad() { myLock++; }
        public void EndUnboundLoad() { Unlock(); }
        public void BeginInit() { myLock++; }
        public void EndInit() { Unlock(); }

        private void Unlock()
        {
            if (myLock > 0 && --myLock == 0 && myDirty) Rebuild();
        }

        internal void ColumnsChanged()
        {
            if (myLock > 0) myDirty = true;
            else Rebuild();
        }

        /// <summary>Index in Columns of a column given as the column, its index or its field name; -1 if none.</summary>
        internal int ColumnIndex(object aColumnID)
        {
            TreeListColumn column = aColumnID as TreeListColumn;
            if (column != null) return myColumns.IndexOf(column);
            if (aColumnID is int) return (int)aColumnID < myColumns.Count ? (int)aColumnID : -1;
            string field = aColumnID as string;
            if (field != null) return myColumns.IndexOf(myColumns[field]);
            return -1;
        }

        /// <summary>Shows a node's stored value in its cell.</summary>
        internal void ShowValue(TreeListNode aNode, int aColumnIndex)
        {
            if (myLock > 0 || aNode.myRow == null || aNode.myRow.DataGridView != myGrid) return;
            foreach (DataGridViewColumn gc in myGrid.Columns)
            {
                if (gc.Tag == myColumns[aColumnIndex])
                {
                    myShowing = true;
                    try { aNode.myRow.Cells[gc.Index].Value = aNode.GetValue(aColumnIndex); }
                    finally { myShowing = false; }
                }
            }
        }

        private void Rebuild()
        {
            myDirty = false;
            myGrid.Rows.Clear();
            myGrid.Columns.Clear();
            List<TreeListColumn> shown = new List<TreeListColumn>();
            foreach (TreeListColumn c in myColumns) if (c.Visible) shown.Add(c);
            // Columns with a VisibleIndex come first in that order, then the rest in collection order.
            shown.Sort(delegate(TreeListColumn a, TreeListColumn b)
            {
                int ka = a.VisibleIndex >= 0 ? a.VisibleIndex : int.MaxValue;
                int kb = b.VisibleIndex >= 0 ? b.VisibleIndex : int.MaxValue;
                return ka != kb ? ka.CompareTo(kb) : myColumns.IndexOf(a).CompareTo(myColumns.IndexOf(b));
            });
            foreach (TreeListColumn c in shown) myGrid.Columns.Add(CreateGridColumn(c));
            foreach (TreeListNode node in myNodes) AddRow(node);
        }

        private DataGridViewColumn CreateGridColumn(TreeListColumn aColumn)
        {
            DataGridViewColumn gc;
            RepositoryItemComboBox combo = aColumn.ColumnEdit as RepositoryItemComboBox;
            if (aColumn.ColumnEdit is RepositoryItemCheckEdit)
            {
                gc = new DataGridViewCheckBoxColumn();
                gc.ValueType = typeof(bool);
            }
            else if (combo != null)
            {
                DataGridViewComboBoxColumn cc = new DataGridViewComboBoxColumn();
                foreach (object item in combo.Items) cc.Items.Add(item);
                cc.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                cc.ValueType = typeof(string);
                gc = cc;
            }
            else
            {
                gc = new DataGridViewTextBoxColumn();
                gc.ValueType = typeof(string);
            }
            gc.Name = aColumn.Name;
            gc.HeaderText = aColumn.Caption;
            gc.Width = Math.Max(gc.MinimumWidth, aColumn.Width);
            gc.ReadOnly = aColumn.OptionsColumn.ReadOnly || !aColumn.OptionsColumn.AllowEdit
                || (aColumn.ColumnEdit != null && aColumn.ColumnEdit.ReadOnly);
            gc.Resizable = aColumn.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
            // Grid columns are always built as not sortable, whatever OptionsColumn.AllowSort
            // holds. DevExpress TreeList sorts a column on a header click when sorting is allowed.
            gc.SortMode = DataGridViewColumnSortMode.NotSortable;
            gc.Tag = aColumn;
            return gc;
        }

        private void AddRow(TreeListNode aNode)
        {
            object[] cells = new object[myGrid.Columns.Count];
            foreach (DataGridViewColumn gc in myGrid.Columns)
                cells[gc.Index] = aNode.GetValue((TreeListColumn)gc.Tag);
            myShowing = true;
            try
            {
                int row = myGrid.Rows.Add(cells);
                aNode.myRow = myGrid.Rows[row];
                aNode.myRow.Tag = aNode;
            }
            finally { myShowing = false; }
        }

        /// <summary>An edited cell writes its value back to the node.</summary>
        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (myShowing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            TreeListNode node = myGrid.Rows[e.RowIndex].Tag as TreeListNode;
            TreeListColumn column = myGrid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (node != null && column != null)
                node.StoreValue(myColumns.IndexOf(column), myGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        /// <summary>A check box cell takes its new state at once, not when the cell is left.</summary>
        private void GridCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (myGrid.IsCurrentCellDirty && myGrid.CurrentCell is DataGridViewCheckBoxCell)
                myGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>The column's editor reports that its cell editor was left.</summary>
        private void GridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            TreeListColumn column = myGrid.Columns[e.ColumnIndex].Tag as TreeListColumn;
            if (column != null && column.ColumnEdit != null) column.ColumnEdit.RaiseLeave(column.ColumnEdit, EventArgs.Empty);
        }

        /// <summary>A text cell editor takes only what the column editor's mask lets be typed.</summary>
        private void GridEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox box = e.Control as TextBox;
            if (box == null) return;
            box.KeyPress -= EditingKeyPress;
            TreeListColumn column = myGrid.CurrentCell == null ? null : myGrid.Columns[myGrid.CurrentCell.ColumnIndex].Tag as TreeListColumn;
            myEditingItem = column == null ? null : column.ColumnEdit as RepositoryItemTextEdit;
            if (myEditingItem != null && !(myEditingItem is RepositoryItemComboBox)) box.KeyPress += EditingKeyPress;
        }

        private void EditingKeyPress(object sender, KeyPressEventArgs e)
        {
            if (myEditingItem != null) myEditingItem.Mask.FilterKey((TextBox)sender, e);
        }
    }
}
