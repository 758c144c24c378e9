/*
 * Hosts a camera calibration control and moves the machine so that a detected marker comes under
 * the camera. The constructor loads the control's settings from video.xml in the config directory
 * and subscribes to its CameraUpdate event. On an update, the handler detaches itself and takes
 * the first marker with a non-zero millimetre offset. For that marker it builds a two-step move,
 * sets Z first and then shifts X and Y, and hands the move to a Location. Detection stays detached
 * until the Location raises a status event, or resumes at once if no marker qualifies. Closing the
 * form releases the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Mill;

using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Events;
using DevExpress.XtraEditors;

namespace De.Selmerex.CncGraF.Dialog.Video
{
	public class XtraFormVideoCalibration : DevExpress.XtraEditors.XtraForm
	{
		private CncGraFApp myParent;
		/// <summary>
		/// Created with the parent app and true; it runs the step lists, and its status events
		/// switch marker handling back on.
		/// </summary>
		private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;
        private CalibrationCtrl.CalibrationCtrl calibrationCtrl;
		private System.ComponentModel.IContainer components;	// Systemvariable, die zum Verwalten von Komponenten verwendet wird.

		public XtraFormVideoCalibration(CncGraFApp aParent)
		{
			InitializeComponent();
			myParent = aParent;


            myLocation = new De.Selmerex.CncGraF.SMC4D.Positions.Location(myParent, true);
			myLocation.OnStatusEventHandler +=new De.Selmerex.CncGraF.SMC4D.Positions.Location.StatusEventHandler(myLocation_OnStatusEventHandler);

            calibrationCtrl.loadConfig(new C_cncGraF().ConfigDirectory + @"\" + "video.xml");
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);
		}

        /// <summary>
        /// Subscribes the camera handler again after a move, so markers are searched for again once
        /// the Location reports status.
        /// </summary>
        void myLocation_OnStatusEventHandler(object source, StatusEventArgs e)
        {
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);
            return;
        }

        void calibrationCtrl_CameraUpdate(object sender, System.EventArgs e)
        {
            // Detaching first means camera frames that arrive while a move is being planned or run
            // start no second move.
            calibrationCtrl.CameraUpdate -= new System.EventHandler(calibrationCtrl_CameraUpdate);

            if (calibrationCtrl.CurrentMarkers != null)
            {
                PointF point;
                foreach (CalibrationCtrl.Marker pos in calibrationCtrl.CurrentMarkers)
                {
                    point = calibrationCtrl.GetCenterMm(pos);
                    // A result of exactly (0,0) is skipped, so a centred marker starts no move;
                    // for example, (1.5, 0) adds 1.5 mm to X.
                    if (point.X != 0 || point.Y != 0)
                    {
                        // The first step keeps the current X, Y and A and sets only Z, to the
                        // configured height, at the Z axis's maximum speed.
                        StepList stepList = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);
                        Step step = new Step();
                        step.X = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
                        step.Y = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);
                        step.A = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC);
                        step.Z = calibrationCtrl.config.PositionZ;
                        step.Speed = myParent.Document.Settings.SMC.AxisZ.MaximumSpeed;
                        stepList.Add(step);

                        // Adds the marker offset to X and Y at the XY maximum speed; for example,
                        // a current X of 100 with an offset of 2.5 gives 102.5.
                        step.X += point.X;
                        step.Y += point.Y;
                        step.Speed = myParent.Document.Settings.SMC.MaximumSpeedXY;
                        stepList.Add(step);

                        // Returns without subscribing again, so only the status handler switches
                        // detection back on after a move starts.
                        myLocation.Move(stepList);
                        myParent.Document.RunTime.Set(myLocation);
                        return;
                    }
                }
            }

            // Reached when there are no markers or none is off-centre, so listening resumes for
            // the next frame.
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);
        }

		protected override void OnClosing(CancelEventArgs e)
        {
            calibrationCtrl.Release();

            base.OnClosing(e);
        }


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormVideoCalibration));
            CalibrationCtrl.CalibrationSettings calibrationSettings1 = new CalibrationCtrl.CalibrationSettings();
            this.calibrationCtrl = new CalibrationCtrl.CalibrationCtrl();
            this.SuspendLayout();
            // 
            // calibrationCtrl
            // 
            resources.ApplyResources(this.calibrationCtrl, "calibrationCtrl");
            this.calibrationCtrl.GetMarkerEnable = true;
            this.calibrationCtrl.MarkerRecognitionType = CalibrationCtrl.CalibrationCtrl.MarkerType.CycleCode;
            this.calibrationCtrl.Name = "calibrationCtrl";
            calibrationSettings1.CalibrationRasterDistance = 0;
            calibrationSettings1.DrawObjects = CalibrationCtrl.DrawObject.CalibrationNet | CalibrationCtrl.DrawObject.DetectedLineParts | CalibrationCtrl.DrawObject.MarkerFrame | CalibrationCtrl.DrawObject.CentersOfGravity | CalibrationCtrl.DrawObject.CircleCenters;
            calibrationSettings1.LineTreshold = 60;
            calibrationSettings1.MaxLineGap = 30;
            calibrationSettings1.MinLineLen = 50;
            calibrationSettings1.mmPerPixel = 0;
            calibrationSettings1.ShowCameraImage = true;
            this.calibrationCtrl.Settings = calibrationSettings1;
            // 
            // XtraFormVideoCalibration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.calibrationCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XtraFormVideoCalibration";
            this.ShowIcon = false;
            this.ResumeLayout(false);

		}
		#endregion

	}
}
