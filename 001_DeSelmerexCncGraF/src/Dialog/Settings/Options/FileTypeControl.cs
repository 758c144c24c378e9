/*
 * An options page that exposes file-loading settings as properties mapped straight onto its
 * controls, so callers load values into it and read back what the user changed. Nothing is cached:
 * each getter returns the control's current state and each setter changes the control at once. The
 * four positioning radio buttons sit in one group box. Setting one of them to true therefore
 * clears the other three through the standard radio behaviour.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
	public class FileTypeControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private LabelGradient.LabelGradient labelGradientFileTypes;
		private System.Windows.Forms.GroupBox groupBoxPerformance;
		private System.Windows.Forms.Label labelMB;
		private System.Windows.Forms.NumericUpDown numericUpDownFileSize;
		private System.Windows.Forms.Label labelDINView;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton radioButtonCentreOfZeroPoint;
		private System.Windows.Forms.RadioButton radioButtonCentreOfMaterial;
		private System.Windows.Forms.RadioButton radioButtonZeroPoint;
		private System.Windows.Forms.RadioButton radioButtonOriginalPosition;
		private System.Windows.Forms.CheckBox checkBoxViewUnitWindow;
		private System.Windows.Forms.CheckBox checkBoxSetLastFileFilter;
		private System.Windows.Forms.GroupBox groupBoxFileSettings;
		private System.Windows.Forms.CheckBox checkBoxLoadLastFileAutomatically;

		public FileTypeControl()
		{
			InitializeComponent();
		}
		#region Properitys	
		public decimal FileSize
		{
			get
			{
				return numericUpDownFileSize.Value;
			}
			set
			{
				// The control is limited to 1 through 1000 in InitializeComponent, so any other
				// value throws ArgumentOutOfRangeException. Until a caller sets it, the control
				// holds 11.
				numericUpDownFileSize.Value = value;
			}
		}

		public bool ViewUnitWindow
		{
			get
			{
				return checkBoxViewUnitWindow.Checked;
			}
			set
			{
				checkBoxViewUnitWindow.Checked = value;
			}
		}

		public bool SetLastFileFilter
		{
			get
			{
				return checkBoxSetLastFileFilter.Checked;
			}
			set
			{
				checkBoxSetLastFileFilter.Checked = value;
			}
		}

		public bool LoadLastFileAutomatically
		{
			get
			{
				return checkBoxLoadLastFileAutomatically.Checked;
			}
			set
			{
				checkBoxLoadLastFileAutomatically.Checked = value;
			}
		}

		/// <summary>
		/// Setting true unchecks the other three positioning buttons. Setting false unchecks only
		/// this one, so all four Set... getters can then return false.
		/// </summary>
		public bool SetToCentreOfMaterial
		{
			get
			{
				return radioButtonCentreOfMaterial.Checked;
			}
			set
			{
				radioButtonCentreOfMaterial.Checked = value;
			}
		}

		public bool SetToCentreOfZeroPoint
		{
			get
			{
				return radioButtonCentreOfZeroPoint.Checked;
			}
			set
			{
				radioButtonCentreOfZeroPoint.Checked = value;
			}
		}

		public bool SetToOriginalPosition
		{
			get
			{
				return radioButtonOriginalPosition.Checked;
			}
			set
			{
				radioButtonOriginalPosition.Checked = value;
			}
		}

		public bool SetToZeroPoint
		{
			get
			{
				return radioButtonZeroPoint.Checked;
			}
			set
			{
				radioButtonZeroPoint.Checked = value;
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
				// The components field is never assigned in InitializeComponent, so it stays null
				// and only base.Dispose does real work here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileTypeControl));
			this.labelGradientFileTypes = new LabelGradient.LabelGradient();
			this.groupBoxPerformance = new System.Windows.Forms.GroupBox();
			this.labelMB = new System.Windows.Forms.Label();
			this.numericUpDownFileSize = new System.Windows.Forms.NumericUpDown();
			this.labelDINView = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.radioButtonCentreOfZeroPoint = new System.Windows.Forms.RadioButton();
			this.radioButtonCentreOfMaterial = new System.Windows.Forms.RadioButton();
			this.radioButtonZeroPoint = new System.Windows.Forms.RadioButton();
			this.radioButtonOriginalPosition = new System.Windows.Forms.RadioButton();
			this.checkBoxViewUnitWindow = new System.Windows.Forms.CheckBox();
			this.checkBoxSetLastFileFilter = new System.Windows.Forms.CheckBox();
			this.groupBoxFileSettings = new System.Windows.Forms.GroupBox();
			this.checkBoxLoadLastFileAutomatically = new System.Windows.Forms.CheckBox();
			this.groupBoxPerformance.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileSize)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.groupBoxFileSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGradientFileTypes
			// 
			this.labelGradientFileTypes.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			resources.ApplyResources(this.labelGradientFileTypes, "labelGradientFileTypes");
			this.labelGradientFileTypes.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientFileTypes.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientFileTypes.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientFileTypes.Name = "labelGradientFileTypes";
			// 
			// groupBoxPerformance
			// 
			this.groupBoxPerformance.Controls.Add(this.labelMB);
			this.groupBoxPerformance.Controls.Add(this.numericUpDownFileSize);
			this.groupBoxPerformance.Controls.Add(this.labelDINView);
			resources.ApplyResources(this.groupBoxPerformance, "groupBoxPerformance");
			this.groupBoxPerformance.Name = "groupBoxPerformance";
			this.groupBoxPerformance.TabStop = false;
			// 
			// labelMB
			// 
			resources.ApplyResources(this.labelMB, "labelMB");
			this.labelMB.Name = "labelMB";
			// 
			// numericUpDownFileSize
			// 
			resources.ApplyResources(this.numericUpDownFileSize, "numericUpDownFileSize");
			this.numericUpDownFileSize.Maximum = new System.Decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownFileSize.Minimum = new System.Decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownFileSize.Name = "numericUpDownFileSize";
			this.numericUpDownFileSize.Value = new System.Decimal(new int[] {
            11,
            0,
            0,
            0});
			// 
			// labelDINView
			// 
			resources.ApplyResources(this.labelDINView, "labelDINView");
			this.labelDINView.Name = "labelDINView";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.radioButtonCentreOfZeroPoint);
			this.groupBox5.Controls.Add(this.radioButtonCentreOfMaterial);
			this.groupBox5.Controls.Add(this.radioButtonZeroPoint);
			this.groupBox5.Controls.Add(this.radioButtonOriginalPosition);
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// radioButtonCentreOfZeroPoint
			// 
			resources.ApplyResources(this.radioButtonCentreOfZeroPoint, "radioButtonCentreOfZeroPoint");
			this.radioButtonCentreOfZeroPoint.Name = "radioButtonCentreOfZeroPoint";
			// 
			// radioButtonCentreOfMaterial
			// 
			resources.ApplyResources(this.radioButtonCentreOfMaterial, "radioButtonCentreOfMaterial");
			this.radioButtonCentreOfMaterial.Name = "radioButtonCentreOfMaterial";
			// 
			// radioButtonZeroPoint
			// 
			resources.ApplyResources(this.radioButtonZeroPoint, "radioButtonZeroPoint");
			this.radioButtonZeroPoint.Name = "radioButtonZeroPoint";
			// 
			// radioButtonOriginalPosition
			// 
			resources.ApplyResources(this.radioButtonOriginalPosition, "radioButtonOriginalPosition");
			this.radioButtonOriginalPosition.Name = "radioButtonOriginalPosition";
			// 
			// checkBoxViewUnitWindow
			// 
			resources.ApplyResources(this.checkBoxViewUnitWindow, "checkBoxViewUnitWindow");
			this.checkBoxViewUnitWindow.Name = "checkBoxViewUnitWindow";
			this.checkBoxViewUnitWindow.UseVisualStyleBackColor = true;
			// 
			// checkBoxSetLastFileFilter
			// 
			resources.ApplyResources(this.checkBoxSetLastFileFilter, "checkBoxSetLastFileFilter");
			this.checkBoxSetLastFileFilter.Name = "checkBoxSetLastFileFilter";
			this.checkBoxSetLastFileFilter.UseVisualStyleBackColor = true;
			// 
			// groupBoxFileSettings
			// 
			this.groupBoxFileSettings.Controls.Add(this.checkBoxLoadLastFileAutomatically);
			this.groupBoxFileSettings.Controls.Add(this.checkBoxViewUnitWindow);
			this.groupBoxFileSettings.Controls.Add(this.checkBoxSetLastFileFilter);
			resources.ApplyResources(this.groupBoxFileSettings, "groupBoxFileSettings");
			this.groupBoxFileSettings.Name = "groupBoxFileSettings";
			this.groupBoxFileSettings.TabStop = false;
			// 
			// checkBoxLoadLastFileAutomatically
			// 
			resources.ApplyResources(this.checkBoxLoadLastFileAutomatically, "checkBoxLoadLastFileAutomatically");
			this.checkBoxLoadLastFileAutomatically.Name = "checkBoxLoadLastFileAutomatically";
			this.checkBoxLoadLastFileAutomatically.UseVisualStyleBackColor = true;
			// 
			// FileTypeControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxFileSettings);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBoxPerformance);
			this.Controls.Add(this.labelGradientFileTypes);
			this.Name = "FileTypeControl";
			this.groupBoxPerformance.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownFileSize)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBoxFileSettings.ResumeLayout(false);
			this.groupBoxFileSettings.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
