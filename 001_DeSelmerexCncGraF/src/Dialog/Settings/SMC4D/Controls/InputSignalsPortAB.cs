/*
 * Shows seven external input signals in an editable list view: five fixed rows named from resource
 * strings, then two free signals named from the SMC settings and drawn in blue. Each row has a
 * check box, a name column, an input column and an invert column, and the public properties read
 * and write these cells by fixed row index. The constructor builds the designer controls first,
 * then the table of inline editors, then the rows, and hooks the sub-item click handler last. A
 * click on a cell opens the editor registered for that column, and the edited text stays in the
 * cell for the properties to read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using De.Selmerex.List;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	/// <summary>
	/// Summary description for InputSignalsPortAB.
	/// </summary>
	public class InputSignalsPortAB : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Number of fixed rows (indices 0 to 4); the click handler keeps the name column of these
        /// rows read-only, so only the two free signal rows can be renamed.
        /// </summary>
        private const byte C_ExtStartSignal = 5;
        #region Variablen
        private DlgSMCSettings myParent;
        private LabelGradient.LabelGradient labelGradientPins;
        private System.Windows.Forms.GroupBox groupBoxExternStart;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderInput;
        private System.Windows.Forms.ColumnHeader columnHeaderInvert;
        private De.Selmerex.List.ListViewEx listViewExExtSignals;
		private System.Windows.Forms.ComboBox comboBoxInput;
		private System.Windows.Forms.ComboBox comboBoxInvertPins;
        private System.Windows.Forms.CheckBox checkBoxDisableMessageBoxes;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ColumnHeader columnHeaderStatus;
        private System.Windows.Forms.CheckBox checkBoxSpindleNotOnifHoodOpen;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inline editors indexed by column: slot 0 is null so the status column gets no editor,
        /// then name text box, input combo box and invert combo box, matching the four columns in
        /// order.
        /// </summary>
        private System.Collections.ArrayList myControls = new System.Collections.ArrayList(4);
        #endregion
        #region Constructors

		/// <summary>
		/// The order matters: SetControls stores the designer fields, so it must run after
		/// InitializeComponent or the table would hold nulls, and SetExtStartSignalList reads the
		/// parent's document, so myParent must be set first.
		/// </summary>
		public InputSignalsPortAB(DlgSMCSettings aParent)
		{
            myParent = aParent;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            SetControls();
            SetExtStartSignalList();
            InitEvents();
		}

        #endregion

        #region Private Methods

        /// <summary>
        /// Row order here fixes the indices the properties use: 0 job start, 1 job continue, 2
        /// pause, 3 reference, 4 hood, 5 and 6 the two free signals; the loop reads keys
        /// "PortBInput_0" to "PortBInput_4".
        /// </summary>
        private void SetExtStartSignalList()
        {
            for (int lPin = 0; lPin < 5; lPin++)
            {
                this.listViewExExtSignals.Items.Add(CreateItem(myParent.Document.GetResourceString("PortBInput_" + lPin.ToString())));
            }

            this.listViewExExtSignals.Items.Add(CreateItemWithColor(myParent.Document.Settings.SMC.FreeSignal1.Name, Color.Blue));
            this.listViewExExtSignals.Items.Add(CreateItemWithColor(myParent.Document.Settings.SMC.FreeSignal2.Name, Color.Blue));
        }

        /// <summary>
        /// The item text fills the status column; the two blank sub-items give every row the input
        /// (index 2) and invert (index 3) cells, without which the property accessors would index
        /// past the end.
        /// </summary>
        private ListViewItem CreateItem(string aText)
        {
            ListViewItem lNewItem = new ListViewItem("") ;
            lNewItem.SubItems.Add(aText);
            lNewItem.SubItems.Add("");
            lNewItem.SubItems.Add("");
            return lNewItem;
        }

        /// <summary>
        /// Same cell layout as CreateItem, with the row's text color set as given.
        /// </summary>
        private ListViewItem CreateItemWithColor(string aText, Color aColor)
        {
            ListViewItem lNewItem = new ListViewItem("");
            lNewItem.ForeColor = aColor;
            lNewItem.SubItems.Add(aText);
            lNewItem.SubItems.Add("");
            lNewItem.SubItems.Add("");
            return lNewItem;
        }

        /// <summary>
        /// Insertion order must match column order, because the click handler looks up the editor
        /// by sub-item index.
        /// </summary>
        private void SetControls()
        {
            myControls.Add(null);
            myControls.Add(this.textBoxName);
            myControls.Add(this.comboBoxInput);
            myControls.Add(this.comboBoxInvertPins);
        }

        private void InitEvents()
        {
            this.listViewExExtSignals.SubItemClicked += new SubItemEventHandler(this.listViewExExtSignals_SubItemClicked);
        }

        #endregion
        #region Properties

        public bool DisableMessageBoxes
        {
            get{return this.checkBoxDisableMessageBoxes.Checked;}
            set{this.checkBoxDisableMessageBoxes.Checked = value;}
        }

        public bool SpindleNotOnifHoodOpen
        {
            get{return this.checkBoxSpindleNotOnifHoodOpen.Checked;}
            set{this.checkBoxSpindleNotOnifHoodOpen.Checked = value;}
        }

        /// <summary>
        /// Each signal row has three properties: its check box state, its invert cell through
        /// GetInvert and SetInvert, and its input cell as raw text.
        /// </summary>
        public bool InputSignalJobStart
        {
            get{return listViewExExtSignals.Items[0].Checked;}
            set{listViewExExtSignals.Items[0].Checked = value;}
        }

        public bool InputSignalJobInvert
        {
            get{return GetInvert(0);}
            set{SetInvert(0, value);}
        }

        public string InputSignalJobPin
        {
            // The input cell holds whatever text is written or chosen in the input combo box; the
            // setter stores any string unchanged.
            get{return listViewExExtSignals.Items[0].SubItems[2].Text;}
            set{listViewExExtSignals.Items[0].SubItems[2].Text = value;}
        }

        public bool InputSignalJobContinue
        {
            get{return listViewExExtSignals.Items[1].Checked;}
            set{listViewExExtSignals.Items[1].Checked = value;}
        }

        public bool InputSignalJobContinueInvert
        {
            get{return GetInvert(1);}
            set{SetInvert(1, value);}
        }

        public string InputSignalJobContinuePin
        {
            get{return listViewExExtSignals.Items[1].SubItems[2].Text;}
            set{listViewExExtSignals.Items[1].SubItems[2].Text = value;}
        }

        public bool InputSignalPauseStart
        {
            get{return listViewExExtSignals.Items[2].Checked;}
            set{listViewExExtSignals.Items[2].Checked = value;}
        }

        public bool InputSignalPauseInvert
        {
            get{return GetInvert(2);}
            set{SetInvert(2, value);}
        }

        public string InputSignalPausePin
        {
            get{return listViewExExtSignals.Items[2].SubItems[2].Text;}
            set{listViewExExtSignals.Items[2].SubItems[2].Text = value;}
        }

        public bool InputSignalReference
        {
            get{return listViewExExtSignals.Items[3].Checked;}
            set{listViewExExtSignals.Items[3].Checked = value;}
        }

        public bool InputSignalReferenceInvert
        {
            get{return GetInvert(3);}
            set{SetInvert(3, value);}
        }

        public string InputSignalReferencePin
        {
            get{return listViewExExtSignals.Items[3].SubItems[2].Text;}
            set{listViewExExtSignals.Items[3].SubItems[2].Text = value;}
        }

        public bool InputSignalHood
        {
            get{return listViewExExtSignals.Items[4].Checked;}
            set{listViewExExtSignals.Items[4].Checked = value;}
        }

        public bool InputSignalHoodInvert
        {
            get{return GetInvert(4);}
            set{SetInvert(4, value);}
        }

        public string InputSignalHoodPin
        {
            get{return listViewExExtSignals.Items[4].SubItems[2].Text;}
            set{listViewExExtSignals.Items[4].SubItems[2].Text = value;}
        }

        public bool InputSignal1
        {
            get{return listViewExExtSignals.Items[5].Checked;}
            set{listViewExExtSignals.Items[5].Checked = value;}
        }

        public bool InputSignal1Invert
        {
            get{return GetInvert(5);}
            set{SetInvert(5, value);}
        }

        public string InputSignal1Pin
        {
            get{return listViewExExtSignals.Items[5].SubItems[2].Text;}
            set{listViewExExtSignals.Items[5].SubItems[2].Text = value;}
        }

        /// <summary>
        /// Read-only name cell; rows 5 and 6 start with the names from the SMC settings, and any
        /// rename the user makes shows up here.
        /// </summary>
        public string InputSignal1Name
        {
            get{return listViewExExtSignals.Items[5].SubItems[1].Text;}
        }

        public bool InputSignal2
        {
            get{return listViewExExtSignals.Items[6].Checked;}
            set{listViewExExtSignals.Items[6].Checked = value;}
        }

        public bool InputSignal2Invert
        {
            get{return GetInvert(6);}
            set{SetInvert(6, value);}
        }

        public string InputSignal2Pin
        {
            get{return listViewExExtSignals.Items[6].SubItems[2].Text;}
            set{listViewExExtSignals.Items[6].SubItems[2].Text = value;}
        }

        public string InputSignal2Name
        {
            get{return listViewExExtSignals.Items[6].SubItems[1].Text;}
        }

        #endregion

        #region private methods

        /// <summary>
        /// Returns true only when the invert cell's text equals the first invert combo box entry; a
        /// blank cell, as on freshly created rows, or any other text gives false.
        /// </summary>
        private bool GetInvert(byte aItemIndex)
        {
            if(listViewExExtSignals.Items[aItemIndex].SubItems[3].Text.Equals(this.comboBoxInvertPins.Items[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True writes the first combo box entry and false the second, so a value set here reads
        /// back the same through GetInvert; both entries are added in InitializeComponent.
        /// </summary>
        private void SetInvert(byte aItemIndex, bool aInvert)
        {
            if(aInvert)
            {
                listViewExExtSignals.Items[aItemIndex].SubItems[3].Text = this.comboBoxInvertPins.Items[0].ToString();
            }
            else
            {
                listViewExExtSignals.Items[aItemIndex].SubItems[3].Text = this.comboBoxInvertPins.Items[1].ToString();
            }
        }

        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if(components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSignalsPortAB));
            this.labelGradientPins = new LabelGradient.LabelGradient();
            this.groupBoxExternStart = new System.Windows.Forms.GroupBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxInput = new System.Windows.Forms.ComboBox();
            this.comboBoxInvertPins = new System.Windows.Forms.ComboBox();
            this.listViewExExtSignals = new De.Selmerex.List.ListViewEx();
            this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInput = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderInvert = new System.Windows.Forms.ColumnHeader();
            this.checkBoxDisableMessageBoxes = new System.Windows.Forms.CheckBox();
            this.checkBoxSpindleNotOnifHoodOpen = new System.Windows.Forms.CheckBox();
            this.groupBoxExternStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGradientPins
            // 
            this.labelGradientPins.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientPins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientPins.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientPins.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.labelGradientPins, "labelGradientPins");
            this.labelGradientPins.Name = "labelGradientPins";
            // 
            // groupBoxExternStart
            // 
            this.groupBoxExternStart.Controls.Add(this.textBoxName);
            this.groupBoxExternStart.Controls.Add(this.comboBoxInput);
            this.groupBoxExternStart.Controls.Add(this.comboBoxInvertPins);
            this.groupBoxExternStart.Controls.Add(this.listViewExExtSignals);
            resources.ApplyResources(this.groupBoxExternStart, "groupBoxExternStart");
            this.groupBoxExternStart.Name = "groupBoxExternStart";
            this.groupBoxExternStart.TabStop = false;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            // 
            // comboBoxInput
            // 
            this.comboBoxInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxInput, "comboBoxInput");
            this.comboBoxInput.Items.AddRange(new object[] {
            resources.GetString("comboBoxInput.Items"),
            resources.GetString("comboBoxInput.Items1"),
            resources.GetString("comboBoxInput.Items2"),
            resources.GetString("comboBoxInput.Items3"),
            resources.GetString("comboBoxInput.Items4"),
            resources.GetString("comboBoxInput.Items5"),
            resources.GetString("comboBoxInput.Items6"),
            resources.GetString("comboBoxInput.Items7"),
            resources.GetString("comboBoxInput.Items8"),
            resources.GetString("comboBoxInput.Items9"),
            resources.GetString("comboBoxInput.Items10")});
            this.comboBoxInput.Name = "comboBoxInput";
            // 
            // comboBoxInvertPins
            // 
            this.comboBoxInvertPins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxInvertPins, "comboBoxInvertPins");
            this.comboBoxInvertPins.Items.AddRange(new object[] {
            resources.GetString("comboBoxInvertPins.Items"),
            resources.GetString("comboBoxInvertPins.Items1")});
            this.comboBoxInvertPins.Name = "comboBoxInvertPins";
            // 
            // listViewExExtSignals
            // 
            this.listViewExExtSignals.AllowColumnReorder = true;
            this.listViewExExtSignals.CheckBoxes = true;
            this.listViewExExtSignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStatus,
            this.columnHeaderName,
            this.columnHeaderInput,
            this.columnHeaderInvert});
            this.listViewExExtSignals.DoubleClickActivation = false;
            this.listViewExExtSignals.FullRowSelect = true;
            this.listViewExExtSignals.GridLines = true;
            this.listViewExExtSignals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewExExtSignals.HideSelection = false;
            resources.ApplyResources(this.listViewExExtSignals, "listViewExExtSignals");
            this.listViewExExtSignals.MultiSelect = false;
            this.listViewExExtSignals.Name = "listViewExExtSignals";
            this.listViewExExtSignals.UseCompatibleStateImageBehavior = false;
            this.listViewExExtSignals.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderStatus
            // 
            resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(this.columnHeaderName, "columnHeaderName");
            // 
            // columnHeaderInput
            // 
            resources.ApplyResources(this.columnHeaderInput, "columnHeaderInput");
            // 
            // columnHeaderInvert
            // 
            resources.ApplyResources(this.columnHeaderInvert, "columnHeaderInvert");
            // 
            // checkBoxDisableMessageBoxes
            // 
            resources.ApplyResources(this.checkBoxDisableMessageBoxes, "checkBoxDisableMessageBoxes");
            this.checkBoxDisableMessageBoxes.Name = "checkBoxDisableMessageBoxes";
            this.checkBoxDisableMessageBoxes.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpindleNotOnifHoodOpen
            // 
            resources.ApplyResources(this.checkBoxSpindleNotOnifHoodOpen, "checkBoxSpindleNotOnifHoodOpen");
            this.checkBoxSpindleNotOnifHoodOpen.Name = "checkBoxSpindleNotOnifHoodOpen";
            this.checkBoxSpindleNotOnifHoodOpen.UseVisualStyleBackColor = true;
            // 
            // InputSignalsPortAB
            // 
            this.Controls.Add(this.checkBoxSpindleNotOnifHoodOpen);
            this.Controls.Add(this.checkBoxDisableMessageBoxes);
            this.Controls.Add(this.groupBoxExternStart);
            this.Controls.Add(this.labelGradientPins);
            resources.ApplyResources(this, "$this");
            this.Name = "InputSignalsPortAB";
            this.groupBoxExternStart.ResumeLayout(false);
            this.groupBoxExternStart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        #region events

        /// <summary>
        /// Chooses the inline editor from the clicked column. Example: row 2, column 1 returns
        /// without editing because fixed names are locked; row 5, column 1 opens the name text box;
        /// row 2, column 3 opens the invert combo box; column 0 finds a null slot and does nothing.
        /// </summary>
        private void listViewExExtSignals_SubItemClicked(object sender, SubItemEventArgs e)
        {
            // Guards against a column index beyond the editor table.
            if(myControls.Count > e.SubItem)
            {
                if(((Control)myControls[e.SubItem]) != null)
                {
                    if(e.Item.Index < C_ExtStartSignal)
                    {
                        if(e.SubItem == 1)
                        {
                            return;
                        }
                    }
                    // Hands the editor, row and column to the list view, which edits the cell's
                    // text in place.
                    listViewExExtSignals.StartEditing((Control)myControls[e.SubItem], e.Item, e.SubItem);
                }
            }
        }
        #endregion

    }
}
