using System;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate
{
	/// <summary>
	/// Summary description for DlgMeasureToolForZeroPoint.
	/// </summary>
	public class DlgMeasureToolForZeroPoint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonAbort;
        private System.ComponentModel.Container components;

        #region Membervariablen

		CncGraFApp myParent;
		private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;
		private De.Selmerex.Utility.Formulary.PointD4D myZeroPoint;
		private Boolean myIsStrengthOfMaterials;
		private De.Selmerex.SMC4D.Move.AxisMove myAxisMove;
		private Label labelInfo2;
		private Label labelInfo1;

		/// <summary>
		/// Dein Fräser liegt auf
		/// </summary>
		private bool myMeasureToolZDepth = false;

		/// <summary>
		/// True, wenn Dialog gestartet wurde
		/// </summary>
		private Boolean myStarted = false;

		/// <summary>
		/// True, wenn Dialog erfolgreich
		/// </summary>
		private Boolean myDialogResIsOK = false;

		/// <summary>
		/// Z-Achse
		/// </summary>
		private double myZHeight = 0;
        private Panel panel1;
		#endregion

		public DlgMeasureToolForZeroPoint(CncGraFApp aParent, De.Selmerex.Utility.Formulary.PointD4D aZeroPoint, bool aIsStrengthOfMaterials) 
		{
			myParent = aParent;

			InitializeComponent();

			myZeroPoint = aZeroPoint;
			myIsStrengthOfMaterials = aIsStrengthOfMaterials;

			this.Text = "NC-EAS(Y)";

			InitObjects();
		}


		
		#region Eigenschaften
		protected override void OnActivated(EventArgs e)
		{
			myStarted = false;
			base.OnActivated (e);
		}

		/// <summary>
		/// Infotext
		/// </summary>
		public string Info
		{
			set { labelInfo2.Text = value; }
		}

		#endregion
		#region methods
		/// <summary>
		/// Objekte initialisieren
		/// </summary>
		private void InitObjects()
		{
			// Bewegungsobjekt
			myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(myParent, false, false);
			myLocation.ViewAbortMessage = false;
			myLocation.OnStatusEventHandler += new De.Selmerex.CncGraF.SMC4D.Positions.Location.StatusEventHandler(this.OnLocationEventHandler);
			// Direktfahrobjekt
			myAxisMove = new De.Selmerex.SMC4D.Move.AxisMove(myParent.Document.Connector);
			myAxisMove.OnSMCStatusEventHandler += new De.Selmerex.SMC4D.Move.AxisMove.SMCStatusEventHandler(this.OnSMCStatusEventHandler);
		}


		/// <summary>
		/// Prozess abbrechen
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// abrechen
			if (e.KeyCode == Keys.Escape)
				if (myAxisMove.Status == (Int32)Status.CNCStatus.StatusStarted
					|| myLocation.Status == (Int32)Status.CNCStatus.StatusStarted)
				{
					myLocation.Abort();
					myAxisMove.Abort();
					myParent.Document.Settings.Reference.ReferenceExecuted = false;
					myParent.ShowOK("cncGraF_107", 107, System.Windows.Forms.MessageBoxIcon.Hand);
					myParent.Document.ExtStartSignal.Start();

					Close();
				}
			base.OnKeyDown (e);
		}
		#endregion
        #region Disposed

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
		#endregion
        #region Vom Windows Form-Designer generierter Code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMeasureToolForZeroPoint));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.labelInfo2 = new System.Windows.Forms.Label();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAbort
            // 
            this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            // 
            // labelInfo2
            // 
            resources.ApplyResources(this.labelInfo2, "labelInfo2");
            this.labelInfo2.Name = "labelInfo2";
            // 
            // labelInfo1
            // 
            resources.ApplyResources(this.labelInfo1, "labelInfo1");
            this.labelInfo1.Name = "labelInfo1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // DlgMeasureToolForZeroPoint
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelInfo1);
            this.Controls.Add(this.labelInfo2);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgMeasureToolForZeroPoint";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
        #endregion

		/// <summary>
		/// Vermessen starten
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			myStarted = true;
			buttonOK.Enabled = false;

			myLocation.MoveMeasureForSetNewZeroPoint(true);
		}

		/// <summary>
		/// True, wenn Dialog gestartet ist
		/// </summary>
		public Boolean Started
		{
			get { return myStarted; }
		}

		/// <summary>
		/// Abbruch
		/// </summary>
		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
			if (! buttonOK.Enabled)
			{
				myLocation.Abort();
				myAxisMove.Abort();
				myParent.Document.Settings.Reference.ReferenceExecuted = false;
				myParent.ShowOK("cncGraF_107", 107, System.Windows.Forms.MessageBoxIcon.Hand);
				myParent.Document.ExtStartSignal.Start();
			}

			Close();
		}

		#region Events

		/// <summary>
		/// Ereignis: Status der Positionierung
		/// </summary>
		private void OnLocationEventHandler( object source, De.Selmerex.CncGraF.Events.StatusEventArgs e )
		{
			// Z-Ende nach Verfahrung ausgelöst
			if(e.Status == (Int32)Status.CNCStatus.StatusOk)
			{
				if (myMeasureToolZDepth)
				{
					myDialogResIsOK = true;
					Close();
					return;
				}

				// Messen des Zeros
				myAxisMove.ResetCoordinate();
				if (myParent.Document.Settings.Measure.FreePuffPermanently)
					myAxisMove.ResetSwitches = false;
				myAxisMove.RunMeasureToolZDepth();
			}
		}


		/// <summary>
		/// Ereignis: SMC-Ereignis
		/// </summary>
		private void OnSMCStatusEventHandler(object source, De.Selmerex.SMC4D.Basics.SMCStatusEventArgs e)
		{
			if (e.Status == (Int32)Status.CNCStatus.StatusOk)
			{
				myParent.Document.CoordinateAdmin.AddCoordinateZ(-myAxisMove.GlobPosition.Z);
				myZHeight =	myParent.Document.CoordinateAdmin.GetAbsolutZ();

				// Kontaktmessung ist abgeschlossen
				myMeasureToolZDepth = true;
				myLocation.MotorPower = true;

				if (myIsStrengthOfMaterials)
					myZeroPoint.Z = (float)myParent.Document.Settings.HeightSensor.GetZZero(myZeroPoint.Z, myZHeight);
				
				// Fräser hochfahren
				myLocation.MoveUpAfterToolLength(false);
			}
		}
		#endregion

		/// <summary>
		/// True, wenn Dialog erfolgreich ist
		/// </summary>
		public Boolean DialogResIsOK
		{
			get { return myDialogResIsOK; }
		}

		/// <summary>
		/// Z-Höhe tasten
		/// </summary>
		public double ZHeight
		{
			get { return myZHeight; }
		}
	}
}
