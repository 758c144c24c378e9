/*
 * Waits until a configured input pin reads on, showing the message from the AutoToolHoodMonitoring
 * settings. The pin is polled by a Windows Forms timer that starts when the control is created.
 * When the pin reads on, the form closes itself and IsAutoToolHoodOpen is true. Pressing Abort
 * closes the form with the flag false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	public class DlgAutoToolMonitoring : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Label labelInfo;

		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Basics.Switch mySwitch;
		private bool myIsAutoToolHoodOpen;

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

		#region Vom Windows Form-Designer generierter Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.buttonAbort = new System.Windows.Forms.Button();
			this.labelInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// buttonAbort
			// 
			this.buttonAbort.Location = new System.Drawing.Point(106, 60);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(108, 33);
			this.buttonAbort.TabIndex = 0;
			this.buttonAbort.Text = "Abbruch";
			this.buttonAbort.UseVisualStyleBackColor = true;
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(23, 19);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(13, 13);
			this.labelInfo.TabIndex = 1;
			this.labelInfo.Text = "?";
			// 
			// DlgAutoToolMonitoring
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(321, 108);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.buttonAbort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgAutoToolMonitoring";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DlgAutoToolMonitoring";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public DlgAutoToolMonitoring(CncGraFApp aParent)
		{
			myParent = aParent;
			mySwitch = new De.Selmerex.SMC4D.Basics.Switch(myParent.Document.Connector);

			InitializeComponent();

			this.Text = "NC-EAS(Y)";
			labelInfo.Text = myParent.Document.Settings.AutoToolChange.AutoToolHoodMonitoring.Message;
		}
		protected override void OnCreateControl()
		{
			timer.Start();

			base.OnCreateControl();
		}
		private void timer_Tick(object sender, EventArgs e)
		{
			// No Interval is set on the timer, so it ticks at the Windows Forms default of 100 ms.
			// InputPinInvert is passed through, so IsOn applies the polarity.
			myIsAutoToolHoodOpen = mySwitch.IsOn(
				(int)myParent.Document.Settings.AutoToolChange.AutoToolHoodMonitoring.InputPin,
				myParent.Document.Settings.AutoToolChange.AutoToolHoodMonitoring.InputPinInvert
				);

			if(myIsAutoToolHoodOpen)
			{
				Close();
			}
		}

		public bool IsAutoToolHoodOpen { get { return myIsAutoToolHoodOpen; } }

		private void buttonAbort_Click(object sender, EventArgs e)
		{
			// The timer is stopped first so that a later tick cannot set the flag back to true
			// while the form is closing.
			timer.Stop();
			myIsAutoToolHoodOpen = false;
			Close();
		}
	}
}
