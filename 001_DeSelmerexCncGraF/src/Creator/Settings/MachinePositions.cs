/*
 * Keeps the machine positions (zero points, park points and tool measuring points) in step with
 * the settings dialog, the document's position list and the machine's current absolute
 * coordinates. Show loads the Location settings into one reused DlgPositions, and on OK writes
 * them back and rebuilds the whole position list from the dialog's three list views. The
 * SetNew*ZeroPoint methods take the current absolute position rounded to C_Dezimals places and
 * pass it to SaveNewZeroPoint. SaveNewZeroPoint may first measure the tool through SetToolLength,
 * which leaves its result in myZHeight, and then overwrites the zero or saves a new entry.
 * Whenever the zero really changes, CoordinateAdmin.UpdateRelative is called.
 */
using System;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.Editor.View;
using De.Selmerex.GlView;
using De.Selmerex.SMC4D;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;

using De.Selmerex.CncGraF.SMC4D.Steps;

namespace De.Selmerex.CncGraF.Creator.Settings
{
    public class MachinePositions
    {
        private CncGraFDoc myDocument;
        private CncGraFApp myParent;

        /// <summary>
        /// Decimal places used when rounding captured coordinates, e.g. an absolute X of 12.34567
        /// is stored as 12.346.
        /// </summary>
        private byte C_Dezimals = 3;

        /// <summary>
        /// Written only by a successful SetToolLength and read right after it in SaveNewZeroPoint;
        /// otherwise it keeps the value from the last measurement.
        /// </summary>
        private double myZHeight;
        /// <summary>
        /// Created once in the constructor and shown again on every Show call, so the SetTab* calls
        /// act on the instance the next Show displays.
        /// </summary>
        private Dialog.Settings.DlgPositions myDlgPositions;

        public MachinePositions(CncGraFApp aParent)
        {
            myParent = aParent;
            myDocument = aParent.Document;
            myDlgPositions = new Dialog.Settings.DlgPositions(aParent);
        }

        public void SetTabZero()
        {
            myDlgPositions.SetZero();
        }

        public void SetTabPark()
        {
            myDlgPositions.SetPark();
        }

        public void SetTabMeasure()
        {
            myDlgPositions.SetMeasure();
        }
        
        /// <summary>
        /// Does nothing when no CncEditor is loaded; aParent must be an IWin32Window, or the cast
        /// below throws InvalidCastException.
        /// </summary>
        public void Show(object aParent)
        {
            if (myDocument.CncEditor != null)
            {

                UpdateToDlgPositions(myDlgPositions);

                // A clone is kept so the zero from before the dialog can be compared by value with
                // the zero in force after it.
                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();

                DialogResult res = myDlgPositions.ShowDialog((IWin32Window)aParent);
                if (res == DialogResult.OK)
                {
                    UpdateFromDlgPositions(myDlgPositions);

                    //packages have to reduced
                    if (!aOldZero.Equals(myDocument.CncEditor.Edit.Positions.GetZero()))
                    {
                        // Only a real change of the zero point makes the stored coordinates get
                        // recalculated.
                        myDocument.CoordinateAdmin.UpdateRelative();
                    }
                }
                // The measurement result is checked even when the dialog was cancelled: an aborted
                // tool measurement starts a reference tour, and a completed one moves to the zero
                // point.
                if (myDlgPositions.MeasureToolAborted)
                {
                    Move.ReferenceTour aReferenceTour = new Move.ReferenceTour(myParent);
                    aReferenceTour.StartAsDialog(myParent, false,false);
                }
                else if (myDlgPositions.MeasuredTool)
                {
                        Move.ZeroMove zero = new Move.ZeroMove(myParent);
                        zero.Move(myParent);
                }
                myDocument.CncEditor.View.Draw(Drawing.ZoomAll);
                myParent.Update3Dlines(GLView.ZommType.All);
                myParent.Update3DViewAndPositions(false);
            }
        }

        /// <summary>
        /// With OverrideZeroPoint the existing zero gets the new X, Y, Z and A, and its material
        /// height and tool length stay as they were; otherwise the position is stored as a new used
        /// entry with placeholder text.
        /// </summary>
        private void SaveWithoutToolLength(Position aPosition)
        {
            if (myDocument.Settings.Options.OverrideZeroPoint)
            {
                myDocument.CncEditor.Edit.Positions.UpdateZero(aPosition.X, aPosition.Y, aPosition.Z, aPosition.A);
                return; //already updated
            }  
            aPosition.Used = true;
            aPosition.Text = "NameXXX";
            myDocument.CncEditor.Edit.Positions.Save(aPosition);
        }
        /// <summary>
        /// Same as SaveWithoutToolLength, but an override also writes the position's MaterialHeight
        /// and ToolLength into the existing zero.
        /// </summary>
        private void SaveWithToolLength(Position aPosition)
        {
            if (myDocument.Settings.Options.OverrideZeroPoint)
            {
                myDocument.CncEditor.Edit.Positions.UpdateZero(aPosition.X, aPosition.Y, aPosition.Z, aPosition.A, aPosition.MaterialHeight, aPosition.ToolLength);
                return; //already updated
            }  
            aPosition.Used = true;
            aPosition.Text = "NameXXX";
            myDocument.CncEditor.Edit.Positions.Save(aPosition);
        }
        /// <summary>
        /// aSetToolLength asks for a tool measurement, and aNewZ chooses whether material height is
        /// computed from the measured Z or copied from the old zero. A declined, cancelled or
        /// impossible measurement falls back to saving without tool data. SetNewZeroPoint and
        /// SetNewZZeroPoint pass true,true; the X, Y and XY variants pass false,false.
        /// </summary>
        private void SaveNewZeroPoint(PointD4D aAbsCoordinates, Position aPosition, Position aOldZero, bool aSetToolLength, bool aNewZ)
        {
            if (aSetToolLength)
            {
                // The measuring dialog gets the unrounded absolute coordinates, while aPosition
                // holds the values rounded to C_Dezimals.
                if (SetToolLength(true, new PointD4D(aAbsCoordinates.X, aAbsCoordinates.Y, aAbsCoordinates.Z, aAbsCoordinates.A)))
                {
                    if (aNewZ)
                    {
                        // Material height comes from the absolute Z at the moment of capture and
                        // the tool height just measured.
                        aPosition.MaterialHeight = myDocument.Settings.HeightSensor.GetMaterialHeight(aAbsCoordinates.Z, myZHeight);
                    }
                    else //all old data
                    {
                        aPosition.MaterialHeight = aOldZero.MaterialHeight;
                    }
                    aPosition.ToolLength = myZHeight;

                    SaveWithToolLength(aPosition);
                }
                else
                {
                    SaveWithoutToolLength(aPosition);
                }
            }
            else
            {
                SaveWithoutToolLength(aPosition);
            }
            //packages have to reduced
            if (!aOldZero.Equals(myDocument.CncEditor.Edit.Positions.GetZero()))
            {
                myDocument.CoordinateAdmin.UpdateRelative();
            }
            myDocument.CncEditor.View.Redraw();
        }

        /// <summary>
        /// aSet true skips the confirmation; returns false only when the user declines. Unlike the
        /// per-axis methods, this one does not need an existing zero, and it also refreshes the
        /// zero point icons.
        /// </summary>
        public bool SetNewZeroPoint(object aParent, bool aSet)
        {            
            if (aSet || myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_109", 109, "", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {

                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();
                PointD4D aAbsCoords = myDocument.CoordinateAdmin.GetAbsolutXYZA();

                // All four axes come from the current machine position, each rounded to C_Dezimals
                // places.
                Position aNewZero = new Position(
                    (int)Position.TypeEnum.ZeroPoint,
                    Math.Round(aAbsCoords.X, C_Dezimals),
                    Math.Round(aAbsCoords.Y, C_Dezimals),
                    Math.Round(aAbsCoords.Z, C_Dezimals),
                    Math.Round(aAbsCoords.A, C_Dezimals));

                SaveNewZeroPoint(aAbsCoords, aNewZero, aOldZero, true , true);

                myParent.InitZeroPointsIkons();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs no confirmation: an existing park point is updated in place; otherwise a new used
        /// park entry is saved.
        /// </summary>
        public void SetNewParkPoint()
        {

            PointD4D absCoords = myDocument.CoordinateAdmin.GetAbsolutXYZA();

            Position aNewPark = new Position((int)Position.TypeEnum.ParkPoint,
                Math.Round(absCoords.X,C_Dezimals),
                Math.Round(absCoords.Y, C_Dezimals),
                Math.Round(absCoords.Z, C_Dezimals),
                Math.Round(absCoords.A, C_Dezimals));

            // Without this check each call would add another park entry instead of moving the one
            // in use.
            if (myDocument.CncEditor.Edit.Positions.IsParkUsed())
            {
                myDocument.CncEditor.Edit.Positions.UpdatePark(aNewPark.X, aNewPark.Y, aNewPark.Z, aNewPark.A);

            }
            else
            {
                aNewPark.Used = true;
                myDocument.CncEditor.Edit.Positions.Save(aNewPark);
            }

            myDocument.CncEditor.View.Redraw();
        }

        /// <summary>
        /// Acts only when a zero exists; because of the short-circuit, the user is not asked at all
        /// when there is none. Only X and Y are replaced on a clone of the current zero, so Z, A,
        /// material height and tool length are kept, and no tool measurement is made.
        /// </summary>
        public bool SetNewXYZeroPoint(object aParent)
        {

            if (myParent.Document.CncEditor.Edit.Positions.IsZeroUsed() && myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_133", 133, "", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                // aOldZero is a separate clone kept for the change check, because aNewZero, which
                // is cloned from the same zero, is edited below.
                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();
                PointD4D aXYZA = myDocument.CoordinateAdmin.GetAbsolutXYZA();

                Position actZero = myParent.Document.CncEditor.Edit.Positions.GetZero();
                Position aNewZero = (Position)actZero.Clone();

                aNewZero.X = Math.Round(aXYZA.X, C_Dezimals);
                aNewZero.Y = Math.Round(aXYZA.Y, C_Dezimals);

                SaveNewZeroPoint(aXYZA, aNewZero, aOldZero, false, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like SetNewXYZeroPoint, but only X is replaced.
        /// </summary>
        public bool SetNewXZeroPoint(object aParent)
        {

            if (myParent.Document.CncEditor.Edit.Positions.IsZeroUsed() && myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_119", 119, "", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();
                PointD4D aXYZA = myDocument.CoordinateAdmin.GetAbsolutXYZA();

                Position actZero = myParent.Document.CncEditor.Edit.Positions.GetZero();
                Position aNewZero = (Position)actZero.Clone();

                aNewZero.X = Math.Round(aXYZA.X, C_Dezimals);

                SaveNewZeroPoint(aXYZA, aNewZero, aOldZero, false, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like SetNewXYZeroPoint, but only Y is replaced.
        /// </summary>
        public bool SetNewYZeroPoint(object aParent)
        {
            if (myParent.Document.CncEditor.Edit.Positions.IsZeroUsed() && myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_120", 120, "", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();
                PointD4D aXYZA = myDocument.CoordinateAdmin.GetAbsolutXYZA();

                Position actZero = myParent.Document.CncEditor.Edit.Positions.GetZero();
                Position aNewZero = (Position)actZero.Clone();

                aNewZero.Y = Math.Round(aXYZA.Y, C_Dezimals);

                SaveNewZeroPoint(aXYZA, aNewZero, aOldZero, false, false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only Z is replaced, and a tool measurement is requested with aNewZ true, so the material
        /// height is recalculated from the new Z.
        /// </summary>
        public bool SetNewZZeroPoint(object aParent)
        {
            if (myParent.Document.CncEditor.Edit.Positions.IsZeroUsed() && myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_121", 121, "", MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Position aOldZero = (Position)myDocument.CncEditor.Edit.Positions.GetZero().Clone();
                PointD4D aXYZA = myDocument.CoordinateAdmin.GetAbsolutXYZA();

                Position actZero = myParent.Document.CncEditor.Edit.Positions.GetZero();
                Position aNewZero = (Position)actZero.Clone();

                aNewZero.Z = Math.Round(aXYZA.Z, C_Dezimals);

                SaveNewZeroPoint(aXYZA, aNewZero, aOldZero, true, true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the height sensor is calibrated, measuring is allowed and the
        /// measuring dialog ends with OK; on success the measured height is stored in myZHeight and
        /// message 104 is shown. Its only caller passes aNew true, so the ZeroZOverride test never
        /// decides the result here.
        /// </summary>
        private bool SetToolLength(bool aNew, PointD4D aZeroPoint)
        {
            if (myDocument.Settings.HeightSensor.Calibrated)
            {
                if (myDocument.Settings.Check.ZeroZOverride || aNew)
                {
                    Dialog.Move.HeightSensorCalibrate.DlgMeasureToolForZeroPoint dlgHeight = new Dialog.Move.HeightSensorCalibrate.DlgMeasureToolForZeroPoint(myParent, aZeroPoint, false);
                    dlgHeight.ShowDialog(myParent);
                    // On cancel, myZHeight keeps its previous value and false makes the caller
                    // save without tool data.
                    if (!dlgHeight.DialogResIsOK)return false;
                    myZHeight = (double)dlgHeight.ZHeight;

                    myParent.ShowOK("cncGraF_104", 104, MessageBoxIcon.Information);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the per-axis zero override flags from the settings onto the zero point dialog;
        /// UpdateFromDlgPositions with the same dialog type reverses this.
        /// </summary>
        public void UpdateToDlgPositions(Dialog.Settings.DlgZeroPoint aDlgZeroPoint)
        {
            aDlgZeroPoint.X = myDocument.Settings.Check.ZeroXOverride;
            aDlgZeroPoint.Y = myDocument.Settings.Check.ZeroYOverride;
            aDlgZeroPoint.Z = myDocument.Settings.Check.ZeroZOverride;
            aDlgZeroPoint.A = myDocument.Settings.Check.ZeroAOverride;
        }

        public void UpdateFromDlgPositions(Dialog.Settings.DlgZeroPoint aDlgZeroPoint)
        {
            myDocument.Settings.Check.ZeroXOverride = aDlgZeroPoint.X;
            myDocument.Settings.Check.ZeroYOverride = aDlgZeroPoint.Y;
            myDocument.Settings.Check.ZeroZOverride = aDlgZeroPoint.Z;
            myDocument.Settings.Check.ZeroAOverride = aDlgZeroPoint.A;
        }

        public void UpdateToDlgPositions(Dialog.Settings.DlgPositions aDlgPositions)
        {
            aDlgPositions.ZeroMove = myDocument.Settings.Location.ZeroMove;
            aDlgPositions.ZeroDialog = myDocument.Settings.Location.ShowZeroDialog;
            aDlgPositions.ZeroAfterReference = myDocument.Settings.Location.ZeroAfterReference;
            aDlgPositions.ZeroMoveInZ = myDocument.Settings.Location.ZeroMoveInZ;

            aDlgPositions.ParkMove = myDocument.Settings.Location.ParkMove;
            aDlgPositions.ParkDialog = myDocument.Settings.Location.ShowParkDialog;
            aDlgPositions.ParkAfterReference = myDocument.Settings.Location.ParkAfterReference;

            aDlgPositions.MeasuringMove = myDocument.Settings.Location.MeasuringMove;
            aDlgPositions.MeasuringDialog = myDocument.Settings.Location.ShowMeasuringDialog;
            aDlgPositions.MeasuringAfterReference = myDocument.Settings.Location.MeasuringAfterReference;

            // Tool length goes to the dialog as text and is read back with Double.Parse, both in
            // the current culture.
            aDlgPositions.ToolLength = myDocument.Settings.Location.ToolLength.ToString();
            aDlgPositions.MoveToAxisLength = myDocument.Settings.Location.MoveToAxisLength;
            aDlgPositions.IgnoreAWhenMeasuringMove = myDocument.Settings.Location.IgnoreAWhenMeasuringMove;

        }

        public void UpdateFromDlgPositions(Dialog.Settings.DlgPositions aDlgPositions)
        {
            myDocument.Settings.Location.ZeroMove = aDlgPositions.ZeroMove;
            myDocument.Settings.Location.ShowZeroDialog = aDlgPositions.ZeroDialog;
            myDocument.Settings.Location.ZeroAfterReference = aDlgPositions.ZeroAfterReference;
            myDocument.Settings.Location.ZeroMoveInZ = aDlgPositions.ZeroMoveInZ;

            myDocument.Settings.Location.ParkMove = aDlgPositions.ParkMove;
            myDocument.Settings.Location.ShowParkDialog = aDlgPositions.ParkDialog;
            myDocument.Settings.Location.ParkAfterReference = aDlgPositions.ParkAfterReference;

            myDocument.Settings.Location.MeasuringMove = aDlgPositions.MeasuringMove;
            myDocument.Settings.Location.ShowMeasuringDialog = aDlgPositions.MeasuringDialog;
            myDocument.Settings.Location.MeasuringAfterReference = aDlgPositions.MeasuringAfterReference;
            
            // Text that does not parse throws FormatException here, after the Location flags above
            // are already written and before the position list is rebuilt.
            myDocument.Settings.Location.ToolLength = Double.Parse(aDlgPositions.ToolLength);
            myDocument.Settings.Location.MoveToAxisLength = aDlgPositions.MoveToAxisLength;
            myDocument.Settings.Location.IgnoreAWhenMeasuringMove = aDlgPositions.IgnoreAWhenMeasuringMove;

            // The list is rebuilt only from the three list views, zero rows first, then park rows,
            // then measuring rows; positions not shown in the views are dropped.
            myDocument.CncEditor.Settings.PositionList.Clear();

            SetZeroPositions(aDlgPositions);
            SetPositions(aDlgPositions.ListViewExPark, (int)Position.TypeEnum.ParkPoint);
            SetPositions(aDlgPositions.ListViewExMeasure, (int)Position.TypeEnum.ToolMeasurePoint);
        }

        /// <summary>
        /// Rows with ImageIndex 0 are used. Columns 1 to 5 hold text, X, Y, Z and A, and columns 6
        /// and 7 hold material height and tool length. A used row goes to the front of the list,
        /// unless the list is empty. E.g. rows A (unused), B (used), C (used) give [A], then [B,
        /// A], then [C, B, A].
        /// </summary>
        private void SetZeroPositions(Dialog.Settings.DlgPositions aDlgPositions)
        {
            int cnt = 0;
            
            Position aNewPos;
            foreach (System.Windows.Forms.ListViewItem aItem in aDlgPositions.ListViewExZero.Items)
            {
                aNewPos = new Position((int)Position.TypeEnum.ZeroPoint);
                if (aItem.ImageIndex == 0)
                {
                    aNewPos.Used = true;
                }
                else
                {
                    aNewPos.Used = false;
                }
                aNewPos.Text = aItem.SubItems[1].Text;
                // These parses are not guarded; bad text throws and leaves the position list
                // partly rebuilt.
                aNewPos.X = Double.Parse(aItem.SubItems[2].Text);
                aNewPos.Y = Double.Parse(aItem.SubItems[3].Text);
                aNewPos.Z = Double.Parse(aItem.SubItems[4].Text);
                aNewPos.A = Double.Parse(aItem.SubItems[5].Text);
                // Material height and tool length are optional: a missing column or unparsable
                // text is swallowed, and the position keeps its defaults for both fields.
                try
                {
                    aNewPos.MaterialHeight = Double.Parse(aItem.SubItems[6].Text);
                    aNewPos.ToolLength = Double.Parse(aItem.SubItems[7].Text);
                }
                catch { }
                if (aNewPos.Used && myDocument.CncEditor.Settings.PositionList.Count > 0)
                {
                    myDocument.CncEditor.Settings.PositionList.Insert(0, aNewPos);
                }
                else
                {
                    myDocument.CncEditor.Settings.PositionList.Add(aNewPos);
                }
                cnt++;
            }
        }

        /// <summary>
        /// Same row mapping as SetZeroPositions, without material height or tool length. Because it
        /// runs after the zero rows, a used park or measuring row is inserted ahead of every zero
        /// already in the list.
        /// </summary>
        private void SetPositions(De.Selmerex.List.ListViewEx aListViewEx, int aType)
        {
                Position aNewPos;
                foreach (System.Windows.Forms.ListViewItem aItem in aListViewEx.Items)
                {
                    aNewPos = new Position((int)aType);
                    if (aItem.ImageIndex == 0)
                    {
                        aNewPos.Used = true;
                    }
                    else
                    {
                        aNewPos.Used = false;
                    }
                    aNewPos.Text = aItem.SubItems[1].Text;
                    aNewPos.X = Double.Parse(aItem.SubItems[2].Text);
                    aNewPos.Y = Double.Parse(aItem.SubItems[3].Text);
                    aNewPos.Z = Double.Parse(aItem.SubItems[4].Text);
                    aNewPos.A = Double.Parse(aItem.SubItems[5].Text);
                    if (aNewPos.Used && myDocument.CncEditor.Settings.PositionList.Count > 0)
                    {
                        myDocument.CncEditor.Settings.PositionList.Insert(0, aNewPos);
                    }
                    else
                    {
                        myDocument.CncEditor.Settings.PositionList.Add(aNewPos);
                    }
                }
        }
    }

}
