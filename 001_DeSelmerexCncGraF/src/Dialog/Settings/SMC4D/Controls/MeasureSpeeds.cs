/*
 * A settings-page user control that shows three speed values in decimal-only text boxes and passes
 * each through as a raw string property, so the owning dialog reads and writes them as text. It
 * keeps the settings dialog given to its constructor, and GetStepMM uses that dialog's axis and
 * rotation-axis settings to work out the travel per motor step of one axis. InitializeComponent
 * loads the captions, sizes and positions of all controls from the control's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	public class MeasureSpeeds : System.Windows.Forms.UserControl
	{
		#region Membervariablen
		
		/// <summary>
		/// Assigned before InitializeComponent and read by GetStepMM, so it must not be null when
		/// that method runs.
		/// </summary>
		private DlgSMCSettings	myParent;

		#endregion

		#region WindowsComponenten...

		private De.Selmerex.TextBox.TextBoxEx textBoxExMeasureSpeed;
		private System.Windows.Forms.Label labelMeasureSpeed;
		private System.Windows.Forms.GroupBox groupBoxMeasureSpeed;
		private System.Windows.Forms.Label labelMeasureSpeedZ;
		private LabelGradient.LabelGradient labelGradientSpeeds;
		private System.Windows.Forms.GroupBox groupBox1;
		private De.Selmerex.TextBox.TextBoxEx textBoxExMeasureZAutomaticallySpeed;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBoxScaner;
		private De.Selmerex.TextBox.TextBoxEx textBoxExScanSpeed;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;

		#endregion
		
		#region Konstruktion...

		public MeasureSpeeds( DlgSMCSettings aParent )
		{
			myParent = aParent;

			InitializeComponent();
		}
		
		#endregion

		#region Property

		/// <summary>
		/// Gets and sets the box text unchanged, with no parsing, so callers may get an empty
		/// string.
		/// </summary>
		public string MeasureSpeed
		{
			get{ return textBoxExMeasureSpeed.Text; }
			set{ textBoxExMeasureSpeed.Text	= value; }
		}

		public string MeasureZAutomaticallySpeed
		{
			get{ return textBoxExMeasureZAutomaticallySpeed.Text; }
			set{ textBoxExMeasureZAutomaticallySpeed.Text	= value; }
		}

		public string MeasureScanSpeed
		{
			get{ return textBoxExScanSpeed.Text; }
			set{ textBoxExScanSpeed.Text	= value; }
		}
		
		#endregion
	
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		}

		#endregion

		#region Komponenten-Designer-Scriptcode
		/// <summary>
		/// Schrittweite berechnen
		/// </summary>
		/// <param name="aC_Axis">0=X,1=Y,2=Z,3=A; C = Rotationsachse</param>
		private double GetStepMM(int aC_Axis)
		{
			double	TRet;

			// A parse failure of any axis text, such as a non-numeric entry, lands in the empty
			// catch below, and the method then returns 0 instead of throwing.
			try
			{
				// Rotation...
				if( (myParent.RotateAxis.XRotateAxis && aC_Axis == 0) 
					|| 
					(myParent.RotateAxis.YRotateAxis && aC_Axis == 1) )
				{
					// The rotary step is used only when rotation is on and the A axis is unused;
					// otherwise X and Y fall through to their linear settings in the switch.
					if( myParent.RotateAxis.RotateOn && !myParent.Axis.AUsed )
					{
						// An empty diameter or steps-per-turn field yields 0 instead of a parse
						// error.
						if( myParent.RotateAxis.RotateAxisDiameter.Length == 0 || myParent.RotateAxis.RotateStepsTurn.Length == 0)
						{
							TRet = 0;
						}
						else
						{
							TRet = StepCalc.GetRotateStepMM(	Int32.Parse(myParent.RotateAxis.RotateStepsTurn),
								float.Parse(myParent.RotateAxis.RotateAxisDiameter) );
						}
					
						return TRet;
					}
				}

				// Each linear case computes the step from that axis's steps per turn and travel
				// per turn, and returns 0 when either text is empty.
				switch( aC_Axis )
				{
					case 0:
						if( myParent.Axis.StepsTurnX.Text.Length == 0 || myParent.Axis.WayTurnX.Text.Length == 0)
						{
							TRet = 0;
						}
						else
						{
							TRet = StepCalc.GetStepMM(	Int32.Parse(myParent.Axis.StepsTurnX.Text),
								float.Parse(myParent.Axis.WayTurnX.Text) );
						}
						break;
					case 1:
						if( myParent.Axis.StepsTurnY.Text.Length == 0 || myParent.Axis.WayTurnY.Text.Length == 0)
						{
							TRet = 0;
						}
						else
						{
							TRet = StepCalc.GetStepMM(	Int32.Parse(myParent.Axis.StepsTurnY.Text),
								float.Parse(myParent.Axis.WayTurnY.Text) );
						}
						break;
					case 2:
						if( myParent.Axis.StepsTurnZ.Text.Length == 0 || myParent.Axis.WayTurnZ.Text.Length == 0)
						{
							TRet = 0;
						}
						else
						{
							TRet = StepCalc.GetStepMM(	Int32.Parse(myParent.Axis.StepsTurnZ.Text),
								float.Parse(myParent.Axis.WayTurnZ.Text) );
						}
						break;
					// Any index other than 0, 1 or 2 is treated as the A axis, and the empty-field
					// check uses the A-axis fields.
					default:
						if( myParent.Axis.StepsTurnA.Text.Length == 0 || myParent.Axis.WayTurnA.Text.Length == 0)
						{
							TRet = 0;
						}
						else
						{
							if( myParent.RotateAxis.RotateOn )
							{
								TRet = StepCalc.GetRotateStepMM(Int32.Parse(myParent.RotateAxis.RotateStepsTurn),
									float.Parse(myParent.RotateAxis.RotateAxisDiameter) );
							}
							else
							{
								TRet = StepCalc.GetStepMM(	Int32.Parse(myParent.Axis.StepsTurnZ.Text),
									float.Parse(myParent.Axis.WayTurnZ.Text) );
							}
						}
						break;
				}

				return TRet;
			}
			catch
			{}
			
			return 0;
		}

		/// <summary>
		/// SuspendLayout before the controls are built and ResumeLayout afterwards stop the group
		/// boxes from laying out again for each added control.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureSpeeds));
			this.groupBoxMeasureSpeed = new System.Windows.Forms.GroupBox();
			this.textBoxExMeasureSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.labelMeasureSpeed = new System.Windows.Forms.Label();
			this.labelMeasureSpeedZ = new System.Windows.Forms.Label();
			this.labelGradientSpeeds = new LabelGradient.LabelGradient();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxExMeasureZAutomaticallySpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxScaner = new System.Windows.Forms.GroupBox();
			this.textBoxExScanSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBoxMeasureSpeed.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxScaner.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxMeasureSpeed
			// 
			this.groupBoxMeasureSpeed.AccessibleDescription = null;
			this.groupBoxMeasureSpeed.AccessibleName = null;
			resources.ApplyResources(this.groupBoxMeasureSpeed, "groupBoxMeasureSpeed");
			this.groupBoxMeasureSpeed.BackgroundImage = null;
			this.groupBoxMeasureSpeed.Controls.Add(this.textBoxExMeasureSpeed);
			this.groupBoxMeasureSpeed.Controls.Add(this.labelMeasureSpeed);
			this.groupBoxMeasureSpeed.Controls.Add(this.labelMeasureSpeedZ);
			this.groupBoxMeasureSpeed.Font = null;
			this.groupBoxMeasureSpeed.Name = "groupBoxMeasureSpeed";
			this.groupBoxMeasureSpeed.TabStop = false;
			// 
			// textBoxExMeasureSpeed
			// 
			this.textBoxExMeasureSpeed.AccessibleDescription = null;
			this.textBoxExMeasureSpeed.AccessibleName = null;
			resources.ApplyResources(this.textBoxExMeasureSpeed, "textBoxExMeasureSpeed");
			this.textBoxExMeasureSpeed.BackgroundImage = null;
			this.textBoxExMeasureSpeed.DecimalOnly = true;
			this.textBoxExMeasureSpeed.DefaultText = true;
			this.textBoxExMeasureSpeed.DigitOnly = false;
			this.textBoxExMeasureSpeed.Font = null;
			this.textBoxExMeasureSpeed.Name = "textBoxExMeasureSpeed";
			this.textBoxExMeasureSpeed.SignDecimalOnly = false;
			// 
			// labelMeasureSpeed
			// 
			this.labelMeasureSpeed.AccessibleDescription = null;
			this.labelMeasureSpeed.AccessibleName = null;
			resources.ApplyResources(this.labelMeasureSpeed, "labelMeasureSpeed");
			this.labelMeasureSpeed.Font = null;
			this.labelMeasureSpeed.Name = "labelMeasureSpeed";
			// 
			// labelMeasureSpeedZ
			// 
			this.labelMeasureSpeedZ.AccessibleDescription = null;
			this.labelMeasureSpeedZ.AccessibleName = null;
			resources.ApplyResources(this.labelMeasureSpeedZ, "labelMeasureSpeedZ");
			this.labelMeasureSpeedZ.Font = null;
			this.labelMeasureSpeedZ.Name = "labelMeasureSpeedZ";
			// 
			// labelGradientSpeeds
			// 
			this.labelGradientSpeeds.AccessibleDescription = null;
			this.labelGradientSpeeds.AccessibleName = null;
			resources.ApplyResources(this.labelGradientSpeeds, "labelGradientSpeeds");
			this.labelGradientSpeeds.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientSpeeds.Font = null;
			this.labelGradientSpeeds.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientSpeeds.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientSpeeds.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientSpeeds.Name = "labelGradientSpeeds";
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.textBoxExMeasureZAutomaticallySpeed);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// textBoxExMeasureZAutomaticallySpeed
			// 
			this.textBoxExMeasureZAutomaticallySpeed.AccessibleDescription = null;
			this.textBoxExMeasureZAutomaticallySpeed.AccessibleName = null;
			resources.ApplyResources(this.textBoxExMeasureZAutomaticallySpeed, "textBoxExMeasureZAutomaticallySpeed");
			this.textBoxExMeasureZAutomaticallySpeed.BackgroundImage = null;
			this.textBoxExMeasureZAutomaticallySpeed.DecimalOnly = true;
			this.textBoxExMeasureZAutomaticallySpeed.DefaultText = true;
			this.textBoxExMeasureZAutomaticallySpeed.DigitOnly = false;
			this.textBoxExMeasureZAutomaticallySpeed.Font = null;
			this.textBoxExMeasureZAutomaticallySpeed.Name = "textBoxExMeasureZAutomaticallySpeed";
			this.textBoxExMeasureZAutomaticallySpeed.SignDecimalOnly = false;
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// groupBoxScaner
			// 
			this.groupBoxScaner.AccessibleDescription = null;
			this.groupBoxScaner.AccessibleName = null;
			resources.ApplyResources(this.groupBoxScaner, "groupBoxScaner");
			this.groupBoxScaner.BackgroundImage = null;
			this.groupBoxScaner.Controls.Add(this.textBoxExScanSpeed);
			this.groupBoxScaner.Controls.Add(this.label1);
			this.groupBoxScaner.Controls.Add(this.label2);
			this.groupBoxScaner.Font = null;
			this.groupBoxScaner.Name = "groupBoxScaner";
			this.groupBoxScaner.TabStop = false;
			// 
			// textBoxExScanSpeed
			// 
			this.textBoxExScanSpeed.AccessibleDescription = null;
			this.textBoxExScanSpeed.AccessibleName = null;
			resources.ApplyResources(this.textBoxExScanSpeed, "textBoxExScanSpeed");
			this.textBoxExScanSpeed.BackgroundImage = null;
			this.textBoxExScanSpeed.DecimalOnly = true;
			this.textBoxExScanSpeed.DefaultText = true;
			this.textBoxExScanSpeed.DigitOnly = false;
			this.textBoxExScanSpeed.Font = null;
			this.textBoxExScanSpeed.Name = "textBoxExScanSpeed";
			this.textBoxExScanSpeed.SignDecimalOnly = false;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// MeasureSpeeds
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBoxScaner);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBoxMeasureSpeed);
			this.Controls.Add(this.labelGradientSpeeds);
			this.Font = null;
			this.Name = "MeasureSpeeds";
			this.groupBoxMeasureSpeed.ResumeLayout(false);
			this.groupBoxMeasureSpeed.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxScaner.ResumeLayout(false);
			this.groupBoxScaner.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
