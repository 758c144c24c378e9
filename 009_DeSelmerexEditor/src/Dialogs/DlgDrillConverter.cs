/*
 * Shows the options for a drill conversion and hands them back through properties. The constructor
 * builds the controls and fills the tool drop-down from the given Txx list. After the dialog ends,
 * the caller reads DelInputDrills, Points, Crosses, OnlyTool and Tool. Convert carries
 * DialogResult OK and Abort carries DialogResult Abort, so a ShowDialog caller can tell the two
 * apart.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.Editor.Dialogs
{
	public class DlgDrillConverter : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private Button buttonConvert;
		private Button buttonAbort;
		private GroupBox groupBoxDrill;
		private CheckBox checkBoxDelDrills;
		private Panel panelPoints;
		private Panel panelCrosses;
		private Label labelInput;
		private RadioButton radioButtonCrosses;
		private RadioButton radioButtonPoints;
		private CheckBox checkBoxOnlyTool;
		private ComboBox comboBoxTools;

		#region Dispose
		///<summary>
		///Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgDrillConverter));
			this.buttonConvert = new System.Windows.Forms.Button();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.groupBoxDrill = new System.Windows.Forms.GroupBox();
			this.comboBoxTools = new System.Windows.Forms.ComboBox();
			this.checkBoxOnlyTool = new System.Windows.Forms.CheckBox();
			this.panelCrosses = new System.Windows.Forms.Panel();
			this.panelPoints = new System.Windows.Forms.Panel();
			this.labelInput = new System.Windows.Forms.Label();
			this.radioButtonCrosses = new System.Windows.Forms.RadioButton();
			this.radioButtonPoints = new System.Windows.Forms.RadioButton();
			this.checkBoxDelDrills = new System.Windows.Forms.CheckBox();
			this.groupBoxDrill.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonConvert
			// 
			this.buttonConvert.AccessibleDescription = null;
			this.buttonConvert.AccessibleName = null;
			resources.ApplyResources(this.buttonConvert, "buttonConvert");
			this.buttonConvert.BackgroundImage = null;
			this.buttonConvert.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonConvert.Font = null;
			this.buttonConvert.Name = "buttonConvert";
			this.buttonConvert.UseVisualStyleBackColor = true;
			this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
			// 
			// buttonAbort
			// 
			this.buttonAbort.AccessibleDescription = null;
			this.buttonAbort.AccessibleName = null;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.BackgroundImage = null;
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Font = null;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.UseVisualStyleBackColor = true;
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// groupBoxDrill
			// 
			this.groupBoxDrill.AccessibleDescription = null;
			this.groupBoxDrill.AccessibleName = null;
			resources.ApplyResources(this.groupBoxDrill, "groupBoxDrill");
			this.groupBoxDrill.BackgroundImage = null;
			this.groupBoxDrill.Controls.Add(this.comboBoxTools);
			this.groupBoxDrill.Controls.Add(this.checkBoxOnlyTool);
			this.groupBoxDrill.Controls.Add(this.panelCrosses);
			this.groupBoxDrill.Controls.Add(this.panelPoints);
			this.groupBoxDrill.Controls.Add(this.labelInput);
			this.groupBoxDrill.Controls.Add(this.radioButtonCrosses);
			this.groupBoxDrill.Controls.Add(this.radioButtonPoints);
			this.groupBoxDrill.Controls.Add(this.checkBoxDelDrills);
			this.groupBoxDrill.Font = null;
			this.groupBoxDrill.Name = "groupBoxDrill";
			this.groupBoxDrill.TabStop = false;
			// 
			// comboBoxTools
			// 
			this.comboBoxTools.AccessibleDescription = null;
			this.comboBoxTools.AccessibleName = null;
			resources.ApplyResources(this.comboBoxTools, "comboBoxTools");
			this.comboBoxTools.BackgroundImage = null;
			this.comboBoxTools.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTools.Font = null;
			this.comboBoxTools.FormattingEnabled = true;
			this.comboBoxTools.Name = "comboBoxTools";
			// 
			// checkBoxOnlyTool
			// 
			this.checkBoxOnlyTool.AccessibleDescription = null;
			this.checkBoxOnlyTool.AccessibleName = null;
			resources.ApplyResources(this.checkBoxOnlyTool, "checkBoxOnlyTool");
			this.checkBoxOnlyTool.BackgroundImage = null;
			this.checkBoxOnlyTool.Font = null;
			this.checkBoxOnlyTool.Name = "checkBoxOnlyTool";
			this.checkBoxOnlyTool.UseVisualStyleBackColor = true;
			this.checkBoxOnlyTool.CheckedChanged += new System.EventHandler(this.checkBoxOnlyTool_CheckedChanged);
			// 
			// panelCrosses
			// 
			this.panelCrosses.AccessibleDescription = null;
			this.panelCrosses.AccessibleName = null;
			resources.ApplyResources(this.panelCrosses, "panelCrosses");
			this.panelCrosses.Font = null;
			this.panelCrosses.Name = "panelCrosses";
			// 
			// panelPoints
			// 
			this.panelPoints.AccessibleDescription = null;
			this.panelPoints.AccessibleName = null;
			resources.ApplyResources(this.panelPoints, "panelPoints");
			this.panelPoints.Font = null;
			this.panelPoints.Name = "panelPoints";
			// 
			// labelInput
			// 
			this.labelInput.AccessibleDescription = null;
			this.labelInput.AccessibleName = null;
			resources.ApplyResources(this.labelInput, "labelInput");
			this.labelInput.Font = null;
			this.labelInput.Name = "labelInput";
			// 
			// radioButtonCrosses
			// 
			this.radioButtonCrosses.AccessibleDescription = null;
			this.radioButtonCrosses.AccessibleName = null;
			resources.ApplyResources(this.radioButtonCrosses, "radioButtonCrosses");
			this.radioButtonCrosses.BackgroundImage = null;
			this.radioButtonCrosses.Font = null;
			this.radioButtonCrosses.Name = "radioButtonCrosses";
			this.radioButtonCrosses.TabStop = true;
			this.radioButtonCrosses.UseVisualStyleBackColor = true;
			// 
			// radioButtonPoints
			// 
			this.radioButtonPoints.AccessibleDescription = null;
			this.radioButtonPoints.AccessibleName = null;
			resources.ApplyResources(this.radioButtonPoints, "radioButtonPoints");
			this.radioButtonPoints.BackgroundImage = null;
			this.radioButtonPoints.Font = null;
			this.radioButtonPoints.Name = "radioButtonPoints";
			this.radioButtonPoints.TabStop = true;
			this.radioButtonPoints.UseVisualStyleBackColor = true;
			// 
			// checkBoxDelDrills
			// 
			this.checkBoxDelDrills.AccessibleDescription = null;
			this.checkBoxDelDrills.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDelDrills, "checkBoxDelDrills");
			this.checkBoxDelDrills.BackgroundImage = null;
			this.checkBoxDelDrills.Font = null;
			this.checkBoxDelDrills.Name = "checkBoxDelDrills";
			this.checkBoxDelDrills.UseVisualStyleBackColor = true;
			// 
			// DlgDrillConverter
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxDrill);
			this.Controls.Add(this.buttonAbort);
			this.Controls.Add(this.buttonConvert);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgDrillConverter";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBoxDrill.ResumeLayout(false);
			this.groupBoxDrill.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public DlgDrillConverter(ArrayList aTxx)
		{
			InitializeComponent();
			
			InitTxx(aTxx);
		}

		/// <summary>
		/// Adds each entry's T as text, in the order of aTxx. With no entries the single-tool
		/// filter is unchecked and disabled, because Tool would then have no selected item to
		/// parse.
		/// </summary>
		private void InitTxx(ArrayList aTxx)
		{
			foreach(Txx tt in aTxx)
			{
				comboBoxTools.Items.Add(tt.T.ToString());
			}
			
			if(comboBoxTools.Items.Count > 0)
			{
				comboBoxTools.SelectedIndex = 0;
			}
			else
			{
				checkBoxOnlyTool.Checked = false;
				checkBoxOnlyTool.Enabled = false;
				comboBoxTools.Enabled = false;
			}
		}

		public bool DelInputDrills
		{
			get
			{
				return checkBoxDelDrills.Checked;
			}
			set
			{
				checkBoxDelDrills.Checked = value;
			}
		}

		public bool Points
		{
			get
			{
				return radioButtonPoints.Checked;
			}
			set
			{
				radioButtonPoints.Checked = value;
			}
		}

		public bool Crosses
		{
			get
			{
				return radioButtonCrosses.Checked;
			}
			set
			{
				radioButtonCrosses.Checked = value;
			}
		}

		public bool OnlyTool
		{
			get
			{
				return checkBoxOnlyTool.Checked;
			}
			set
			{
				checkBoxOnlyTool.Checked = value;
				// Keeps the drop-down usable only while the single-tool filter is on, the same as
				// the CheckedChanged handler does.
				comboBoxTools.Enabled = checkBoxOnlyTool.Checked;
			}
		}

		public byte Tool
		{
			get
			{
				// Parses the selected text back into a byte, so it needs a selected item and a T
				// value from 0 to 255.
				return Byte.Parse((string)comboBoxTools.Items[comboBoxTools.SelectedIndex]);
			}
		}

		public void DisableConver()
		{
			buttonConvert.Enabled = false;
		}

		private void buttonConvert_Click(object sender, EventArgs e)
		{
			// Locks both buttons and shows a wait cursor; the button's DialogResult then ends a
			// modal dialog.
			buttonConvert.Enabled = false;
			buttonAbort.Enabled = false;
            Cursor = Cursors.WaitCursor;
		}

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void checkBoxOnlyTool_CheckedChanged(object sender, EventArgs e)
		{
			comboBoxTools.Enabled = checkBoxOnlyTool.Checked;
		}
	}
}
