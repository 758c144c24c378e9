/*
 * A dialog that shows the camera image and moves the machine so that a detected circular marker
 * lies under the camera, records two marker positions, then rotates and shifts the drawing to
 * match them. The CameraUpdate handler unhooks itself, builds a two-step move (camera Z height,
 * then XY plus the marker's centre offset) into the shared myStep and starts it through
 * myLocation. When myLocation reports a status, the handler reads myStep as the marker position
 * for radio index 1 or 2 and hooks CameraUpdate again. myToMarker makes the status handler ignore
 * the status of a manual move once, and the radio selection decides which buttons and marker
 * detection are active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using DevExpress.XtraEditors.Controls;
using De.Selmerex.CncGraF.Events;
using De.Selmerex.SMC4D.Mill;
using De.Selmerex.CncGraF.SMC4D.Positions;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.CncGraF.Dialog.Video
{
    public partial class XtraFormVideoMarker : XtraForm
    {

        /// <summary>
        /// Machine position in mm of the first marker, copied from myStep when status 1001 arrives
        /// while radio index 1 is selected; later the rotation reference.
        /// </summary>
        private PointD myFirstMarker = new PointD();
        /// <summary>
        /// Absolute machine coordinates read from CoordinateAdmin at the moment the first marker is
        /// recorded.
        /// </summary>
        private PointD myMachPosFirstMarker = new PointD();
        private PointD mySecondMarker = new PointD();
        private CncGraFApp myParent;
        /// <summary>
        /// Set before a manual move (Z up, move to second point) so that the next status event is
        /// skipped and not taken as a marker position.
        /// </summary>
        private bool myToMarker = false;
        private De.Selmerex.CncGraF.SMC4D.Positions.Location myLocation;

        /// <summary>
        /// Target of the last camera-driven move; it ends holding the current XY plus the marker
        /// centre, and the status handler reads it as the marker position.
        /// </summary>
        private Step myStep = new Step();


        public XtraFormVideoMarker(CncGraFApp aParent, string aKey, string aSMC)
        {
            InitializeComponent();

            myParent = aParent;

            myLocation = new Location(myParent, true, true);
            myLocation.ViewPercent = false;
            myLocation.OnStatusEventHandler += new Location.StatusEventHandler(myLocation_OnStatusEventHandler);

            // Camera settings come from video.xml in the configuration directory;
            // config.PositionZ, Radius and OffsetX/Y used below are read from the control after
            // this load.
            calibrationCtrl.loadConfig(new De.Selmerex.CncGraF.ApplicationConfiguration.C_cncGraF().ConfigDirectory + "\\video.xml");
            calibrationCtrl.onlyVideo();
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);

            InitDlg(aKey, aSMC);
            // Calling the handler directly applies the enabling rules for index 0 even if setting
            // SelectedIndex raises no change event.
            radioGroupDrawingPosition.SelectedIndex = 0;
            radioGroupDrawingPosition_SelectedIndexChanged(null, null);

        }


        private void InitDlg(string aKey, string aSMC)
        {
            labelControlT.Enabled = false;
            spinEditT.Enabled = false;
            simpleButtonMoveToSecondPoint.Enabled = false;
            simpleButtonRotateDrawing.Enabled = false;

            // T is seeded from the video settings and written back in SaveSettings when the dialog
            // closes.
            spinEditT.EditValue = myParent.Document.Settings.Video.Txx;
            textEditSerial.Text = aKey;
            // Without an SMC text the field and its label are hidden.
            if (aSMC.Length > 0)
            {
                textEditSMC.Text = aSMC;
            }
            else
            {
                textEditSMC.Visible = false;
                this.labelControlSMCTest.Visible = false;
            }

        }

        #region Location
        private void myLocation_OnStatusEventHandler(object source, De.Selmerex.CncGraF.Events.StatusEventArgs e)
        {
           

            // A manual move has just finished: the flag is cleared and the event is dropped, so
            // the camera position is not recorded as a marker.
            if (myToMarker)
            {
                myToMarker = false;
                return;
            }

            // Both records need status 1001 and take the position that the camera-driven move
            // placed in myStep.
            if (radioGroupDrawingPosition.SelectedIndex == 1 && e.Status == 1001)
            {
                myFirstMarker.X = myStep.X;
                myFirstMarker.Y = myStep.Y;
                labelControlMarker1Position.Text = "Position x=" + Math.Round(myFirstMarker.X, 3) + " y=" + Math.Round(myFirstMarker.Y, 3);

                myMachPosFirstMarker.X = myParent.Document.CoordinateAdmin.GetAbsolutX();
                myMachPosFirstMarker.Y = myParent.Document.CoordinateAdmin.GetAbsolutY();


            }

            if (radioGroupDrawingPosition.SelectedIndex == 2 && e.Status == 1001)
            {
                mySecondMarker.X = myStep.X;
                mySecondMarker.Y = myStep.Y;
                labelControlMarker2Position.Text = "Position x=" + Math.Round(mySecondMarker.X, 3) + " y=" + Math.Round(mySecondMarker.Y, 3);
            }


            // Re-hooks the tracking handler that calibrationCtrl_CameraUpdate removed before
            // starting its move, so the next frame can centre the marker again.
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);
        }


        #endregion


        #region Z-positionieren
        private void simpleButtonZUp_Click(object sender, EventArgs e)
        {
            // No move is queued while the run time reports a running job.
            if(myParent.Document.RunTime.IsRun())
            {
                return;
            }
            StepList steps = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition,myParent.Document.Settings.SMC);

            Step step = new Step();
            step.X = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
            step.Y = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);
            step.A = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC);
            // Only Z changes: X, Y and A keep the current position and Z goes to the camera height
            // at the Z axis maximum speed.
            step.Z = calibrationCtrl.config.PositionZ;
            step.Speed = myParent.Document.Settings.SMC.AxisZ.MaximumSpeed;

            steps.Add(step);
            myToMarker = true;
            myLocation.Move(steps);
            
        }
        #endregion



        #region Frmausgabe
        private void calibrationCtrl_CameraUpdate(object sender, System.EventArgs e)
        {
            if(myParent.Document.RunTime.IsRun())
            {
                return;
            }

            // Unhooked before any move so further frames cannot start a second move while this one
            // runs; the status handler hooks it again.
            calibrationCtrl.CameraUpdate -= new System.EventHandler(calibrationCtrl_CameraUpdate);

            if (calibrationCtrl.CurrentMarkers != null)
            {
            
                foreach (CalibrationCtrl.Marker marker in calibrationCtrl.CurrentMarkers)
                {
                    System.Drawing.PointF center = calibrationCtrl.GetCenterMm(marker);

                    // A centre of exactly (0,0) is taken as no usable marker; only the first
                    // marker with a nonzero centre is used. Example: position X=100 and centre
                    // X=2.5 make the second step X=102.5.
                    if ((center.X != 0f) || (center.Y != 0f))
                    {
                        StepList steps = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition,myParent.Document.Settings.SMC);

                        myStep.X = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
                        myStep.Y = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);
                        myStep.A = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC);
                        myStep.Z = calibrationCtrl.config.PositionZ;
                        myStep.Speed = myParent.Document.Settings.SMC.AxisZ.MaximumSpeed;

                        // The first step lifts Z to camera height at the current XY; the second
                        // step shifts XY by the centre at the XY maximum speed.
                        steps.Add(myStep);

                        myStep.X += center.X;
                        myStep.Y += center.Y;
                        myStep.Speed = myParent.Document.Settings.SMC.MaximumSpeedXY;

                        steps.Add(myStep);
                        myLocation.Move(steps);
                        return;
                    }
                }
            }

            // No move was started, so no status event follows; tracking is hooked again here.
            calibrationCtrl.CameraUpdate += new System.EventHandler(calibrationCtrl_CameraUpdate);
        }
        #endregion

        protected override void OnActivated(EventArgs e)
        {
            // Without a saved document path, items 2 and 3 (second marker and rotation) cannot be
            // chosen; the handler call below then refreshes the button states.
            if (myParent.Document.FullPath == "")
            {
                radioGroupDrawingPosition.Properties.Items[2].Enabled = false;
                radioGroupDrawingPosition.Properties.Items[3].Enabled = false;
            }
            else
            {
                radioGroupDrawingPosition.Properties.Items[2].Enabled = true;
                radioGroupDrawingPosition.Properties.Items[3].Enabled = true;
            }


            radioGroupDrawingPosition_SelectedIndexChanged(null, null);
        
            base.OnActivated(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {

            // T is saved before the camera control is released.
            SaveSettings();
            calibrationCtrl.Release();
            
            base.OnClosing(e);
        }

        private void SaveSettings()
        {
            // The spin value is unboxed as decimal and truncated to int.
            myParent.Document.Settings.Video.Txx = ((int)(decimal)spinEditT.EditValue);
        }

        #region Ausrichten
        private void simpleButtonMoveToSecondPoint_Click(object sender, EventArgs e)
        {
            if(myParent.Document.RunTime.IsRun())
            {
                return;
            }


            


            CalibrationCtrl.MarkerPositions positions = new CalibrationCtrl.MarkerPositions();
            // The marker offset comes from the drawing vectors and T; a T outside 0 to 255 makes
            // the decimal-to-byte cast throw OverflowException.
            PointD Offset = positions.GetMarkerOffsetForDrawingPostion(myParent.Document.CncEditor.GetVectors(), (byte)(decimal)spinEditT.EditValue);

            StepList steps = new StepList(myParent.Document.CoordinateAdmin.AbsolutGlobPosition, myParent.Document.Settings.SMC);
            Step step = new Step();
            
            step.X = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
            step.Y = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);
            step.A = myParent.Document.CoordinateAdmin.AbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC);
            step.Z = calibrationCtrl.config.PositionZ;
            step.Speed = myParent.Document.Settings.SMC.AxisZ.MaximumSpeed;

            steps.Add(step);

            // The offset is in drawing file units and is converted to mm with the unit and the
            // selected XY factor before adding it to the current position.
            step.X += myParent.Document.CncEditor.Calculation.GetNumberFromFileToMM(myParent.Document.CncEditor.Settings.Unit,myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY().X, Offset.X);
            step.Y += myParent.Document.CncEditor.Calculation.GetNumberFromFileToMM(myParent.Document.CncEditor.Settings.Unit, myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY().Y, Offset.Y);
            step.Speed = myParent.Document.Settings.SMC.MaximumSpeedXY;

            steps.Add(step);
            // The flag keeps the end of this move from being recorded as a marker position.
            myToMarker = true;
            myLocation.Move(steps);
        }
        #endregion

        #region radio
        private void radioGroupDrawingPosition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (radioGroupDrawingPosition.SelectedIndex == 0)
            {
                this.simpleButtonZUp.Enabled = true;
            }
            else
            {
                this.simpleButtonZUp.Enabled = false;
            }
            // Marker detection runs whenever Z-up is disabled, so only index 0 turns it off.
            calibrationCtrl.GetMarkerEnable = !this.simpleButtonZUp.Enabled;

            if (radioGroupDrawingPosition.SelectedIndex == 2)
            {
                labelControlT.Enabled = true;
                spinEditT.Enabled = true;
                simpleButtonMoveToSecondPoint.Enabled = true; 
            }
            else
            {
                labelControlT.Enabled = false;
                spinEditT.Enabled = false;
                simpleButtonMoveToSecondPoint.Enabled = false;
            }

            if (radioGroupDrawingPosition.SelectedIndex == 3)
            {
                simpleButtonRotateDrawing.Enabled = true;
            }
            else
            {
                simpleButtonRotateDrawing.Enabled = false;
            }

            if(radioGroupDrawingPosition.SelectedIndex == 4)
            {
                calibrationCtrl.GetMarkerEnable = false;
            }
        }
        #endregion

        #region Zeichung ausrichten
        private void simpleButtonRotateDrawing_Click(object sender, EventArgs e)
        {
            PointD MoveRelative;
            // The undo snapshot is taken before both the rotation and the move below.
            myParent.Document.CncEditor.Edit.Undo.Save();

            double angle = MathEx.AngleBetweenPoints(myFirstMarker, mySecondMarker);

            // Angles above 180 degrees rotate by the complement with the flag false; others rotate
            // by the angle with the flag true. Example: 350 gives a rotation of 10 with false, 5
            // gives 5 with true.
            if ((360 - angle) < 180)
                myParent.Document.CncEditor.Edit.Rotate.RotateAll((float)(360 - angle), false);
            else
                myParent.Document.CncEditor.Edit.Rotate.RotateAll((float)angle, true);


            // Bounds are refreshed so the marker lookup below works on the rotated drawing.
            myParent.Document.CncEditor.GetVectors().UpdateMinMax();

            CalibrationCtrl.MarkerPositions calcPoint = new CalibrationCtrl.MarkerPositions();
            PointD firstMarkerOffset = calcPoint.GetFirstMarkerMinXYPostion(myParent.Document.CncEditor.GetVectors(), (int)(decimal)spinEditT.EditValue);
            firstMarkerOffset = myParent.Document.CncEditor.Calculation.GetPointFFromFileToMM(myParent.Document.CncEditor.Settings.Unit,myParent.Document.CncEditor.Settings.Factor.GetSelectedFactorXY(), firstMarkerOffset.X, firstMarkerOffset.Y);

            // The marker position in mm is widened by the camera config's radius and XY offset
            // before comparing with the first recorded marker.
            firstMarkerOffset.X += calibrationCtrl.config.Radius;
            firstMarkerOffset.Y += calibrationCtrl.config.Radius;

            firstMarkerOffset.X += calibrationCtrl.config.OffsetX;
            firstMarkerOffset.Y += calibrationCtrl.config.OffsetY;

            // The gap between the recorded first marker and the drawing's marker position,
            // converted back to file units, becomes the relative shift applied to the whole
            // drawing.
            MoveRelative = myParent.Document.CncEditor.Calculation.GetPointFromMMToFile(myParent.Document.CncEditor.Settings.Unit,myFirstMarker.X - firstMarkerOffset.X, myFirstMarker.Y - firstMarkerOffset.Y);


            myParent.Document.CncEditor.Edit.Move.MoveAllRelative(MoveRelative.X, MoveRelative.Y, false);
            myParent.Document.CncEditor.View.Redraw();
            
        }
        #endregion
    }
}
