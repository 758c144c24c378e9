/*
 * Runs a tool length measurement in two moves. OK starts Location.MoveMeasure. The first status
 * 1001 from Location resets the axis coordinate, starts RunMeasureToolZDepth and begins polling
 * with the timer. When AxisMove reports 1001, the timer records the measured Z into
 * CoordinateAdmin, stores the absolute Z in ZHeight and moves up again; the next 1001 from
 * Location closes with DialogResIsOK true. Abort, or Escape while either move reports 1002, aborts
 * both moves, clears ReferenceExecuted, shows message 82 and restarts the external start signal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Events;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate {
	public class DlgMeasure : System.Windows.Forms.Form {
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Label labelInfo;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

        CncGraFApp myParent;
        De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;
        De.Selmerex.SMC4D.Move.AxisMove myAxisMove;
        System.Windows.Forms.Timer timer;
		/// <summary>
		/// Separates the first status 1001 from Location, after the measure move, from the second,
		/// after MoveUpAfterToolLength.
		/// </summary>
		bool myMeasureToolZDepth	=false;
		bool myDialogResIsOK		=false;
		double myZHeight			=0;
        /// <summary>
        /// Passed to MoveMeasure; DisableMonitoring has to be called before OK is clicked to take
        /// effect.
        /// </summary>
        bool myMonitoring           =true;

        public DlgMeasure(CncGraFApp aParent) {
            myParent = aParent;
            //
            // Erforderlich für Windows Form-Designer-Unterstützung.
            //
            InitializeComponent();
            this.Text = "NC-EAS(Y)";
            InitObjects();
        }

        private void InitObjects() {
            myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(myParent, false, false);
            myLocation.ViewAbortMessage = false;
            myLocation.OnStatusEventHandler += new De.Selmerex.CncGraF.SMC4D.Positions.Location.StatusEventHandler(this.OnLocationEventHandler);
            myAxisMove = new De.Selmerex.SMC4D.Move.AxisMove(myParent.Document.Connector);
        }

        /// <summary>
        /// KeyPreview is set, so Escape reaches the form even when a button has focus. Outside
        /// status 1002 the key is ignored here.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (myAxisMove.Status == 1002 ||
                    myLocation.Status == 1002) {
                    myLocation.Abort();
                    myAxisMove.Abort();
                    myParent.Document.Settings.Reference.ReferenceExecuted = false;
                    myParent.ShowOK("cncGraF_82", 82, System.Windows.Forms.MessageBoxIcon.Stop);
                    myParent.Document.ExtStartSignal.Start();
                    this.Close();
                }
            }
            base.OnKeyDown (e);
        }

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMeasure));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.labelInfo = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleDescription = null;
            this.buttonOK.AccessibleName = null;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundImage = null;
            this.buttonOK.Font = null;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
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
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.AccessibleDescription = null;
            this.labelInfo.AccessibleName = null;
            resources.ApplyResources(this.labelInfo, "labelInfo");
            this.labelInfo.Font = null;
            this.labelInfo.Name = "labelInfo";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // DlgMeasure
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgMeasure";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion

        public void DisableMonitoring() {
            myMonitoring = false;
        }

        private void buttonOK_Click(object sender, System.EventArgs e) {
            this.buttonOK.Enabled = false;
            // Disabling OK also signals to buttonAbort_Click that a move is in progress.
            myLocation.MoveMeasure(true, true, true, myMonitoring, true, true);
        }

        private void buttonAbort_Click(object sender, System.EventArgs e) {
            // If OK is still enabled, nothing has started, so the dialog just closes without
            // aborting.
            if (this.buttonOK.Enabled == true) {
                this.Close();
            }
            else {
                myLocation.Abort();
                myAxisMove.Abort();
                myParent.Document.Settings.Reference.ReferenceExecuted = false;
                myParent.ShowOK("cncGraF_82", 82, System.Windows.Forms.MessageBoxIcon.Stop);
                myParent.Document.ExtStartSignal.Start();
                this.Close();
            }
        }

        private void OnLocationEventHandler(object source, De.Selmerex.CncGraF.Events.StatusEventArgs e) {
            // Only status 1001 is acted on; other statuses are ignored.
            if (e.Status == 1001) {
				if (myMeasureToolZDepth == true) {
					myDialogResIsOK = true;
					this.Close();
				}
				else {
                    myAxisMove.ResetCoordinate();

                    // With FreePuffPermanently set, ResetSwitches is cleared before the depth run
                    // starts.
                    if (myParent.Document.Settings.Measure.FreePuffPermanently == true) {
                        myAxisMove.ResetSwitches = false;
                    }
                    myAxisMove.RunMeasureToolZDepth();
                    // No interval is set in the designer, so the Windows Forms default of 100 ms
                    // applies.
                    timer.Start();
				}
            }
        }

        public bool DialogResIsOK {
            get {
                return myDialogResIsOK;
            }
        }

        public double ZHeight {
            get {
                return myZHeight;
            }
        }

        private void timer_Tick(object sender, System.EventArgs e) {
            // The Enabled check ignores a tick already queued after Stop.
            if (this.timer.Enabled == true &&
                myAxisMove.Status == 1001) {
                timer.Stop();

                // Sign choice: with a GlobPosition.Z of 12.5, this adds 12.5 when
                // MeasureCalculateInvert is set and -12.5 otherwise.
                if (myParent.Document.Settings.MeasureCalculateInvert == true) {
                    myParent.Document.CoordinateAdmin.AddCoordinateZ(myAxisMove.GlobPosition.Z);
                }
                else {
                    myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
                }
                myZHeight = myParent.Document.CoordinateAdmin.GetAbsolutZ();

                myMeasureToolZDepth = true;
                // The status 1001 that follows this move-up reaches OnLocationEventHandler with
                // the flag set and closes the dialog.
                myLocation.MotorPower = true;
                myLocation.MoveUpAfterToolLength(false);
            }
        }
	}
}
