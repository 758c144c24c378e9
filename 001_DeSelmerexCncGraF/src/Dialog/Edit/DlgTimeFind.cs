/*
 * Estimates the machining time for either drills or vectors. Init checks which element lists are
 * present and whether SetActiveTxx returns anything for Group(1) or Group(2), then enables the
 * radio buttons and the find button to match. Find time starts the caller's TimeCalculation and a
 * 40 ms timer, which polls progress and elapsed time until IsRun returns false. Switching the
 * radio selection while the dialog is visible stores 1 or 2 in ChangeSelect and closes the dialog,
 * so the caller can reopen it with the other choice. The Close button resets ChangeSelect to 0 and
 * aborts the calculation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Mill;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.CncGraF.SMC4D.Mill;

namespace De.Selmerex.CncGraF.Dialog.Edit {
	public class DlgTimeFind : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonFindTime;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelTextResult;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.TextBox textBoxResult;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonDrills;
        private System.Windows.Forms.RadioButton radioButtonVectors;

        /// <summary>
        /// Supplied by the caller; started and aborted here and polled by timer_Tick.
        /// </summary>
        TimeCalculation myTimeCalculation;
        /// <summary>
        /// Splits a second count into the Hour, Minutes and Seconds shown in the result box.
        /// </summary>
        SecCalc mySecCalc = new SecCalc();
        TSequence myTSequence;
        /// <summary>
        /// Set to 1 by the vectors handler and 2 by the drills handler, and reset to 0 by the
        /// constructor and the Close button; the caller reads it through ChangeSelect.
        /// </summary>
        byte myChangeSelect;
        
        public DlgTimeFind(CncGraFApp aParent, TimeCalculation aTimeCalculation, bool aSelectVectors) {
            //
            // Erforderlich für Windows Form-Designer-Unterstützung
            //
            InitializeComponent();
            // Must be created before Init, which calls SetActiveTxx on it.
            myTSequence = new TSequence(aParent);

            Init(aParent.Document);

            // Overrides whatever Init checked. The CheckedChanged handlers fire here, but the form
            // is not yet visible, so they do not close it.
            if (aSelectVectors == true) {
                radioButtonVectors.Checked = true;
            }
            else {
                radioButtonDrills.Checked = true;
            }
            // Clears the value left by the CheckedChanged handlers when Init and the selection
            // above change Checked.
            myChangeSelect = 0;
            myTimeCalculation = aTimeCalculation;
        }

        /// <summary>
        /// Each condition short-circuits, so SetActiveTxx is only called once the list counts
        /// before it are non-zero. The first branch that matches decides which radio buttons stay
        /// enabled.
        /// </summary>
        private void Init(De.Selmerex.CncGraF.Document.CncGraFDoc aDocument) {
            // Drills und Vectors vorhanden
            if (aDocument.CncEditor.GetDrills().List.Count > 0 &&
                myTSequence.SetActiveTxx(new Group(1)).Count > 0 &&
                aDocument.CncEditor.GetVectors().List.Count > 0 &&
                myTSequence.SetActiveTxx(new Group(2)).Count > 0) {
                radioButtonVectors.Checked = true;
                radioButtonVectors.Enabled = true;
                radioButtonDrills.Enabled = true;
                buttonFindTime.Enabled = true;
            }
            // nur Drills
            else if (aDocument.CncEditor.GetDrills().List.Count > 0 &&
                     myTSequence.SetActiveTxx(new Group(2)).Count > 0) {
                radioButtonVectors.Checked = false;
                radioButtonVectors.Enabled = false;
                radioButtonDrills.Enabled = true;
                radioButtonDrills.Checked = true;
                buttonFindTime.Enabled = true;
            }
            // nur Vectors
            else if (aDocument.CncEditor.GetVectors().List.Count > 0 &&
                     myTSequence.SetActiveTxx(new Group(1)).Count > 0) {
                radioButtonVectors.Checked = true;
                radioButtonVectors.Enabled = true;
                radioButtonDrills.Enabled = false;
                radioButtonDrills.Checked = false;
                buttonFindTime.Enabled = true;
            }
            else {
                radioButtonVectors.Enabled = false;
                radioButtonDrills.Enabled = false;
                buttonFindTime.Enabled = false;
            }
        }

		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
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
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTimeFind));
            this.buttonFindTime = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelTextResult = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonDrills = new System.Windows.Forms.RadioButton();
            this.radioButtonVectors = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonFindTime
            // 
            this.buttonFindTime.AccessibleDescription = null;
            this.buttonFindTime.AccessibleName = null;
            resources.ApplyResources(this.buttonFindTime, "buttonFindTime");
            this.buttonFindTime.BackgroundImage = null;
            this.buttonFindTime.Font = null;
            this.buttonFindTime.Name = "buttonFindTime";
            this.buttonFindTime.UseVisualStyleBackColor = true;
            this.buttonFindTime.Click += new System.EventHandler(this.buttonFindTime_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // progressBar
            // 
            this.progressBar.AccessibleDescription = null;
            this.progressBar.AccessibleName = null;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.BackgroundImage = null;
            this.progressBar.Font = null;
            this.progressBar.Name = "progressBar";
            // 
            // labelTextResult
            // 
            this.labelTextResult.AccessibleDescription = null;
            this.labelTextResult.AccessibleName = null;
            resources.ApplyResources(this.labelTextResult, "labelTextResult");
            this.labelTextResult.Font = null;
            this.labelTextResult.Name = "labelTextResult";
            // 
            // timer
            // 
            this.timer.Interval = 40;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // textBoxResult
            // 
            this.textBoxResult.AccessibleDescription = null;
            this.textBoxResult.AccessibleName = null;
            resources.ApplyResources(this.textBoxResult, "textBoxResult");
            this.textBoxResult.BackgroundImage = null;
            this.textBoxResult.Font = null;
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.radioButtonDrills);
            this.groupBox1.Controls.Add(this.radioButtonVectors);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonDrills
            // 
            this.radioButtonDrills.AccessibleDescription = null;
            this.radioButtonDrills.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDrills, "radioButtonDrills");
            this.radioButtonDrills.BackgroundImage = null;
            this.radioButtonDrills.Font = null;
            this.radioButtonDrills.Name = "radioButtonDrills";
            this.radioButtonDrills.CheckedChanged += new System.EventHandler(this.radioButtonDrills_CheckedChanged);
            // 
            // radioButtonVectors
            // 
            this.radioButtonVectors.AccessibleDescription = null;
            this.radioButtonVectors.AccessibleName = null;
            resources.ApplyResources(this.radioButtonVectors, "radioButtonVectors");
            this.radioButtonVectors.BackgroundImage = null;
            this.radioButtonVectors.Checked = true;
            this.radioButtonVectors.Font = null;
            this.radioButtonVectors.Name = "radioButtonVectors";
            this.radioButtonVectors.TabStop = true;
            this.radioButtonVectors.CheckedChanged += new System.EventHandler(this.radioButtonVectors_CheckedChanged);
            // 
            // DlgTimeFind
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxResult);
            this.Controls.Add(this.labelTextResult);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonFindTime);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTimeFind";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// The progress bar range is set before the first tick can run, since the Windows Forms
        /// timer ticks on the UI thread only after this handler returns.
        /// </summary>
        private void buttonFindTime_Click(object sender, System.EventArgs e) {
            timer.Start();
            buttonFindTime.Enabled = false;
            myTimeCalculation.Start();
            progressBar.Maximum = myTimeCalculation.LastLineIndex;
            progressBar.Minimum = 0;
        }

        /// <summary>
        /// ChangeSelect is reset so the caller does not treat this close as a switch request.
        /// </summary>
        private void buttonClose_Click(object sender, System.EventArgs e) {
            myChangeSelect = 0;
            myTimeCalculation.Abort();
            Close();
        }

        /// <summary>
        /// ProgressBar.Value throws if CurrentLineIndex falls outside Minimum..Maximum.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e) {
            progressBar.Value = myTimeCalculation.CurrentLineIndex;
            mySecCalc.Convert((long)myTimeCalculation.Time);

            // The largest non-zero unit picks the format. When all three are zero, the previous
            // text stays unchanged.
            if (mySecCalc.Hour > 0) {
                textBoxResult.Text = mySecCalc.Hour.ToString() + "h " + mySecCalc.Minutes.ToString() + "min " + mySecCalc.Seconds.ToString() + "s";
            }
            else if (mySecCalc.Minutes > 0) {
                textBoxResult.Text = mySecCalc.Minutes.ToString() + "min " + mySecCalc.Seconds.ToString() + "s";
            }
            else if (mySecCalc.Seconds > 0){
                textBoxResult.Text = mySecCalc.Seconds.ToString() + "s";
            }
            // Polling stops and the find button re-enables once the calculation has stopped
            // running.
            if (myTimeCalculation.IsRun() == false) {
                buttonFindTime.Enabled = true;
                timer.Stop();
            }
        }

        public byte ChangeSelect {
            get {
                return myChangeSelect;
            }
        }

        /// <summary>
        /// CheckedChanged fires on unchecking as well as checking, so this runs whenever the drills
        /// button changes state.
        /// </summary>
        private void radioButtonDrills_CheckedChanged(object sender, System.EventArgs e) {
            myChangeSelect = 2;
            if (this.Visible == true) {
                Close();
            }
        }

        /// <summary>
        /// Same as the drills handler, but it records 1.
        /// </summary>
        private void radioButtonVectors_CheckedChanged(object sender, System.EventArgs e) {
            myChangeSelect = 1;
            if (this.Visible == true) {
                Close();
            }
        }
	}
}
