/*
 * Drives a reference run of the X, Y, Z and A axes from a modal dialog built around an embedded
 * ReferenceControl. A run starts from OK or, when ShowRefDialog gets aStart true, as soon as the
 * form is created. With speed reference, a Location first moves near the reference point, and its
 * Finalised event then starts the actual reference. The timer polls until the reference has
 * stopped, resets the coordinates, then chains optional tangential alignment and a move off the
 * switch through the Location, whose last Finalised event closes the form. A second timer enables
 * the speed checkbox only while it may be used.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.CncGraF.Events;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Zusammenfassung für DlgReferenceXYZA.
	/// </summary>
	public class DlgReferenceXYZA : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by ShowRefDialog; when true, OnCreateControl starts the run without waiting for OK.
		/// </summary>
		private bool myStart;
		private Location myLocation;
		private bool mySpeedMove;
		private CncGraFApp myParent;
		private De.Selmerex.SMC4D.Move.Reference myReference;
		private De.Selmerex.SMC4D.Dialogs.ReferenceControl myReferenceXYZA;
		/// <summary>
		/// Stays false until the actual reference run starts. While it is false, a Finalised event
		/// from myLocation means the approach move is done and the reference starts next; after
		/// that, Finalised closes the form.
		/// </summary>
		private bool myRefStarted;
		/// <summary>
		/// Limits tangential alignment to once per ShowRefDialog, which resets it.
		/// </summary>
		private bool myTanAdjusted;
    /// <summary>
    /// Passed to MoveToAdjacencyOfReferencePoint; callers change it through
    /// ResetSwitchForSpeedReference.
    /// </summary>
    private bool myResetSwitchForSpeedReference = true;
		private System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Timer timerReferenceAllChecker;
		private System.Windows.Forms.CheckBox checkBoxSpeedReference;
		private System.Windows.Forms.CheckBox checkBoxMoveFromSwitchAfterReference;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// True while tangential alignment runs, so its Finalised event restarts the timer instead
		/// of closing the form.
		/// </summary>
		private bool myTanAdjustedStarted;
		private Object LockThis = new Object();

		/// <summary>
		/// Konstruktor für DlgReferenceXYZA
		/// </summary>
		public DlgReferenceXYZA(De.Selmerex.SMC4D.Move.Reference aReference,CncGraFApp aParent)
		{
			InitializeComponent();
			myReference = aReference;
			myParent = aParent;
			myReferenceXYZA = new De.Selmerex.SMC4D.Dialogs.ReferenceControl(myReference,myParent.Document.Settings.SMC);
			myReferenceXYZA.Dock = DockStyle.Top;
			// When zero, park or measuring after reference is set in the location settings, the
			// move-from-switch option is locked.
			if(myParent.Document.Settings.Location.ZeroAfterReference ||myParent.Document.Settings.Location.ParkAfterReference || myParent.Document.Settings.Location.MeasuringAfterReference)
			{
				checkBoxMoveFromSwitchAfterReference.Enabled = false;
			}
			// Not started here; its status events go to myLocation_OnStatusEventHandler.
			myLocation = new Location(myParent,false,false);
			myLocation.OnStatusEventHandler += new Location.StatusEventHandler(myLocation_OnStatusEventHandler);			
			Controls.Add(myReferenceXYZA);
		}	

		#region Property-Zugriffe
		/// <summary>
		/// Zugriff auf CheckBoxX
		/// </summary>
		public string CheckBoxX
		{
			set
			{
				myReferenceXYZA.CheckBoxX = value;
			}
		}

		/// <summary>
		/// Zugriff auf CheckBoxY
		/// </summary>
		public string CheckBoxY
		{
			set
			{
				myReferenceXYZA.CheckBoxY = value;
			}
		}

		/// <summary>
		/// Zugriff auf CheckBoxA
		/// </summary>
		public string CheckBoxA
		{
			set
			{
				myReferenceXYZA.CheckBoxA = value;
			}
		}
    /// <summary>
    /// für Geschwindigkeitsreferenzieren damit ReferenceSwitchOnOff von aussen gesteuert wird
    /// </summary>
    public bool ResetSwitchForSpeedReference
    {
      set
      {
        myResetSwitchForSpeedReference = value;
      }
    }

    public bool MoveFromReferenceSwitch
    {
      get
      {
        return checkBoxMoveFromSwitchAfterReference.Checked;
      }
      set
      {
        checkBoxMoveFromSwitchAfterReference.Checked = value;
      }
    }

		public bool ReferenceX
		{
			get
			{
				return myReferenceXYZA.ReferenceX;
			}
			set
			{
				myReferenceXYZA.ReferenceX = value;
			}
		}

		public bool ReferenceY
		{
			get
			{
				return myReferenceXYZA.ReferenceY;
			}
			set
			{
				myReferenceXYZA.ReferenceY = value;
			}
		}

		public bool ReferenceZ
		{
			get
			{
				return myReferenceXYZA.ReferenceZ;
			}
			set
			{
				myReferenceXYZA.ReferenceZ = value;
			}
		}

		public bool ReferenceA
		{
			get
			{
				return myReferenceXYZA.ReferenceA;
			}
			set
			{
				myReferenceXYZA.ReferenceA = value;
			}
		}

		public bool SpeedReference
		{
			get
			{
				return mySpeedMove;
			}
			set
			{
				mySpeedMove = value;
			}
		}

		#endregion

		#region Dialog
		public DialogResult ShowRefDialog(IWin32Window owner, bool aStart, bool aSpeedMove)
		{
			myStart = aStart;
			mySpeedMove = aSpeedMove;
			myTanAdjusted = false;
			// Without a previously executed reference, speed reference is not allowed: it is
			// forced off and its checkbox disabled.
			if(!myParent.Document.Settings.Reference.ReferenceExecuted)
			{
				mySpeedMove = false;
				checkBoxSpeedReference.Checked = false;
				checkBoxSpeedReference.Enabled = false;
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Unlike the other overload, this one keeps mySpeedMove at its current value, as set
		/// through SpeedReference or the checkbox.
		/// </summary>
		public DialogResult ShowRefDialog(IWin32Window owner, bool aStart)
		{
			myStart = aStart;
			myTanAdjusted = false;
			if(!myParent.Document.Settings.Reference.ReferenceExecuted)
			{
				mySpeedMove = false;
				checkBoxSpeedReference.Checked = false;
				checkBoxSpeedReference.Enabled = false;
			}
			return base.ShowDialog(owner);
		}

		protected override void OnCreateControl()
		{
			// Repeats the guard, so a form shown with a plain ShowDialog also gets it.
			if(!myParent.Document.Settings.Reference.ReferenceExecuted)
			{
				mySpeedMove = false;
				checkBoxSpeedReference.Checked = false;
				checkBoxSpeedReference.Enabled = false;
			}

			if(myStart)
			{
				buttonOK.Enabled = false;
				checkBoxSpeedReference.Enabled = false;
				checkBoxMoveFromSwitchAfterReference.Enabled = false;
				timerReferenceAllChecker.Stop();
				// Same branch as buttonOK_Click, but it reuses the Location from the constructor
				// instead of creating a new one.
				if(mySpeedMove && myReferenceXYZA.ReferenceAllAxes())
				{					
					checkBoxSpeedReference.Checked = mySpeedMove;
					myReferenceXYZA.SetDialogToStart();
					myLocation.MoveToAdjacencyOfReferencePoint(myResetSwitchForSpeedReference);
				}
				else
				{
					myRefStarted = true;
					myReferenceXYZA.StartReference();
					timer.Start();
				}
			}
			base.OnCreateControl ();
		}
		
		private void myLocation_OnStatusEventHandler(object source, StatusEventArgs e)
		{
			// Only Finalised is handled. A full path with speed reference and alignment runs like
			// this: the approach finishes and, with myRefStarted false, the reference starts. The
			// timer sees the reference end and starts alignment. Alignment's Finalised re-enables
			// the timer, and the next tick moves off the switch or closes. That move's Finalised
			// reaches the last branch and closes the form.
			if(e.Status == (short)De.Selmerex.CncGraF.Events.Status.Finalised)
			{
				if(myTanAdjustedStarted)
				{
					// timer_Tick stopped the timer before alignment; enabling it again lets the
					// next tick handle the step after alignment.
					timer.Enabled = true;
					return;
				}
				if(!myRefStarted)
				{
					myRefStarted = true;
					myReferenceXYZA.StartReference();
					timer.Start();
					// The checker is stopped so it no longer changes the speed checkbox during the
					// run.
					timerReferenceAllChecker.Stop();      
				}
				else
				{
          Console.WriteLine("Schliesse Referenz");
					Close();
				}
			}
		}
		#endregion

    #region Event
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Escape)
      {
        // Escape aborts only a running reference; the key still goes on to the base handler.
        if(myReference.Status == (int)De.Selmerex.CncGraF.Events.Status.Running)
        {
          myReferenceXYZA.Abort();
        }
      }
      base.OnKeyDown (e);
    }
		#endregion

		#region Property
		public int Status
		{
			get
			{
				return myReferenceXYZA.Status;
			}
		}

		public bool RefStarted
		{
			get
			{
				return myRefStarted;
			}
		}
		#endregion
	
		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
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
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgReferenceXYZA));
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.timerReferenceAllChecker = new System.Windows.Forms.Timer(this.components);
			this.checkBoxSpeedReference = new System.Windows.Forms.CheckBox();
			this.checkBoxMoveFromSwitchAfterReference = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// buttonAbort
			// 
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// timer
			// 
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// timerReferenceAllChecker
			// 
			this.timerReferenceAllChecker.Enabled = true;
			this.timerReferenceAllChecker.Tick += new System.EventHandler(this.timerReferenceAllChecker_Tick);
			// 
			// checkBoxSpeedReference
			// 
			resources.ApplyResources(this.checkBoxSpeedReference, "checkBoxSpeedReference");
			this.checkBoxSpeedReference.Name = "checkBoxSpeedReference";
			this.checkBoxSpeedReference.UseVisualStyleBackColor = true;
			this.checkBoxSpeedReference.CheckedChanged += new System.EventHandler(this.checkBoxSpeedReference_CheckedChanged);
			// 
			// checkBoxMoveFromSwitchAfterReference
			// 
			resources.ApplyResources(this.checkBoxMoveFromSwitchAfterReference, "checkBoxMoveFromSwitchAfterReference");
			this.checkBoxMoveFromSwitchAfterReference.Name = "checkBoxMoveFromSwitchAfterReference";
			this.checkBoxMoveFromSwitchAfterReference.UseVisualStyleBackColor = true;
			this.checkBoxMoveFromSwitchAfterReference.CheckedChanged += new System.EventHandler(this.checkBoxMoveFromSwitchAfterReference_CheckedChanged);
			// 
			// DlgReferenceXYZA
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonAbort;
			this.Controls.Add(this.checkBoxMoveFromSwitchAfterReference);
			this.Controls.Add(this.checkBoxSpeedReference);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonAbort);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgReferenceXYZA";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Event
		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
			if(myReferenceXYZA.Status == (int)De.Selmerex.CncGraF.Events.Status.Running)
			{
				myReferenceXYZA.Abort();
				// An aborted reference clears ReferenceExecuted, which keeps speed reference
				// unavailable until a full reference is done again.
				myParent.Document.Settings.Reference.ReferenceExecuted = false;
			}
			if(myLocation != null)
			{
				if(myLocation.Status == (int)De.Selmerex.CncGraF.Events.Status.Running)
				{
					// After a running Location move is aborted, the external start signal is
					// started again.
					myLocation.Abort();
					myParent.Document.ExtStartSignal.Start();
				}
			}
			Close();
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{					
			buttonOK.Enabled = false;
			checkBoxSpeedReference.Enabled = false;
			checkBoxMoveFromSwitchAfterReference.Enabled = false;
			timerReferenceAllChecker.Stop();
			// Speed reference needs every axis selected; otherwise the dialog runs a normal
			// reference.
			if(mySpeedMove && myReferenceXYZA.ReferenceAllAxes())
			{				
				checkBoxSpeedReference.Checked = mySpeedMove;
				myReferenceXYZA.SetDialogToStart();
				// A fresh Location replaces the current one, and its events go to the same
				// handler.
				myLocation = new Location(myParent,false,false);
				myLocation.OnStatusEventHandler += new Location.StatusEventHandler(myLocation_OnStatusEventHandler);
				myLocation.MoveToAdjacencyOfReferencePoint(myResetSwitchForSpeedReference);
				
			}
			else
			{
				myRefStarted = true;
				myReferenceXYZA.StartReference();
				timer.Start();
			}
		}
		#endregion

		private void ResetCoordinate()
		{
			if(myReference.Status == (int)De.Selmerex.CncGraF.Events.Status.Finalised)
			{
				myParent.Document.Settings.Reference.ReferenceExecuted = true;
				// Only the axes selected for reference get their coordinates reset from the global
				// position.
				myParent.Document.CoordinateAdmin.ResetCoordinate(myReference.GlobPosition,ReferenceX,ReferenceY,ReferenceZ,true,ReferenceA,true);
				myParent.Document.CoordinateAdmin.UpdateCoordinates();
			}
		}

		private void checkBoxSpeedReference_CheckedChanged(object sender, System.EventArgs e)
		{
			mySpeedMove = checkBoxSpeedReference.Checked;
			if(mySpeedMove)
			{
				if(!myParent.Document.Settings.Reference.ReferenceExecuted)
				{
					// Setting Checked to false raises CheckedChanged again; that nested call only
					// sets mySpeedMove to false.
					mySpeedMove = checkBoxSpeedReference.Checked = false;
					checkBoxSpeedReference.Enabled = false;
				}
			}
		}

		private void checkBoxMoveFromSwitchAfterReference_CheckedChanged(object sender, System.EventArgs e)
		{
			// Written straight into the settings, so the choice outlives the dialog and is read
			// again in timer_Tick.
			myParent.Document.Settings.MoveFromReferenceSwitch.On = checkBoxMoveFromSwitchAfterReference.Checked;
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			// The lock serializes the tick with other code that locks LockThis; in this class only
			// this method takes it.
			lock(LockThis)
			{
				// Acts only while the timer is on, the reference control is not running and
				// myLocation reports Finalised. Stopping the timer first keeps later ticks out
				// until it is enabled again.
				if(timer.Enabled && myReferenceXYZA.Status != (int)De.Selmerex.CncGraF.Events.Status.Running && myLocation.Status == (int)De.Selmerex.CncGraF.Events.Status.Finalised)
				{
					timer.Stop();
					timerReferenceAllChecker.Stop();
					ResetCoordinate();
					myTanAdjustedStarted = false;
					// Alignment runs when tangential is on, has not yet run in this showing, and
					// AlignAfterReference is above zero. The re-enabled timer then comes back here
					// with myTanAdjusted true and takes the else branch.
					if(myParent.Document.Settings.SMC.Tangential.On && !myTanAdjusted && myParent.Document.Settings.SMC.Tangential.AlignAfterReference > 0)
					{
						myTanAdjusted = true;
						myTanAdjustedStarted = true;
						myLocation.AdjustTangential();
						// The started Location is handed to the document's RunTime.
						myParent.Document.RunTime.Set(myLocation);
					}
					else
					{

						if(myParent.Document.Settings.MoveFromReferenceSwitch.On && myParent.Document.Settings.MoveFromReferenceSwitch.IsDistance())
						{
							myLocation.MoveFromSwitchAfterReference();
							myParent.Document.RunTime.Set(myLocation);
						}
						else
						{
							Close();
						}

					}
				}
			}
		}

		private void timerReferenceAllChecker_Tick(object sender, System.EventArgs e)
		{
			// Speed reference is offered only when all axes are selected and a reference has been
			// executed. While a reference is running the checkbox stays disabled; in the other
			// case it is also unchecked.
			if(timerReferenceAllChecker.Enabled && myReferenceXYZA != null && myReferenceXYZA.ReferenceAllAxes() && myParent.Document.Settings.Reference.ReferenceExecuted)
			{         
        if ( myReference.Status != ( int ) De.Selmerex.CncGraF.Events.Status.Running )
        {
          checkBoxSpeedReference.Enabled = true;
        }
        else
        {
          checkBoxSpeedReference.Enabled = false;
        }
			}
			else
			{
				checkBoxSpeedReference.Checked = false;
				checkBoxSpeedReference.Enabled = false;
			}
		}


	}
}
