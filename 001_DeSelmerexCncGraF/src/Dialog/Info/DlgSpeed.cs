/*
 * Shows the running job's speed as a percentage and lets the operator step it up or down through
 * the document's RunTime. Pressing a tact button calls TactPlus or TactMinus once, sets the
 * direction flag and the countdown, and starts a System.Threading.Timer. While the button is held,
 * CheckStatus repeats the same call on each tick until a key or mouse release stops the timer.
 * Speed is called from outside to refresh the bar and label. The check boxes and the combo box
 * write straight into Settings.Poti, and Escape anywhere in the form aborts the run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using De.Selmerex.CncGraF;
using De.Selmerex.Utility;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	/// <summary>
	/// Summary description for DlgSpeed.
	/// </summary>
	public class DlgSpeed : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar progressBarSpeed;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.Button buttonTactPlus;
		private System.Windows.Forms.Button buttonTactMinus;
		private System.Windows.Forms.Button buttonSetMin;
		private System.Windows.Forms.CheckBox checkBoxStartSpeed;
		private System.Windows.Forms.ComboBox comboBoxSpeedInPercent;
		private System.Windows.Forms.Label labelPercent;
		private System.Windows.Forms.CheckBox checkBoxShow;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSpeed));
			this.progressBarSpeed = new System.Windows.Forms.ProgressBar();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.buttonTactPlus = new System.Windows.Forms.Button();
			this.buttonTactMinus = new System.Windows.Forms.Button();
			this.buttonSetMin = new System.Windows.Forms.Button();
			this.checkBoxStartSpeed = new System.Windows.Forms.CheckBox();
			this.comboBoxSpeedInPercent = new System.Windows.Forms.ComboBox();
			this.labelPercent = new System.Windows.Forms.Label();
			this.checkBoxShow = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// progressBarSpeed
			// 
			resources.ApplyResources(this.progressBarSpeed, "progressBarSpeed");
			this.progressBarSpeed.Name = "progressBarSpeed";
			this.progressBarSpeed.Step = 1;
			this.progressBarSpeed.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			// 
			// labelSpeed
			// 
			resources.ApplyResources(this.labelSpeed, "labelSpeed");
			this.labelSpeed.BackColor = System.Drawing.Color.White;
			this.labelSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelSpeed.Name = "labelSpeed";
			// 
			// buttonTactPlus
			// 
			resources.ApplyResources(this.buttonTactPlus, "buttonTactPlus");
			this.buttonTactPlus.Name = "buttonTactPlus";
			this.buttonTactPlus.UseVisualStyleBackColor = true;
			this.buttonTactPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonTact_KeyUp);
			this.buttonTactPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTactPlus_MouseDown);
			this.buttonTactPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTact_MouseUp);
			this.buttonTactPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonTactPlus_KeyDown);
			// 
			// buttonTactMinus
			// 
			resources.ApplyResources(this.buttonTactMinus, "buttonTactMinus");
			this.buttonTactMinus.Name = "buttonTactMinus";
			this.buttonTactMinus.UseVisualStyleBackColor = true;
			this.buttonTactMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonTact_KeyUp);
			this.buttonTactMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTactMinus_MouseDown);
			this.buttonTactMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTact_MouseUp);
			this.buttonTactMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonTactMinus_KeyDown);
			// 
			// buttonSetMin
			// 
			resources.ApplyResources(this.buttonSetMin, "buttonSetMin");
			this.buttonSetMin.Name = "buttonSetMin";
			this.buttonSetMin.UseVisualStyleBackColor = true;
			this.buttonSetMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSetMin_MouseDown);
			this.buttonSetMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonSetMin_KeyDown);
			// 
			// checkBoxStartSpeed
			// 
			resources.ApplyResources(this.checkBoxStartSpeed, "checkBoxStartSpeed");
			this.checkBoxStartSpeed.Name = "checkBoxStartSpeed";
			this.checkBoxStartSpeed.UseVisualStyleBackColor = true;
			this.checkBoxStartSpeed.CheckedChanged += new System.EventHandler(this.checkBoxStartSpeed_CheckedChanged);
			// 
			// comboBoxSpeedInPercent
			// 
			resources.ApplyResources(this.comboBoxSpeedInPercent, "comboBoxSpeedInPercent");
			this.comboBoxSpeedInPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxSpeedInPercent.FormattingEnabled = true;
			this.comboBoxSpeedInPercent.Items.AddRange(new object[] {
            resources.GetString("comboBoxSpeedInPercent.Items"),
            resources.GetString("comboBoxSpeedInPercent.Items1"),
            resources.GetString("comboBoxSpeedInPercent.Items2"),
            resources.GetString("comboBoxSpeedInPercent.Items3"),
            resources.GetString("comboBoxSpeedInPercent.Items4"),
            resources.GetString("comboBoxSpeedInPercent.Items5"),
            resources.GetString("comboBoxSpeedInPercent.Items6"),
            resources.GetString("comboBoxSpeedInPercent.Items7"),
            resources.GetString("comboBoxSpeedInPercent.Items8"),
            resources.GetString("comboBoxSpeedInPercent.Items9"),
            resources.GetString("comboBoxSpeedInPercent.Items10"),
            resources.GetString("comboBoxSpeedInPercent.Items11"),
            resources.GetString("comboBoxSpeedInPercent.Items12"),
            resources.GetString("comboBoxSpeedInPercent.Items13"),
            resources.GetString("comboBoxSpeedInPercent.Items14"),
            resources.GetString("comboBoxSpeedInPercent.Items15"),
            resources.GetString("comboBoxSpeedInPercent.Items16"),
            resources.GetString("comboBoxSpeedInPercent.Items17"),
            resources.GetString("comboBoxSpeedInPercent.Items18"),
            resources.GetString("comboBoxSpeedInPercent.Items19"),
            resources.GetString("comboBoxSpeedInPercent.Items20"),
            resources.GetString("comboBoxSpeedInPercent.Items21"),
            resources.GetString("comboBoxSpeedInPercent.Items22"),
            resources.GetString("comboBoxSpeedInPercent.Items23"),
            resources.GetString("comboBoxSpeedInPercent.Items24"),
            resources.GetString("comboBoxSpeedInPercent.Items25"),
            resources.GetString("comboBoxSpeedInPercent.Items26"),
            resources.GetString("comboBoxSpeedInPercent.Items27"),
            resources.GetString("comboBoxSpeedInPercent.Items28")});
			this.comboBoxSpeedInPercent.Name = "comboBoxSpeedInPercent";
			this.comboBoxSpeedInPercent.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpeedInPercent_SelectedIndexChanged);
			// 
			// labelPercent
			// 
			resources.ApplyResources(this.labelPercent, "labelPercent");
			this.labelPercent.Name = "labelPercent";
			// 
			// checkBoxShow
			// 
			resources.ApplyResources(this.checkBoxShow, "checkBoxShow");
			this.checkBoxShow.Name = "checkBoxShow";
			this.checkBoxShow.UseVisualStyleBackColor = true;
			this.checkBoxShow.CheckedChanged += new System.EventHandler(this.checkBoxShow_CheckedChanged);
			// 
			// DlgSpeed
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.Controls.Add(this.checkBoxShow);
			this.Controls.Add(this.labelPercent);
			this.Controls.Add(this.comboBoxSpeedInPercent);
			this.Controls.Add(this.checkBoxStartSpeed);
			this.Controls.Add(this.buttonSetMin);
			this.Controls.Add(this.buttonTactMinus);
			this.Controls.Add(this.buttonTactPlus);
			this.Controls.Add(this.labelSpeed);
			this.Controls.Add(this.progressBarSpeed);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSpeed";
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DlgSpeed_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Number of timer ticks to skip before auto-repeat begins. With 3 and a 50 ms interval,
		/// CheckStatus counts 3→2→1→0 over three ticks and first repeats on the fourth, about 200
		/// ms after the press, then every 50 ms.
		/// </summary>
		private const int C_TimerTact = 3;
		private const int C_Interval = 50;
		/// <summary>
		/// Countdown shared between the button handlers, which reset it, and CheckStatus, which
		/// decrements it on the timer thread.
		/// </summary>
		private int myTimerTact;
		private TimerState myTimerState = new TimerState();
		private CncGraFApp myParent;
		/// <summary>
		/// Direction of auto-repeat: true repeats TactPlus and false repeats TactMinus. It is set
		/// by whichever tact button was pressed last.
		/// </summary>
		private bool myKeyTactPlusMinus;
		/// <summary>
		/// Unit text appended to the tool speed in the label, loaded once from resources in the
		/// constructor.
		/// </summary>
		private string myMMSec="";

		public DlgSpeed(CncGraFApp aParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitTimer();

			myParent = aParent;

			myMMSec = myParent.Document.GetResourceString("cncGraF_171");
			
			// With a drop-down list, setting Text selects the item whose text matches the stored
			// start speed.
			comboBoxSpeedInPercent.Text  = myParent.Document.Settings.Poti.StartSpeed.ToString();
			checkBoxStartSpeed.Checked = myParent.Document.Settings.Poti.StartSpeedOn;
			checkBoxShow.Checked = myParent.Document.Settings.Poti.ShowIfJobStart;

			// Setting Checked to false on a fresh check box raises no CheckedChanged, so the
			// enabled state is mirrored here explicitly.
			comboBoxSpeedInPercent.Enabled = checkBoxStartSpeed.Checked;
			labelPercent.Enabled					 = checkBoxStartSpeed.Checked;
		}
		//---------------------------------------------------------------------------
		private void InitTimer()
		{
			//
			// Create the Timer using the TimerCallback
			// delegate.
			//
			System.Threading.TimerCallback caller = new System.Threading.TimerCallback(CheckStatus);

			System.Threading.Timer instTimer = new System.Threading.Timer(caller, myTimerState, C_Interval, C_Interval);

			//
			// Stop the Timer immediately. The Timer will be
			// started by StartTimer.
			//
			instTimer.Change(-1, -1);
			
			//
			// Store the Timer in the StateObject.
			//
			myTimerState.Timer = instTimer;
			myTimerState.Stopped = true;
		}
		//---------------------------------------------------------------------------
		private void StartTimer(byte aInterval)
		{
			// Due time and period are both aInterval, so the first tick arrives one interval after
			// the press.
			myTimerState.Timer.Change(aInterval, aInterval);
			myTimerState.Stopped = false;
		}

		//---------------------------------------------------------------------------
		private void StopTimer()
		{
			// Stopped is set before the timer is disabled so that a callback already queued on the
			// thread pool sees it and does nothing.
			myTimerState.Stopped = true;
			myTimerState.Timer.Change(-1, -1);
		}
		//---------------------------------------------------------------------------
		private void CheckStatus(Object state)
		{
			// This runs on a thread-pool thread, not the UI thread, and the lock serialises
			// overlapping ticks on the countdown and direction state.
			lock(this)
			{
				if (myTimerState.Stopped == false)
				{
					// Ticks before the countdown reaches zero only decrement it. From then on
					// every tick repeats the step in the chosen direction.
					if (myTimerTact == 0)
					{
						if (myKeyTactPlusMinus)
							myParent.Document.RunTime.TactPlus();
						else
							myParent.Document.RunTime.TactMinus();
					}
					else
						myTimerTact--;
				}
			}
		}
		//---------------------------------------------------------------------------
		public void Speed(float aSpeedPercent, ToolProperty aToolProperty)
		{
			// Rounds to two decimals, then casts to int, so the shown percent is whole: 57.876 →
			// 57.88 → 57.
			float myPercent = (int) Math.Round(aSpeedPercent, 2);

			// Only 0–100 is drawn. Any other value shows '?' and leaves the bar unchanged.
			if ((myPercent >= 0) && (myPercent <= 100))
			{
				progressBarSpeed.Value = (int)Math.Round(myPercent);

				if (aToolProperty != null)
				{
					// Uses the unrounded percent: 57.876 % of a WorkingSpeedXY of 40 gives
					// 23.1504, shown as 23.15 followed by the unit text.
					double mySpeed = (aSpeedPercent * aToolProperty.WorkingSpeedXY) / 100;
					labelSpeed.Text = myPercent.ToString() + "% T" + aToolProperty.T.ToString() + "= " + System.Math.Round(mySpeed, 2).ToString() + " " + myMMSec;
				}
				else
				   labelSpeed.Text = myPercent.ToString() + "%";
			}
			else
				labelSpeed.Text = "?" ;
		}
		//---------------------------------------------------------------------------
		private void buttonTact_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			StopTimer();
		}

		private void buttonTact_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StopTimer();
		}

		/// <summary>
		/// Steps once immediately so a short click still counts, then arms the repeat by setting
		/// the direction, resetting the countdown to C_TimerTact and starting the timer at
		/// C_Interval.
		/// </summary>
		private void buttonTactPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myParent.Document.RunTime.TactPlus();
			myKeyTactPlusMinus = true;
			myTimerTact = C_TimerTact;
			StartTimer(C_Interval);
		}

		/// <summary>
		/// Same sequence as the mouse path, for a key pressed while the button has focus. Each
		/// repeated KeyDown resets the countdown and restarts the timer.
		/// </summary>
		private void buttonTactPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			myParent.Document.RunTime.TactPlus();
			myKeyTactPlusMinus = true;
			myTimerTact = C_TimerTact;
			StartTimer(C_Interval);
		}

		/// <summary>
		/// Mirror of the plus path, with the direction set to false.
		/// </summary>
		private void buttonTactMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			myParent.Document.RunTime.TactMinus();
			myKeyTactPlusMinus = false;
			myTimerTact = C_TimerTact;
			StartTimer(C_Interval);
		}
		
		private void buttonTactMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			myParent.Document.RunTime.TactMinus();
			myKeyTactPlusMinus = false;
			myTimerTact = C_TimerTact;
			StartTimer(C_Interval);
		}

		/// <summary>
		/// KeyPreview is on, so this sees Escape before the focused control and aborts the run from
		/// anywhere in the dialog.
		/// </summary>
		private void DlgSpeed_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				myParent.Document.RunTime.Abort();
			}
		}

		private void comboBoxSpeedInPercent_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Stores the chosen item as an integer. The drop-down list style means Text is always
			// one of the loaded items.
			myParent.Document.Settings.Poti.StartSpeed = int.Parse(comboBoxSpeedInPercent.Text);
		}

		/// <summary>
		/// Keeps the percent controls usable only while the start speed is switched on, and saves
		/// the flag.
		/// </summary>
		private void checkBoxStartSpeed_CheckedChanged(object sender, System.EventArgs e)
		{
			comboBoxSpeedInPercent.Enabled = checkBoxStartSpeed.Checked;
		  labelPercent.Enabled					 = checkBoxStartSpeed.Checked;
			myParent.Document.Settings.Poti.StartSpeedOn = checkBoxStartSpeed.Checked;
		}

		private void buttonSetMin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Makes thirty TactMinus calls in a row with the dialog disabled meanwhile. No timer
			// is started, so this is a one-shot step down.
			this.Enabled = false;

			for (int i=0; i<30; i++)
			{
				myParent.Document.RunTime.TactMinus();
			}
			this.Enabled = true;
		}

		private void buttonSetMin_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Enabled = false;

			for (int i=0; i<30; i++)
			{
				myParent.Document.RunTime.TactMinus();
			}
			this.Enabled = true;
		}

		private void checkBoxShow_CheckedChanged(object sender, EventArgs e)
		{
			myParent.Document.Settings.Poti.ShowIfJobStart = checkBoxShow.Checked;
		}
	}
}
