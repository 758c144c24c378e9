/*
 * Builds a settings panel that lists seven input signals in a checkbox list view. Five fixed rows
 * take their names from resource strings, and two free rows in blue take theirs from the SMC
 * settings. Each row has an enable check, a name, an input choice and an invert choice. The
 * constructor must run InitializeComponent first, because filling the rows, building the editor
 * table and hooking up clicks all use the designer-created controls. The public properties address
 * rows by fixed index, so the row order built at construction is what callers rely on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	public class InputSignalsPortABU2 : UserControl
	{
		/// <summary>
		/// Count of fixed rows: rows 0 to 4 have read-only names, and the free signals follow at
		/// indices 5 and 6, which the properties below hard-code.
		/// </summary>
		private const byte C_ExtStartSignal					= 5;
		/// <summary>
		/// Inline editors indexed by list view column; a click on a cell opens the editor stored at
		/// that column's index.
		/// </summary>
		private ArrayList					myControls		= new ArrayList(4);
		private DlgSMCSettingsU2			myParent;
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

		public InputSignalsPortABU2(DlgSMCSettingsU2 aParent)
		{
			myParent		= aParent;
			InitializeComponent();
			SetControls();
			SetExtStartSignalList();
			InitEvents();
		}

		/// <summary>
		/// ListView befüllen, mit den Eingängen für SMC-Ausgänge
		/// </summary>
		private void SetExtStartSignalList()
		{
			// Adds rows 0 to 4 from the resource keys PortBInput_0 to PortBInput_4; the row
			// indices in the properties below depend on this order.
			for (int i=0; i<C_ExtStartSignal; i++)
			{
				listViewExExtSignals.Items.Add(CreateItem(myParent.Document.GetResourceString("PortBInput_" + i)));
			}
			// The free signals go last as rows 5 and 6; their names come from the settings rather
			// than resources and are the only names the click handler lets the user edit.
			listViewExExtSignals.Items.Add(CreateItemWithColor(myParent.Document.Settings.SMC.FreeSignal1.Name, Color.Blue));
			listViewExExtSignals.Items.Add(CreateItemWithColor(myParent.Document.Settings.SMC.FreeSignal2.Name, Color.Blue));
		}

		/// <summary>
		/// ListViewItem für externen Start erzeugen, um sie in Liste einzufügen
		/// </summary>
		/// <param name="aText">Text</param>
		/// <returns>ListViewItem</returns>
		private ListViewItem CreateItem(string aText)
		{
			// The empty main text fills the checkbox column, and the three added subitems give
			// index 1 name, 2 input pin and 3 invert, matching the editor positions in myControls.
			return new ListViewItem("") {SubItems ={aText, "", ""}};
		}

		/// <summary>
		/// ListViewItem für externen Start erzeugen, um sie in Liste einzufügen
		/// </summary>
		/// <param name="aText">Text</param>
		/// <param name="aColor">Farbe</param>
		/// <returns>ListViewItem</returns>
		private ListViewItem CreateItemWithColor(string aText, Color aColor)
		{
			return new ListViewItem("") {ForeColor = aColor, SubItems ={aText, "", ""}};
		}
		
		/// <summary>
		/// Controls für SubItems setzen
		/// </summary>
		private void  SetControls()
		{
			// The null placeholder keeps list positions aligned with subitem indices, so the
			// checkbox column gets no editor; without it every editor would open one column to the
			// left.
			myControls.Add(null);
			myControls.Add(textBoxName);
			myControls.Add(comboBoxInput);
			myControls.Add(comboBoxInvertPins);
		}

		private void InitEvents()
		{
			listViewExExtSignals.SubItemClicked		+= new De.Selmerex.List.SubItemEventHandler(listViewExExtSignals_SubItemClicked);
		}


		public bool DisableMessageBoxes
		{
			get{ return checkBoxDisableMessageBoxes.Checked;}
			set{checkBoxDisableMessageBoxes.Checked = value;}
		}

		public bool SpindleNotOnifHoodOpen
		{
			get{ return checkBoxSpindleNotOnifHoodOpen.Checked;}
			set{checkBoxSpindleNotOnifHoodOpen.Checked = value;}
		}

		public bool InputSignalJobStart
		{
			// Row 0's checkbox is its enable flag, with the pin text in subitem 2 and the invert
			// choice in subitem 3; every signal property below uses this same layout with its own
			// row index.
			get{ return listViewExExtSignals.Items[0].Checked;}
			set{listViewExExtSignals.Items[0].Checked = value;}
		}
		
		public bool InputSignalJobInvert
		{
			get{ return GetInvert(0);}
			set{SetInvert(0, value);}
		}

		public string InputSignalJobPin
		{
			get{ return listViewExExtSignals.Items[0].SubItems[2].Text;}
			set{listViewExExtSignals.Items[0].SubItems[2].Text = value;}
		}

		public bool InputSignalJobContinue
		{
			get{ return listViewExExtSignals.Items[1].Checked;}
			set{listViewExExtSignals.Items[1].Checked = value;}
		}

		public bool InputSignalJobContinueInvert
		{
			get{ return GetInvert(1);}
			set{SetInvert(1, value);}
		}
		
		public string InputSignalJobContinuePin
		{
			get{ return listViewExExtSignals.Items[1].SubItems[2].Text;}
			set{listViewExExtSignals.Items[1].SubItems[2].Text = value;}
		}
		
		public bool InputSignalPauseStart
		{
			get{ return listViewExExtSignals.Items[2].Checked;}
			set{listViewExExtSignals.Items[2].Checked = value;}
		}

		public bool InputSignalPauseInvert
		{
			get{ return GetInvert(2);}
			set{SetInvert(2, value);}
		}

		public string InputSignalPausePin
		{
			get{ return listViewExExtSignals.Items[2].SubItems[2].Text;}
			set{listViewExExtSignals.Items[2].SubItems[2].Text = value;}
		}

		public bool InputSignalReference
		{
			get{ return listViewExExtSignals.Items[3].Checked;}
			set{listViewExExtSignals.Items[3].Checked = value;}
		}

		public bool InputSignalReferenceInvert
		{
			get{ return GetInvert(3);}
			set{SetInvert(3, value);}
		}

		public string InputSignalReferencePin
		{
			get{ return listViewExExtSignals.Items[3].SubItems[2].Text;}
			set{listViewExExtSignals.Items[3].SubItems[2].Text = value;}
		}

		public bool InputSignalHood
		{
			get{ return listViewExExtSignals.Items[4].Checked;}
			set{listViewExExtSignals.Items[4].Checked = value;}
		}

		public bool InputSignalHoodInvert
		{
			get{ return GetInvert(4);}
			set{SetInvert(4, value);}
		}

		public string InputSignalHoodPin
		{
			get{ return listViewExExtSignals.Items[4].SubItems[2].Text;}
			set{listViewExExtSignals.Items[4].SubItems[2].Text = value;}
		}

		public bool InputSignal1
		{
			get{ return listViewExExtSignals.Items[5].Checked;}
			set{listViewExExtSignals.Items[5].Checked = value;}
		}

		public bool InputSignal1Invert
		{
			get{ return GetInvert(5);}
			set{SetInvert(5, value);}
		}

		public string InputSignal1Pin
		{
			get{ return listViewExExtSignals.Items[5].SubItems[2].Text;}
			set{listViewExExtSignals.Items[5].SubItems[2].Text = value;}
		}
		
		/// <summary>
		/// Has no setter because the name changes only through the inline text box; it returns
		/// whatever is currently in row 5's name cell.
		/// </summary>
		public string InputSignal1Name
		{
			get{ return listViewExExtSignals.Items[5].SubItems[1].Text;}

		}

		public bool InputSignal2
		{
			get{ return listViewExExtSignals.Items[6].Checked;}
			set{listViewExExtSignals.Items[6].Checked = value;}
		}

		public bool InputSignal2Invert
		{
			get{ return GetInvert(6);}
			set{SetInvert(6, value);}
		}

		public string InputSignal2Pin
		{
			get{ return listViewExExtSignals.Items[6].SubItems[2].Text;}
			set{listViewExExtSignals.Items[6].SubItems[2].Text = value;}
		}
		
		public string InputSignal2Name
		{
			get{ return listViewExExtSignals.Items[6].SubItems[1].Text;}
		}
		
		private bool GetInvert(byte aItemIndex)
		{
			// The invert cell stores combo text, not a flag: it counts as inverted only when it
			// equals the first invert combo entry, so any other text reads as false.
			if (listViewExExtSignals.Items[aItemIndex].SubItems[3].Text.Equals(comboBoxInvertPins.Items[0]))
			{
				return true;
			}
			return false;
		}
		
		private void SetInvert(byte aItemIndex, bool aInvert)
		{
			if (aInvert)
			{
				// Writes the first combo entry for inverted and the second for not inverted, so
				// GetInvert reads the value back correctly only while the combo keeps this
				// two-entry order.
				listViewExExtSignals.Items[aItemIndex].SubItems[3].Text = comboBoxInvertPins.Items[0]. ToString();
				return;
			}
            listViewExExtSignals.Items[aItemIndex].SubItems[3].Text = comboBoxInvertPins.Items[1]. ToString();
		}

		/// <summary>
		/// Arbeitet das Event ab, wenn auf einen SubItem in der ListView geklickt wird
		/// </summary>
		/// <param name="sender">Fenster, das das Event sendet</param>
		/// <param name="e">Infos über das Event</param>
		private void listViewExExtSignals_SubItemClicked(object sender, De.Selmerex.List.SubItemEventArgs e)
		{
			// The count check and the null slot ignore clicks on the checkbox column and on any
			// column without an editor.
			if (myControls.Count > e.SubItem && myControls[e.SubItem] != null)
			{
				// Names of the five fixed rows come from resources and stay read-only. For
				// example, a click on row 2's name cell returns here, while a click on row 5's
				// name cell opens textBoxName.
				if (e.Item.Index <C_ExtStartSignal && e.SubItem == 1)
				{
					return;
				}
				listViewExExtSignals.StartEditing((Control)myControls[e.SubItem], e.Item, e.SubItem);
			}
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Child controls are disposed by base.Dispose through the Controls collection; this
		/// override only adds disposal of the components container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputSignalsPortABU2));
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
			this.labelGradientPins.AccessibleDescription = null;
			this.labelGradientPins.AccessibleName = null;
			resources.ApplyResources(this.labelGradientPins, "labelGradientPins");
			this.labelGradientPins.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientPins.Font = null;
			this.labelGradientPins.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientPins.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientPins.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientPins.Name = "labelGradientPins";
			// 
			// groupBoxExternStart
			// 
			this.groupBoxExternStart.AccessibleDescription = null;
			this.groupBoxExternStart.AccessibleName = null;
			resources.ApplyResources(this.groupBoxExternStart, "groupBoxExternStart");
			this.groupBoxExternStart.BackgroundImage = null;
			this.groupBoxExternStart.Controls.Add(this.textBoxName);
			this.groupBoxExternStart.Controls.Add(this.comboBoxInput);
			this.groupBoxExternStart.Controls.Add(this.comboBoxInvertPins);
			this.groupBoxExternStart.Controls.Add(this.listViewExExtSignals);
			this.groupBoxExternStart.Font = null;
			this.groupBoxExternStart.Name = "groupBoxExternStart";
			this.groupBoxExternStart.TabStop = false;
			// 
			// textBoxName
			// 
			this.textBoxName.AccessibleDescription = null;
			this.textBoxName.AccessibleName = null;
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.BackgroundImage = null;
			this.textBoxName.Font = null;
			this.textBoxName.Name = "textBoxName";
			// 
			// comboBoxInput
			// 
			this.comboBoxInput.AccessibleDescription = null;
			this.comboBoxInput.AccessibleName = null;
			resources.ApplyResources(this.comboBoxInput, "comboBoxInput");
			this.comboBoxInput.BackgroundImage = null;
			this.comboBoxInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput.Font = null;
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
			this.comboBoxInvertPins.AccessibleDescription = null;
			this.comboBoxInvertPins.AccessibleName = null;
			resources.ApplyResources(this.comboBoxInvertPins, "comboBoxInvertPins");
			this.comboBoxInvertPins.BackgroundImage = null;
			this.comboBoxInvertPins.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInvertPins.Font = null;
			this.comboBoxInvertPins.Items.AddRange(new object[] {
																	resources.GetString("comboBoxInvertPins.Items"),
																	resources.GetString("comboBoxInvertPins.Items1")});
			this.comboBoxInvertPins.Name = "comboBoxInvertPins";
			// 
			// listViewExExtSignals
			// 
			this.listViewExExtSignals.AccessibleDescription = null;
			this.listViewExExtSignals.AccessibleName = null;
			resources.ApplyResources(this.listViewExExtSignals, "listViewExExtSignals");
			this.listViewExExtSignals.AllowColumnReorder = true;
			this.listViewExExtSignals.BackgroundImage = null;
			this.listViewExExtSignals.CheckBoxes = true;
			this.listViewExExtSignals.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								   this.columnHeaderStatus,
																								   this.columnHeaderName,
																								   this.columnHeaderInput,
																								   this.columnHeaderInvert});
			this.listViewExExtSignals.DoubleClickActivation = false;
			this.listViewExExtSignals.Font = null;
			this.listViewExExtSignals.FullRowSelect = true;
			this.listViewExExtSignals.GridLines = true;
			this.listViewExExtSignals.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewExExtSignals.HideSelection = false;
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
			this.checkBoxDisableMessageBoxes.AccessibleDescription = null;
			this.checkBoxDisableMessageBoxes.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDisableMessageBoxes, "checkBoxDisableMessageBoxes");
			this.checkBoxDisableMessageBoxes.BackgroundImage = null;
			this.checkBoxDisableMessageBoxes.Font = null;
			this.checkBoxDisableMessageBoxes.Name = "checkBoxDisableMessageBoxes";
			this.checkBoxDisableMessageBoxes.UseVisualStyleBackColor = true;
			// 
			// checkBoxSpindleNotOnifHoodOpen
			// 
			this.checkBoxSpindleNotOnifHoodOpen.AccessibleDescription = null;
			this.checkBoxSpindleNotOnifHoodOpen.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSpindleNotOnifHoodOpen, "checkBoxSpindleNotOnifHoodOpen");
			this.checkBoxSpindleNotOnifHoodOpen.BackgroundImage = null;
			this.checkBoxSpindleNotOnifHoodOpen.Font = null;
			this.checkBoxSpindleNotOnifHoodOpen.Name = "checkBoxSpindleNotOnifHoodOpen";
			this.checkBoxSpindleNotOnifHoodOpen.UseVisualStyleBackColor = true;
			// 
			// InputSignalsPortABU2
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.checkBoxSpindleNotOnifHoodOpen);
			this.Controls.Add(this.checkBoxDisableMessageBoxes);
			this.Controls.Add(this.groupBoxExternStart);
			this.Controls.Add(this.labelGradientPins);
			this.Font = null;
			this.Name = "InputSignalsPortABU2";
			this.groupBoxExternStart.ResumeLayout(false);
			this.groupBoxExternStart.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#endregion
	}
}
