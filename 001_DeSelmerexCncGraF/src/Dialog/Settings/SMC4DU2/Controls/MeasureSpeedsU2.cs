/*
 * Provides a settings page with three decimal-only text boxes for measuring, automatic-Z-measuring
 * and scanning speeds, which the owning DlgSMCSettingsU2 reads and writes as raw strings through
 * the three properties. The control also holds that parent dialog so GetStepMM can read its axis
 * and rotate-axis fields. From those fields GetStepMM works out a per-axis step length, falling
 * back to 0 whenever input is missing or cannot be parsed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	// SMC4D.Basics below is the controller's De.Selmerex.SMC4D.Basics, not Dialog.Settings.SMC4D.
	using SMC4D = De.Selmerex.SMC4D;

	public class MeasureSpeedsU2 : UserControl
	{
        /// <summary>
        /// Assigned in the constructor and read only by GetStepMM; if it is null there, the
        /// resulting exception is swallowed and 0 is returned.
        /// </summary>
        private DlgSMCSettingsU2 myParent = null;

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
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MeasureSpeedsU2(DlgSMCSettingsU2 aParent)
		{
			// Dieser Aufruf ist f?r den Windows Form-Designer erforderlich.
            myParent     = aParent;
			InitializeComponent();
		}

        /// <summary>
        /// Returns the text unparsed; callers convert it, and an empty box yields an empty string.
        /// </summary>
        public string MeasureSpeed
        {
            get
            {
                return this.textBoxExMeasureSpeed.Text;
            }
            set
            {
                this.textBoxExMeasureSpeed.Text = value;
            }
        }
        public string MeasureZAutomaticallySpeed
        {
            get
            {
                return this.textBoxExMeasureZAutomaticallySpeed.Text;
            }
            set
            {
                this.textBoxExMeasureZAutomaticallySpeed.Text = value;
            }
        }
        public string MeasureScanSpeed
        {
            get
            {
                return this.textBoxExScanSpeed.Text;
            }
            set
            {
                this.textBoxExScanSpeed.Text = value;
            }
        }
        /// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Maps aC_Axis 0, 1 and 2 to X, Y and Z, and treats any other value as A. It parses
        /// steps-per-turn as int and way or diameter as float before passing them to StepCalc.
        /// </summary>
        private double GetStepMM(int aC_Axis)
        {
            try
            {
                // This check runs before the switch, so a rotate axis mapped onto X or Y overrides
                // that axis's linear settings.
                if ((myParent.RotateAxis.XRotateAxis && aC_Axis == 0) || (myParent.RotateAxis.YRotateAxis && aC_Axis == 1))
                {
                    // The override applies only while rotation is on and the A axis is unused;
                    // otherwise X or Y falls through to its linear fields.
                    if (myParent.RotateAxis.RotateOn && !myParent.Axis.AUsed)
                    {
                        if (myParent.RotateAxis.RotateAxisDiameter.Length == 0 || myParent.RotateAxis.RotateStepsTurn.Length == 0) return 0D;
                        return SMC4D.Basics.StepCalc.GetRotateStepMM(Int32.Parse(myParent.RotateAxis.RotateStepsTurn), (double)float.Parse(myParent.RotateAxis.RotateAxisDiameter));
                    }
                }

                switch (aC_Axis)
                {
                    case 0://X
                        // Either field being empty gives 0 instead of letting Int32.Parse throw.
                        if (myParent.Axis.StepsTurnX.Text.Length == 0 | myParent.Axis.WayTurnX.Text.Length == 0) return 0D;
                        return SMC4D.Basics.StepCalc.GetStepMM(Int32.Parse(myParent.Axis.StepsTurnX.Text), (double)float.Parse(myParent.Axis.WayTurnX.Text));


                    case 1://Y
                        if (myParent.Axis.StepsTurnY.Text.Length == 0 | myParent.Axis.WayTurnY.Text.Length == 0) return 0D;
                        return SMC4D.Basics.StepCalc.GetStepMM(Int32.Parse(myParent.Axis.StepsTurnY.Text), (double)float.Parse(myParent.Axis.WayTurnY.Text));

                    case 2://Z
                        if (myParent.Axis.StepsTurnZ.Text.Length == 0 | myParent.Axis.WayTurnZ.Text.Length == 0) return 0D;
                        return SMC4D.Basics.StepCalc.GetStepMM(Int32.Parse(myParent.Axis.StepsTurnZ.Text), (double)float.Parse(myParent.Axis.WayTurnZ.Text));

                    default://A
                        if (myParent.Axis.StepsTurnA.Text.Length == 0 | myParent.Axis.WayTurnA.Text.Length == 0) return 0D;
                        // The emptiness test above covers A's own fields, not the rotate fields.
                        // An empty or non-numeric rotate value makes Parse throw, and the catch
                        // turns that into 0.
                        if (myParent.RotateAxis.RotateOn)
                        {
                            return SMC4D.Basics.StepCalc.GetRotateStepMM(Int32.Parse(myParent.RotateAxis.RotateStepsTurn), (double)float.Parse(myParent.RotateAxis.RotateAxisDiameter));
                        }
                        else
                        {
                            return SMC4D.Basics.StepCalc.GetStepMM(Int32.Parse(myParent.Axis.StepsTurnA.Text), (double)float.Parse(myParent.Axis.WayTurnA.Text));
                        }
                }
            }
            catch
            {
            }
            // Reached only after an exception, for example "1,5" in a steps field, where
            // Int32.Parse fails.
            return 0D;
        }

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode f?r die Designerunterst?tzung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor ge?ndert werden.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureSpeedsU2));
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
            resources.ApplyResources(this.groupBoxMeasureSpeed, "groupBoxMeasureSpeed");
            this.groupBoxMeasureSpeed.Controls.Add(this.textBoxExMeasureSpeed);
            this.groupBoxMeasureSpeed.Controls.Add(this.labelMeasureSpeed);
            this.groupBoxMeasureSpeed.Controls.Add(this.labelMeasureSpeedZ);
            this.groupBoxMeasureSpeed.Name = "groupBoxMeasureSpeed";
            this.groupBoxMeasureSpeed.TabStop = false;
            // 
            // textBoxExMeasureSpeed
            // 
            resources.ApplyResources(this.textBoxExMeasureSpeed, "textBoxExMeasureSpeed");
            this.textBoxExMeasureSpeed.DecimalOnly = true;
            this.textBoxExMeasureSpeed.DefaultText = true;
            this.textBoxExMeasureSpeed.DigitOnly = false;
            this.textBoxExMeasureSpeed.Name = "textBoxExMeasureSpeed";
            this.textBoxExMeasureSpeed.SignDecimalOnly = false;
            // 
            // labelMeasureSpeed
            // 
            resources.ApplyResources(this.labelMeasureSpeed, "labelMeasureSpeed");
            this.labelMeasureSpeed.Name = "labelMeasureSpeed";
            // 
            // labelMeasureSpeedZ
            // 
            resources.ApplyResources(this.labelMeasureSpeedZ, "labelMeasureSpeedZ");
            this.labelMeasureSpeedZ.Name = "labelMeasureSpeedZ";
            // 
            // labelGradientSpeeds
            // 
            resources.ApplyResources(this.labelGradientSpeeds, "labelGradientSpeeds");
            this.labelGradientSpeeds.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.labelGradientSpeeds.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelGradientSpeeds.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientSpeeds.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
            this.labelGradientSpeeds.Name = "labelGradientSpeeds";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.textBoxExMeasureZAutomaticallySpeed);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // textBoxExMeasureZAutomaticallySpeed
            // 
            resources.ApplyResources(this.textBoxExMeasureZAutomaticallySpeed, "textBoxExMeasureZAutomaticallySpeed");
            this.textBoxExMeasureZAutomaticallySpeed.DecimalOnly = true;
            this.textBoxExMeasureZAutomaticallySpeed.DefaultText = true;
            this.textBoxExMeasureZAutomaticallySpeed.DigitOnly = false;
            this.textBoxExMeasureZAutomaticallySpeed.Name = "textBoxExMeasureZAutomaticallySpeed";
            this.textBoxExMeasureZAutomaticallySpeed.SignDecimalOnly = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBoxScaner
            // 
            resources.ApplyResources(this.groupBoxScaner, "groupBoxScaner");
            this.groupBoxScaner.Controls.Add(this.textBoxExScanSpeed);
            this.groupBoxScaner.Controls.Add(this.label1);
            this.groupBoxScaner.Controls.Add(this.label2);
            this.groupBoxScaner.Name = "groupBoxScaner";
            this.groupBoxScaner.TabStop = false;
            // 
            // textBoxExScanSpeed
            // 
            resources.ApplyResources(this.textBoxExScanSpeed, "textBoxExScanSpeed");
            this.textBoxExScanSpeed.DecimalOnly = true;
            this.textBoxExScanSpeed.DefaultText = true;
            this.textBoxExScanSpeed.DigitOnly = false;
            this.textBoxExScanSpeed.Name = "textBoxExScanSpeed";
            this.textBoxExScanSpeed.SignDecimalOnly = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // MeasureSpeedsU2
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxScaner);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxMeasureSpeed);
            this.Controls.Add(this.labelGradientSpeeds);
            this.Name = "MeasureSpeedsU2";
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
