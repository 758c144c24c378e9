/*
 * User control holding a track bar for the manual spindle speed level. The bar runs from 0 to 14
 * while the stored level ManuellLevelSpeed runs from 1 to 15, so the bar position plus one gives
 * the level. Scrolling the bar, SpindleSpeedPlus and SpindleSpeedMinus all follow the same
 * sequence: stop the external start signal, change the level, write the motor level out byte for
 * the current global position, reapply the spindle relay in its current state, then restart the
 * signal.
 */
namespace De.Selmerex.CncGraF.Dialog.Move
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SpindleSpeed : UserControl
    {
        private CncGraFApp myParent;
        private De.Selmerex.SMC4D.Move.ManualMove myManualMove;
        private IContainer components;
        private TrackBar trackBarSpindleSpeed;
        private LabelWithDivider labelWithDividerSpindleSpeed;
        private Label labelSpeed1;
        private Label labelSpeed2;
        /// <summary>
        /// Static, so Scroll handling is serialized across every SpindleSpeed instance; Plus and
        /// Minus lock on the instance instead.
        /// </summary>
        private static Object myThisLock = new Object(); 

        public SpindleSpeed(CncGraFApp aParent, De.Selmerex.SMC4D.Move.ManualMove aManualMove)
        {
            this.InitializeComponent();
            myParent = aParent;
            myManualMove = aManualMove;
            // Level 1 maps to bar position 0 and level 15 to position 14. A level outside 1 to 15
            // makes TrackBar.Value throw ArgumentOutOfRangeException.
            trackBarSpindleSpeed.Value = myParent.Document.Settings.MotorLevel.ManuellLevelSpeed - 1; 
        }

        /// <summary>
        /// Reads and writes the raw bar position, which is one below the level. Out-of-range values
        /// are ignored rather than clamped.
        /// </summary>
        public byte Speed
        {
           get 
           {
              return (byte)trackBarSpindleSpeed.Value;
           }
           set
           {
              if (trackBarSpindleSpeed.Minimum <= value && trackBarSpindleSpeed.Maximum >= value) 
              {
                  trackBarSpindleSpeed.Value = value;
              }
           }
        }

        private void trackBarSpindleSpeed_Scroll(object sender, EventArgs e)
        {
            lock (myThisLock)
            {
                myParent.Document.ExtStartSignal.Stop();
                myParent.Document.Settings.MotorLevel.ManuellLevelSpeed = (byte)(trackBarSpindleSpeed.Value + 1);
                myParent.Document.Settings.MotorLevel.SetMotorLevelOutByte(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.MotorLevel.ManuellLevelSpeed);
                // Passes the spindle pin's current bit from the switch byte, so the relay keeps
                // its on or off state while the new level goes out.
                myManualMove.SetRelay(myParent.Document.Settings.Pins.Spindle, De.Selmerex.SMC4D.Basics.ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myParent.Document.Settings.Pins.Spindle));
                myParent.Document.ExtStartSignal.Start();
            }
        }

        public void SpindleSpeedPlus()
        {
            lock (this)
            {
                // Stops at 15, the level that matches bar maximum 14; at 15 the call does nothing.
                if (myParent.Document.Settings.MotorLevel.ManuellLevelSpeed < 15)
                {
                    myParent.Document.ExtStartSignal.Stop();
                    myParent.Document.Settings.MotorLevel.ManuellLevelSpeed += 1;
                    myParent.Document.Settings.MotorLevel.SetMotorLevelOutByte(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.MotorLevel.ManuellLevelSpeed);
                    myManualMove.SetRelay(myParent.Document.Settings.Pins.Spindle, De.Selmerex.SMC4D.Basics.ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myParent.Document.Settings.Pins.Spindle));
                    myParent.Document.ExtStartSignal.Start();
                }
            }
        }

        public void SpindleSpeedMinus()
        {
            lock (this)
            {
                // Stops at 1, the level that matches bar position 0.
                if (myParent.Document.Settings.MotorLevel.ManuellLevelSpeed > 1)
                {
                    myParent.Document.ExtStartSignal.Stop();
                    myParent.Document.Settings.MotorLevel.ManuellLevelSpeed -= 1;
                    myParent.Document.Settings.MotorLevel.SetMotorLevelOutByte(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.MotorLevel.ManuellLevelSpeed);
                    myManualMove.SetRelay(myParent.Document.Settings.Pins.Spindle, De.Selmerex.SMC4D.Basics.ControlByte.IsOne(myParent.Document.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myParent.Document.Settings.Pins.Spindle));
                    myParent.Document.ExtStartSignal.Start();
                }
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpindleSpeed));
            this.trackBarSpindleSpeed = new System.Windows.Forms.TrackBar();
            this.labelWithDividerSpindleSpeed = new System.Windows.Forms.LabelWithDivider();
            this.labelSpeed1 = new System.Windows.Forms.Label();
            this.labelSpeed2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpindleSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarSpindleSpeed
            // 
            resources.ApplyResources(this.trackBarSpindleSpeed, "trackBarSpindleSpeed");
            this.trackBarSpindleSpeed.Maximum = 14;
            this.trackBarSpindleSpeed.Name = "trackBarSpindleSpeed";
            this.trackBarSpindleSpeed.Scroll += new System.EventHandler(this.trackBarSpindleSpeed_Scroll);
            // 
            // labelWithDividerSpindleSpeed
            // 
            resources.ApplyResources(this.labelWithDividerSpindleSpeed, "labelWithDividerSpindleSpeed");
            this.labelWithDividerSpindleSpeed.Name = "labelWithDividerSpindleSpeed";
            // 
            // labelSpeed1
            // 
            resources.ApplyResources(this.labelSpeed1, "labelSpeed1");
            this.labelSpeed1.Name = "labelSpeed1";
            // 
            // labelSpeed2
            // 
            resources.ApplyResources(this.labelSpeed2, "labelSpeed2");
            this.labelSpeed2.Name = "labelSpeed2";
            // 
            // SpindleSpeed
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelSpeed2);
            this.Controls.Add(this.labelSpeed1);
            this.Controls.Add(this.labelWithDividerSpindleSpeed);
            this.Controls.Add(this.trackBarSpindleSpeed);
            this.Name = "SpindleSpeed";
            ((System.ComponentModel.ISupportInitialize)(this.trackBarSpindleSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
