/*
 * An options page that exposes nine message settings as boolean properties, each mapped onto
 * exactly one check box. Callers set the current state and read back what the user changed. No
 * value is cached: getters read Checked and setters write it immediately. Texts and layout come
 * from the resource file. The extra label in the group box has no property.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
	public class MessageControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private LabelGradient.LabelGradient labelGradientMessages;
		private System.Windows.Forms.GroupBox groupBoxMessages;
		private System.Windows.Forms.CheckBox checkBoxStartReference;
        private System.Windows.Forms.CheckBox checkBoxCheckM03;
        private System.Windows.Forms.CheckBox checkBoxMaterialPosition;
		private System.Windows.Forms.CheckBox checkBoxDrawingPosition;
		private System.Windows.Forms.CheckBox checkBoxClampingDevice;
		private System.Windows.Forms.CheckBox checkBoxReferenceBevorProgrammEnd;
		private System.Windows.Forms.CheckBox checkBoxMessagebevorCloseSoftware;
		private System.Windows.Forms.Label labelAddInfoForChekPosition;
		private System.Windows.Forms.CheckBox checkBoxSpindleOn;
		private System.Windows.Forms.CheckBox checkBoxAutoToolStatus;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The components field is never assigned, so this branch does nothing and
				// base.Dispose alone releases the child controls.
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageControl));
			this.labelGradientMessages = new LabelGradient.LabelGradient();
			this.groupBoxMessages = new System.Windows.Forms.GroupBox();
			this.checkBoxAutoToolStatus = new System.Windows.Forms.CheckBox();
			this.checkBoxSpindleOn = new System.Windows.Forms.CheckBox();
			this.labelAddInfoForChekPosition = new System.Windows.Forms.Label();
			this.checkBoxMessagebevorCloseSoftware = new System.Windows.Forms.CheckBox();
			this.checkBoxReferenceBevorProgrammEnd = new System.Windows.Forms.CheckBox();
			this.checkBoxClampingDevice = new System.Windows.Forms.CheckBox();
			this.checkBoxStartReference = new System.Windows.Forms.CheckBox();
			this.checkBoxCheckM03 = new System.Windows.Forms.CheckBox();
			this.checkBoxMaterialPosition = new System.Windows.Forms.CheckBox();
			this.checkBoxDrawingPosition = new System.Windows.Forms.CheckBox();
			this.groupBoxMessages.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelGradientMessages
			// 
			this.labelGradientMessages.AccessibleDescription = null;
			this.labelGradientMessages.AccessibleName = null;
			resources.ApplyResources(this.labelGradientMessages, "labelGradientMessages");
			this.labelGradientMessages.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientMessages.Font = null;
			this.labelGradientMessages.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientMessages.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientMessages.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientMessages.Name = "labelGradientMessages";
			// 
			// groupBoxMessages
			// 
			this.groupBoxMessages.AccessibleDescription = null;
			this.groupBoxMessages.AccessibleName = null;
			resources.ApplyResources(this.groupBoxMessages, "groupBoxMessages");
			this.groupBoxMessages.BackgroundImage = null;
			this.groupBoxMessages.Controls.Add(this.checkBoxAutoToolStatus);
			this.groupBoxMessages.Controls.Add(this.checkBoxSpindleOn);
			this.groupBoxMessages.Controls.Add(this.labelAddInfoForChekPosition);
			this.groupBoxMessages.Controls.Add(this.checkBoxMessagebevorCloseSoftware);
			this.groupBoxMessages.Controls.Add(this.checkBoxReferenceBevorProgrammEnd);
			this.groupBoxMessages.Controls.Add(this.checkBoxClampingDevice);
			this.groupBoxMessages.Controls.Add(this.checkBoxStartReference);
			this.groupBoxMessages.Controls.Add(this.checkBoxCheckM03);
			this.groupBoxMessages.Controls.Add(this.checkBoxMaterialPosition);
			this.groupBoxMessages.Controls.Add(this.checkBoxDrawingPosition);
			this.groupBoxMessages.Font = null;
			this.groupBoxMessages.Name = "groupBoxMessages";
			this.groupBoxMessages.TabStop = false;
			// 
			// checkBoxAutoToolStatus
			// 
			this.checkBoxAutoToolStatus.AccessibleDescription = null;
			this.checkBoxAutoToolStatus.AccessibleName = null;
			resources.ApplyResources(this.checkBoxAutoToolStatus, "checkBoxAutoToolStatus");
			this.checkBoxAutoToolStatus.BackgroundImage = null;
			this.checkBoxAutoToolStatus.Font = null;
			this.checkBoxAutoToolStatus.Name = "checkBoxAutoToolStatus";
			this.checkBoxAutoToolStatus.UseVisualStyleBackColor = true;
			// 
			// checkBoxSpindleOn
			// 
			this.checkBoxSpindleOn.AccessibleDescription = null;
			this.checkBoxSpindleOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSpindleOn, "checkBoxSpindleOn");
			this.checkBoxSpindleOn.BackgroundImage = null;
			this.checkBoxSpindleOn.Font = null;
			this.checkBoxSpindleOn.Name = "checkBoxSpindleOn";
			// 
			// labelAddInfoForChekPosition
			// 
			this.labelAddInfoForChekPosition.AccessibleDescription = null;
			this.labelAddInfoForChekPosition.AccessibleName = null;
			resources.ApplyResources(this.labelAddInfoForChekPosition, "labelAddInfoForChekPosition");
			this.labelAddInfoForChekPosition.Font = null;
			this.labelAddInfoForChekPosition.Name = "labelAddInfoForChekPosition";
			// 
			// checkBoxMessagebevorCloseSoftware
			// 
			this.checkBoxMessagebevorCloseSoftware.AccessibleDescription = null;
			this.checkBoxMessagebevorCloseSoftware.AccessibleName = null;
			resources.ApplyResources(this.checkBoxMessagebevorCloseSoftware, "checkBoxMessagebevorCloseSoftware");
			this.checkBoxMessagebevorCloseSoftware.BackgroundImage = null;
			this.checkBoxMessagebevorCloseSoftware.Font = null;
			this.checkBoxMessagebevorCloseSoftware.Name = "checkBoxMessagebevorCloseSoftware";
			// 
			// checkBoxReferenceBevorProgrammEnd
			// 
			this.checkBoxReferenceBevorProgrammEnd.AccessibleDescription = null;
			this.checkBoxReferenceBevorProgrammEnd.AccessibleName = null;
			resources.ApplyResources(this.checkBoxReferenceBevorProgrammEnd, "checkBoxReferenceBevorProgrammEnd");
			this.checkBoxReferenceBevorProgrammEnd.BackgroundImage = null;
			this.checkBoxReferenceBevorProgrammEnd.Font = null;
			this.checkBoxReferenceBevorProgrammEnd.Name = "checkBoxReferenceBevorProgrammEnd";
			// 
			// checkBoxClampingDevice
			// 
			this.checkBoxClampingDevice.AccessibleDescription = null;
			this.checkBoxClampingDevice.AccessibleName = null;
			resources.ApplyResources(this.checkBoxClampingDevice, "checkBoxClampingDevice");
			this.checkBoxClampingDevice.BackgroundImage = null;
			this.checkBoxClampingDevice.Font = null;
			this.checkBoxClampingDevice.Name = "checkBoxClampingDevice";
			// 
			// checkBoxStartReference
			// 
			this.checkBoxStartReference.AccessibleDescription = null;
			this.checkBoxStartReference.AccessibleName = null;
			resources.ApplyResources(this.checkBoxStartReference, "checkBoxStartReference");
			this.checkBoxStartReference.BackgroundImage = null;
			this.checkBoxStartReference.Font = null;
			this.checkBoxStartReference.Name = "checkBoxStartReference";
			// 
			// checkBoxCheckM03
			// 
			this.checkBoxCheckM03.AccessibleDescription = null;
			this.checkBoxCheckM03.AccessibleName = null;
			resources.ApplyResources(this.checkBoxCheckM03, "checkBoxCheckM03");
			this.checkBoxCheckM03.BackgroundImage = null;
			this.checkBoxCheckM03.Font = null;
			this.checkBoxCheckM03.Name = "checkBoxCheckM03";
			// 
			// checkBoxMaterialPosition
			// 
			this.checkBoxMaterialPosition.AccessibleDescription = null;
			this.checkBoxMaterialPosition.AccessibleName = null;
			resources.ApplyResources(this.checkBoxMaterialPosition, "checkBoxMaterialPosition");
			this.checkBoxMaterialPosition.BackgroundImage = null;
			this.checkBoxMaterialPosition.Font = null;
			this.checkBoxMaterialPosition.Name = "checkBoxMaterialPosition";
			// 
			// checkBoxDrawingPosition
			// 
			this.checkBoxDrawingPosition.AccessibleDescription = null;
			this.checkBoxDrawingPosition.AccessibleName = null;
			resources.ApplyResources(this.checkBoxDrawingPosition, "checkBoxDrawingPosition");
			this.checkBoxDrawingPosition.BackgroundImage = null;
			this.checkBoxDrawingPosition.Font = null;
			this.checkBoxDrawingPosition.Name = "checkBoxDrawingPosition";
			// 
			// MessageControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxMessages);
			this.Controls.Add(this.labelGradientMessages);
			this.Font = null;
			this.Name = "MessageControl";
			this.groupBoxMessages.ResumeLayout(false);
			this.groupBoxMessages.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Konstruktor
		/// </summary>
		public MessageControl()
		{
			// Every property dereferences a check box created here, so this call must stay first
			// in the constructor.
			InitializeComponent();

		}

		#region Properitys
		/// <summary>
		/// The check boxes have no handlers linking them, so setting one property never changes
		/// another.
		/// </summary>
		public bool AutoToolStatus
		{
			get
			{
				return checkBoxAutoToolStatus.Checked;
			}
			set
			{
				checkBoxAutoToolStatus.Checked = value;
			}
		}

		public bool StartReference
		{
			get
			{
				return checkBoxStartReference.Checked;
			}
			set
			{
				checkBoxStartReference.Checked = value;
			}
		}

		public bool DrawingPosition
		{
			get
			{
				return checkBoxDrawingPosition.Checked;
			}
			set
			{
				checkBoxDrawingPosition.Checked = value;
			}
		}

		public bool MaterialPosition
		{
			get
			{
				return checkBoxMaterialPosition.Checked;
			}
			set
			{
				checkBoxMaterialPosition.Checked = value;
			}
		}

		public bool CheckM03
		{
			get
			{
				return checkBoxCheckM03.Checked;
			}
			set
			{
				checkBoxCheckM03.Checked = value;
			}
		}

		public bool SpindleOn
		{
			get
			{
				return checkBoxSpindleOn.Checked;
			}
			set
			{
				checkBoxSpindleOn.Checked = value;
			}
		}

		public bool ClampingDevice
		{
			get
			{
				return checkBoxClampingDevice.Checked;
			}
			set
			{
				checkBoxClampingDevice.Checked = value;
			}
		}

		public bool ReferenceBevorProgrammEnd
		{
			get
			{
				return checkBoxReferenceBevorProgrammEnd.Checked;
			}
			set
			{
				checkBoxReferenceBevorProgrammEnd.Checked = value;
			}
		}

		/// <summary>
		/// This is the only property whose name differs from its check box; it reads and writes
		/// checkBoxMessagebevorCloseSoftware.
		/// </summary>
		public bool CloseMessage
		{
			get
			{
				return checkBoxMessagebevorCloseSoftware.Checked;
			}
			set
			{
				checkBoxMessagebevorCloseSoftware.Checked = value;
			}
		}
		#endregion
	}
}
