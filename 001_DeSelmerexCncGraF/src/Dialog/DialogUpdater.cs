/*
 * Copies values between the document's shared settings object and the fields of individual
 * dialogs. Each UpdateTo method fills a dialog from the settings before it is shown, and the
 * matching UpdateFrom method writes the dialog's values back, parsing text fields into numbers.
 * Both directions of a pair use the same settings instance taken from the document in the
 * constructor, so whatever one dialog stores is what every later UpdateTo call reads. Radio
 * choices pass through small integer codes: AfterEnd 0 to 5, AfterPause 0 to 2, and Group 0 to 3
 * for vectors, drills, all and selected. Two private helpers choose which group buttons are
 * checked or enabled from the editor's current vectors and drills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog {
    /// <summary>
    /// Keeps no state besides the document and its settings, so one instance can serve any number
    /// of dialogs in any order.
    /// </summary>
    public class DialogUpdater {
        private Document.CncGraFDoc myDocument;
        private De.Selmerex.CncGraF.Settings.GeneralSettings mySettings;

        public DialogUpdater(Document.CncGraFDoc aDocument) {
            myDocument = aDocument;
            // The settings reference is captured once here, so if the document's Settings property
            // later returned a different object, the methods below would still read and write this
            // one.
            mySettings = myDocument.Settings;
        }

        /// <summary>
        /// Positions are turned into text with the current culture's number format, and
        /// UpdateFromDlgInsertFile parses them back with float.Parse in the same culture.
        /// </summary>
        public void UpdateToDlgInsertFile(File.DlgInsertFile aDlgInsertFile) {
            aDlgInsertFile.X = mySettings.Insert.Position.X.ToString();
            aDlgInsertFile.Y = mySettings.Insert.Position.Y.ToString();
            // Only one of the two options is set true; the other keeps whatever value the dialog
            // already holds.
            if (mySettings.Insert.OriginalPosition) {
                aDlgInsertFile.OriginalPosition = true;
            } else {
                aDlgInsertFile.Position = true;
            }
        }
        public void UpdateFromDlgInsertFile(File.DlgInsertFile aDlgInsertFile) {
            // float.Parse throws FormatException on empty or non-numeric text before anything is
            // assigned, so a bad X or Y leaves both Position and OriginalPosition unchanged.
            mySettings.Insert.Position = new System.Drawing.PointF(float.Parse(aDlgInsertFile.X), float.Parse(aDlgInsertFile.Y));
            // Position is stored even when OriginalPosition is true, so the typed coordinates are
            // still there the next time the dialog opens.
            mySettings.Insert.OriginalPosition = aDlgInsertFile.OriginalPosition;
        }
        public void UpdateToDlgOffset(Settings.DlgOffset aDlgOffset) {
            // Offset
            aDlgOffset.X = mySettings.Editor.MaterialOffset.X.ToString();
            aDlgOffset.Y = mySettings.Editor.MaterialOffset.Y.ToString();
        }
        public void UpdateFromDlgOffset(Settings.DlgOffset aDlgOffset) {
            // X is assigned before Y is parsed, so an invalid Y throws after X has already
            // changed.
            mySettings.Editor.MaterialOffset.X = float.Parse(aDlgOffset.X);
            mySettings.Editor.MaterialOffset.Y = float.Parse(aDlgOffset.Y);
        }
        /// <summary>
        /// Writes the G-code job dialog back into settings. The end-of-job and pause choices are
        /// kept as groups of flags, so each group is cleared first and then only the flag matching
        /// the selected index is set.
        /// </summary>
        public void UpdateFromDlgJob(Move.DlgJobGCodes aDlgJobGCodes) {
            mySettings.Job.MeasureTools = aDlgJobGCodes.WerkzeugMessen;
            mySettings.Measure.AfterMeasureMoveToZeroPoint = aDlgJobGCodes.AfterMeasureMoveToZeroPoint;
            mySettings.Job.ChangeTools = aDlgJobGCodes.WerkzeugWechseln;
            mySettings.HeightCorrection = aDlgJobGCodes.ScanCorrection;
            // Clearing every end flag before the switch keeps at most one of them true; without
            // it, an action chosen earlier would stay set next to the new one.
            mySettings.Job.AfterEndHill = false;
            mySettings.Job.AfterEndZero = false;
            mySettings.Job.AfterEndPark = false;
            mySettings.Job.AfterEndReference = false;
            mySettings.Job.AfterEndReferenceSpeed = false;
            // AutoToolChange can be null, so its put-off flag is only reset when it exists.
            if (mySettings.AutoToolChange != null) {
                mySettings.AutoToolChange.SetAfterEndPutOff(false);
            }
            // Index table: 0 hill, 1 zero, 2 park, 3 reference, 4 reference with speed, 5 tool
            // put-off. Any other index, or 5 when AutoToolChange is null, leaves every end flag
            // false.
            switch (aDlgJobGCodes.AfterEnd) {
                case 0:
                    mySettings.Job.AfterEndHill = true;
                    break;
                case 1:
                    mySettings.Job.AfterEndZero = true;
                    break;
                case 2:
                    mySettings.Job.AfterEndPark = true;
                    break;
                case 3:
                    mySettings.Job.AfterEndReference = true;
                    break;
                case 4:
                    mySettings.Job.AfterEndReferenceSpeed = true;
                    break;
                case 5:
                    if (mySettings.AutoToolChange != null) {
                        mySettings.AutoToolChange.SetAfterEndPutOff(true);
                    }
                    break;
            }

            // Pause flags are reset the same way; AfterPause 0 sets hill, 1 zero, 2 park, and any
            // other index leaves all three false.
            mySettings.Job.AfterPauseHill = false;
            mySettings.Job.AfterPausePark = false;
            mySettings.Job.AfterPauseZero = false;
            switch (aDlgJobGCodes.AfterPause) {
                case 0:
                    mySettings.Job.AfterPauseHill = true;
                    break;
                case 1:
                    mySettings.Job.AfterPauseZero = true;
                    break;
                case 2:
                    mySettings.Job.AfterPausePark = true;
                    break;
            }
            mySettings.Job.ForBeginMoveToZero = aDlgJobGCodes.ForBeginMoveToZero;
            // The int casts truncate toward zero, so a fractional value such as 2.7 is stored as
            // 2.
            mySettings.SMC.HeightSensor.Hill = (int)aDlgJobGCodes.Hill;
            mySettings.SMC.HeightSensor.HillOn = aDlgJobGCodes.HillOn;
            mySettings.Macro.ON = aDlgJobGCodes.MacroOn;
            mySettings.Job.GCodeRepetition = (int)aDlgJobGCodes.GCodeRepetition;
        }

        /// <summary>
        /// Turns the flags back into indices. The checks run in ascending index order and each one
        /// overwrites the last, so when several flags are true the highest index wins; with none
        /// set, AfterEnd stays 0, the hill option.
        /// </summary>
        public void UpdateToDlgJob(Move.DlgJobGCodes aDlgJobGCodes) {
            aDlgJobGCodes.WerkzeugWechseln = mySettings.Job.ChangeTools;
            aDlgJobGCodes.WerkzeugMessen = mySettings.Job.MeasureTools;
            aDlgJobGCodes.AfterMeasureMoveToZeroPoint = mySettings.Measure.AfterMeasureMoveToZeroPoint;
            aDlgJobGCodes.ScanCorrection = mySettings.HeightCorrection;
            aDlgJobGCodes.AfterEnd = 0;
            if (mySettings.Job.AfterEndZero) {
                aDlgJobGCodes.AfterEnd = 1;
            }
            if (mySettings.Job.AfterEndPark) {
                aDlgJobGCodes.AfterEnd = 2;
            }
            if (mySettings.Job.AfterEndReference) {
                aDlgJobGCodes.AfterEnd = 3;
            }
            if (mySettings.Job.AfterEndReferenceSpeed) {
                aDlgJobGCodes.AfterEnd = 4;
            }
            // The put-off state is asked for with the editor's current AutoTool and is checked
            // last, so a true result shows index 5 whatever the other end flags say.
            if (mySettings.AutoToolChange != null &&
                mySettings.AutoToolChange.GetAfterEndPutOff(mySettings.Editor.AutoTool)) {
                aDlgJobGCodes.AfterEnd = 5;
            }
            // Same last-wins order for the pause index: park beats zero, and with neither set the
            // dialog shows 0, the hill option.
            aDlgJobGCodes.AfterPause = 0;
            if (mySettings.Job.AfterPauseZero) {
                aDlgJobGCodes.AfterPause = 1;
            }
            if (mySettings.Job.AfterPausePark) {
                aDlgJobGCodes.AfterPause = 2;
            }
            aDlgJobGCodes.ForBeginMoveToZero = mySettings.Job.ForBeginMoveToZero;
            aDlgJobGCodes.Hill = mySettings.SMC.HeightSensor.Hill;
            aDlgJobGCodes.HillOn = mySettings.SMC.HeightSensor.HillOn;
            aDlgJobGCodes.MacroOn = mySettings.Macro.ON;
            aDlgJobGCodes.GCodeRepetition = mySettings.Job.GCodeRepetition;
        }
        /// <summary>
        /// Overload for the file job dialog. It uses the same end and pause tables as the G-code
        /// overload and adds hill distance, object sequencing, group type and repetition. It writes
        /// neither Measure.AfterMeasureMoveToZeroPoint nor GCodeRepetition nor HillOn.
        /// </summary>
        public void UpdateFromDlgJob(Move.DlgJob aDlgJob) {
            mySettings.Job.MeasureTools = aDlgJob.WerkzeugMessen;
            mySettings.Job.ChangeTools = aDlgJob.WerkzeugWechseln;
            mySettings.SMC.HeightSensor.Hill = (int)aDlgJob.Hill;
            // This parse runs after MeasureTools, ChangeTools and Hill are assigned, so an
            // unparsable distance throws with those three already changed and all later settings
            // untouched.
            mySettings.SMC.HeightSensor.HillDistanceLength = double.Parse(aDlgJob.HillDistanceLength);
            mySettings.HeightCorrection = aDlgJob.ScanCorrection;
            mySettings.Job.ObjectSequencing = aDlgJob.ObjectSequencing;
            mySettings.Job.AfterEndHill = false;
            mySettings.Job.AfterEndZero = false;
            mySettings.Job.AfterEndPark = false;
            mySettings.Job.AfterEndReference = false;
            mySettings.Job.AfterEndReferenceSpeed = false;
            if (mySettings.AutoToolChange != null) {
                mySettings.AutoToolChange.SetAfterEndPutOff(false);
            }
            // Same index table as the G-code overload: 0 hill, 1 zero, 2 park, 3 reference, 4
            // reference speed, 5 tool put-off.
            switch (aDlgJob.AfterEnd) {
                case 0:
                    mySettings.Job.AfterEndHill = true;
                    break;
                case 1:
                    mySettings.Job.AfterEndZero = true;
                    break;
                case 2:
                    mySettings.Job.AfterEndPark = true;
                    break;
                case 3:
                    mySettings.Job.AfterEndReference = true;
                    break;
                case 4:
                    mySettings.Job.AfterEndReferenceSpeed = true;
                    break;
                case 5:
                    if (mySettings.AutoToolChange != null) {
                        mySettings.AutoToolChange.SetAfterEndPutOff(true);
                    }
                    break;
            }

            mySettings.Job.AfterPauseHill = false;
            mySettings.Job.AfterPausePark = false;
            mySettings.Job.AfterPauseZero = false;
            switch (aDlgJob.AfterPause) {
                case 0:
                    mySettings.Job.AfterPauseHill = true;
                    break;
                case 1:
                    mySettings.Job.AfterPauseZero = true;
                    break;
                case 2:
                    mySettings.Job.AfterPausePark = true;
                    break;
            }
            mySettings.Job.ForBeginMoveToZero = aDlgJob.ForBeginMoveToZero;
            mySettings.Macro.ON = aDlgJob.MacroOn;
            // UpdateToDlgJob for this dialog does not write SelectedGroup, so the dialog keeps its
            // own value when it opens.
            mySettings.Job.Group.Type = aDlgJob.SelectedGroup;
            mySettings.Job.Repetition = aDlgJob.RepetitionFile;
            // The counter goes to the dialog as decimal and is truncated back to int here, so only
            // whole counts survive a round trip.
            mySettings.Job.RepetitionCounter = (int)aDlgJob.RepetitionCounterFile;
            mySettings.Job.CorrectionOfImmersion = aDlgJob.CorrectionOfImmersionFile;
        }

        /// <summary>
        /// Fills the file job dialog. The conversions mirror UpdateFromDlgJob(DlgJob):
        /// HillDistanceLength goes out as text and the repetition counter as decimal.
        /// </summary>
        public void UpdateToDlgJob(Move.DlgJob aDlgJob) {
            aDlgJob.WerkzeugWechseln = mySettings.Job.ChangeTools;
            aDlgJob.WerkzeugMessen = mySettings.Job.MeasureTools;
            aDlgJob.Hill = mySettings.SMC.HeightSensor.Hill;
            aDlgJob.HillDistanceLength = mySettings.SMC.HeightSensor.HillDistanceLength.ToString();
            aDlgJob.ScanCorrection = mySettings.HeightCorrection;
            aDlgJob.ObjectSequencing = mySettings.Job.ObjectSequencing;
            // Same last-wins order as the G-code overload. For example, with AfterEndPark and
            // AfterEndReference both true, the dialog shows 3.
            aDlgJob.AfterEnd = 0;
            if (mySettings.Job.AfterEndZero) {
                aDlgJob.AfterEnd = 1;
            }
            if (mySettings.Job.AfterEndPark) {
                aDlgJob.AfterEnd = 2;
            }
            if (mySettings.Job.AfterEndReference) {
                aDlgJob.AfterEnd = 3;
            }
            if (mySettings.Job.AfterEndReferenceSpeed) {
                aDlgJob.AfterEnd = 4;
            }
            if (mySettings.AutoToolChange != null &&
                mySettings.AutoToolChange.GetAfterEndPutOff(mySettings.Editor.AutoTool)) {
                aDlgJob.AfterEnd = 5;
            }
            aDlgJob.AfterPause = 0;
            if (mySettings.Job.AfterPauseZero) {
                aDlgJob.AfterPause = 1;
            }
            if (mySettings.Job.AfterPausePark) {
                aDlgJob.AfterPause = 2;
            }
            aDlgJob.ForBeginMoveToZero = mySettings.Job.ForBeginMoveToZero;
            aDlgJob.MacroOn = mySettings.Macro.ON;
            aDlgJob.RepetitionFile = mySettings.Job.Repetition;
            aDlgJob.RepetitionCounterFile = (decimal)mySettings.Job.RepetitionCounter;
            aDlgJob.CorrectionOfImmersionFile = mySettings.Job.CorrectionOfImmersion;
        }
        /// <summary>
        /// Borders, areas and lift are written as text, and the division counts are assigned
        /// directly.
        /// </summary>
        public void UpdateToDlgScan(Move.DlgScan aDlgScan) {
            aDlgScan.BorderX = mySettings.Editor.ScanSettings.BorderX.ToString();
            aDlgScan.BorderY = mySettings.Editor.ScanSettings.BorderY.ToString();
            aDlgScan.DivX = mySettings.Editor.ScanSettings.DivX;
            aDlgScan.DivY = mySettings.Editor.ScanSettings.DivY;
            aDlgScan.AreaX = mySettings.Editor.ScanSettings.AreaX.ToString();
            aDlgScan.AreaY = mySettings.Editor.ScanSettings.AreaY.ToString();
            aDlgScan.ScanLift = mySettings.ScanLift.ToString();
            aDlgScan.ScanShow = mySettings.Editor.ScanSettings.ScanShow;
        }
        public void UpdateFromDlgScan(Move.DlgScan aDlgScan) {
            // Each field is parsed and stored in turn, so a FormatException on a later field
            // leaves the earlier ones already changed.
            mySettings.Editor.ScanSettings.BorderX = float.Parse(aDlgScan.BorderX);
            mySettings.Editor.ScanSettings.BorderY = float.Parse(aDlgScan.BorderY);
            // The division counts are truncated to int, and nothing here enforces a lower bound,
            // so 0 is stored as it is.
            mySettings.Editor.ScanSettings.DivX = (int)aDlgScan.DivX;
            mySettings.Editor.ScanSettings.DivY = (int)aDlgScan.DivY;
            mySettings.Editor.ScanSettings.AreaX = float.Parse(aDlgScan.AreaX);
            mySettings.Editor.ScanSettings.AreaY = float.Parse(aDlgScan.AreaY);
            // ScanLift lives on the general settings rather than on ScanSettings, but it is edited
            // in this dialog.
            mySettings.ScanLift = float.Parse(aDlgScan.ScanLift);
            mySettings.Editor.ScanSettings.ScanShow = aDlgScan.ScanShow;
        }
        /// <summary>
        /// The stretch and centre dialogs share Drawing.X, Drawing.Y, Area and Material, so a value
        /// confirmed in one appears in the other the next time it opens.
        /// </summary>
        public void UpdateToDlgStretch(Edit.DlgStretch aDlgStretch) {
            aDlgStretch.X = mySettings.Drawing.X.ToString();
            aDlgStretch.Y = mySettings.Drawing.Y.ToString();
            aDlgStretch.Area = mySettings.Drawing.Area;
            aDlgStretch.Material = mySettings.Drawing.Material;
        }
        public void UpdateFromDlgStretch(Edit.DlgStretch aDlgStretch) {
            mySettings.Drawing.X = float.Parse(aDlgStretch.X);
            mySettings.Drawing.Y = float.Parse(aDlgStretch.Y);
            mySettings.Drawing.Area = aDlgStretch.Area;
            mySettings.Drawing.Material = aDlgStretch.Material;
        }
        public void UpdateToDlgCentre(Edit.DlgCentre aDlgCentre) {
            // The group buttons are set before the values. This helper also counts the vectors'
            // and drills' Bytes as content, whereas SetGroupRadioButton looks only at list counts.
            SetCentreGroupRadioButton(aDlgCentre.All, aDlgCentre.Vektors, aDlgCentre.Drills);
            aDlgCentre.Centre = mySettings.Drawing.Centre;
            aDlgCentre.Border = mySettings.Drawing.Border;
            aDlgCentre.X = mySettings.Drawing.X.ToString();
            aDlgCentre.Y = mySettings.Drawing.Y.ToString();
            aDlgCentre.Area = mySettings.Drawing.Area;
            aDlgCentre.Material = mySettings.Drawing.Material;
        }

        /// <summary>
        /// Sets the Checked and Enabled state of the three group buttons for the centre dialog. A
        /// kind counts as present when its list has items or its Bytes is not null. Steps here only
        /// check a button or clear and disable an absent one. When the buttons share a WinForms
        /// container, checking one unchecks the others, so the last button set true wins. Example:
        /// Group 0, three vectors, two drills. Vectors are checked, drills are checked in the else
        /// branch, the All step is skipped, and the final step checks All.
        /// </summary>
        private void SetCentreGroupRadioButton(
                RadioButton aAll, RadioButton aVectors, RadioButton aDrills) {
            // Vectors step: entered when group 0 is stored or there are no vectors at all. With no
            // vectors, the button is cleared and disabled.
            if (mySettings.Group == 0 ||
                myDocument.CncEditor.GetVectors().List.Count == 0 && myDocument.CncEditor.GetVectors().Bytes == null) {
                if (myDocument.CncEditor.GetVectors().List.Count > 0 || myDocument.CncEditor.GetVectors().Bytes != null) {
                    aVectors.Checked = true;
                } else {
                    aVectors.Checked = false;
                    aVectors.Enabled = false;
                }
            } else {
                if (myDocument.CncEditor.GetVectors().List.Count > 0 || myDocument.CncEditor.GetVectors().Bytes != null) {
                    aVectors.Checked = true;
                }
            }
            // Drills step: entered when group 1 is stored, the drill list is empty, or drill Bytes
            // is not null. Inside, the button is checked if drills are present and otherwise
            // cleared and disabled.
            if (mySettings.Group == 1 ||
                myDocument.CncEditor.GetDrills().List.Count == 0 || myDocument.CncEditor.GetDrills().Bytes != null) {
                if (myDocument.CncEditor.GetDrills().List.Count > 0 || myDocument.CncEditor.GetDrills().Bytes != null) {
                    aDrills.Checked = true;
                } else {
                    aDrills.Checked = false;
                    aDrills.Enabled = false;
                }
            } else {
                // && binds tighter than ||, so this reads as List.Count > 0 || (Bytes != null &&
                // !aVectors.Checked). A non-empty drill list therefore checks the button even when
                // vectors are checked.
                if (myDocument.CncEditor.GetDrills().List.Count > 0 || myDocument.CncEditor.GetDrills().Bytes != null && !aVectors.Checked) {
                    aDrills.Checked = true;
                }
            }
            // All step: runs when group 2 is stored or either other button was disabled. All stays
            // usable only when both list counts are non-zero or both Bytes are set.
            if (mySettings.Group == 2 || !aVectors.Enabled || !aDrills.Enabled) {
                if (myDocument.CncEditor.GetVectors().List.Count > 0 && myDocument.CncEditor.GetDrills().List.Count > 0 || myDocument.CncEditor.GetVectors().Bytes != null && myDocument.CncEditor.GetDrills().Bytes != null) {
                    aAll.Checked = true;
                } else {
                    aAll.Checked = false;
                    aAll.Enabled = false;
                }
            }
            // Checks All whenever both kinds are present, whatever group is stored, so in that
            // case All is the last button set true.
            if (myDocument.CncEditor.GetVectors().List.Count > 0 || myDocument.CncEditor.GetVectors().Bytes != null) {
                if (myDocument.CncEditor.GetDrills().List.Count > 0 || myDocument.CncEditor.GetDrills().Bytes != null) {
                    aAll.Checked = true;
                }
            }
        }
        /// <summary>
        /// The first checked button in the order vectors, drills, all decides Group; if none is
        /// checked, Group keeps its previous value.
        /// </summary>
        public void UpdateFromDlgCentre(Edit.DlgCentre aDlgCentre) {
            if (aDlgCentre.Vektors.Checked) {
                mySettings.Group = 0;
            } else if (aDlgCentre.Drills.Checked) {
                mySettings.Group = 1;
            } else if (aDlgCentre.All.Checked) {
                mySettings.Group = 2;
            }
            mySettings.Drawing.Centre = aDlgCentre.Centre;
            mySettings.Drawing.Border = aDlgCentre.Border;
            // Group is already stored when these parses run, so invalid X or Y text throws after
            // the group change.
            mySettings.Drawing.X = float.Parse(aDlgCentre.X);
            mySettings.Drawing.Y = float.Parse(aDlgCentre.Y);
            mySettings.Drawing.Area = aDlgCentre.Area;
            mySettings.Drawing.Material = aDlgCentre.Material;
        }
        /// <summary>
        /// The two direction flags are copied independently, so nothing here makes exactly one of
        /// them true.
        /// </summary>
        public void UpdateToDlgRotate(Edit.DlgRotate aDlgRotate) {
            aDlgRotate.Winkel = mySettings.Drawing.DrehWinkel.ToString();
            aDlgRotate.UhrZeigerSinn = mySettings.Drawing.UhrZeigerSinn;
            aDlgRotate.GegenUhrZeigerSinn = mySettings.Drawing.GegenUhrZeigerSinn;
            SetGroupRadioButton(aDlgRotate.All, aDlgRotate.Vektors, aDlgRotate.Drills);
        }
        public void UpdateFromDlgRotate(Edit.DlgRotate aDlgRotate) {
            mySettings.Drawing.DrehWinkel = float.Parse(aDlgRotate.Winkel);
            mySettings.Drawing.UhrZeigerSinn = aDlgRotate.UhrZeigerSinn;
            mySettings.Drawing.GegenUhrZeigerSinn = aDlgRotate.GegenUhrZeigerSinn;
            if (aDlgRotate.Vektors.Checked) {
                mySettings.Group = 0;
            } else if (aDlgRotate.Drills.Checked) {
                mySettings.Group = 1;
            } else if (aDlgRotate.All.Checked) {
                mySettings.Group = 2;
            }
        }
        /// <summary>
        /// Adds a fourth option, Selected, that is available only while the editor's selection
        /// rectangle preparer is enabled.
        /// </summary>
        public void UpdateToDlgMirror(Edit.DlgMirror aDlgMirror) {
            aDlgMirror.XAchse = mySettings.Drawing.XAchseSpiegeln;
            aDlgMirror.YAchse = mySettings.Drawing.YAchseSpiegeln;
            aDlgMirror.Material = mySettings.Drawing.MaterialMirror;
            SetGroupRadioButton(aDlgMirror.All, aDlgMirror.Vektors, aDlgMirror.Drills);
            // With a selection active, opening the dialog already stores Group 3, before the user
            // confirms. Selected is checked after SetGroupRadioButton, so it is the last button
            // set.
            if (myDocument.CncEditor.Edit.SelectorRectPreparer.Enabled) {
                aDlgMirror.Selected.Checked = true;
                mySettings.Group = 3;
            } else {
                aDlgMirror.Selected.Checked = false;
                // Without a selection, Selected is cleared and disabled, so it cannot lead
                // UpdateFromDlgMirror to Group 3.
                aDlgMirror.Selected.Enabled = false;
            }
        }
        public void UpdateFromDlgMirror(Edit.DlgMirror aDlgMirror) {
            mySettings.Drawing.XAchseSpiegeln = aDlgMirror.XAchse;
            mySettings.Drawing.YAchseSpiegeln = aDlgMirror.YAchse;
            mySettings.Drawing.MaterialMirror = aDlgMirror.Material;
            // Selected is tested last, so Group 3 is stored only when none of the other three is
            // checked. If no button is checked, Group keeps its value, which may be the 3 stored
            // when the dialog opened.
            if (aDlgMirror.Vektors.Checked) {
                mySettings.Group = 0;
            } else if (aDlgMirror.Drills.Checked) {
                mySettings.Group = 1;
            } else if (aDlgMirror.All.Checked) {
                mySettings.Group = 2;
            } else if (aDlgMirror.Selected.Checked) {
                mySettings.Group = 3;
            } 
        }
        public void UpdateToDlgKeypad(Settings.DlgKeypad aDlgKeypad) {
            aDlgKeypad.ON = mySettings.Keypad.ON;
        }
        public void UpdateFromDlgKeypad(Settings.DlgKeypad aDlgKeypad) {
            mySettings.Keypad.ON = aDlgKeypad.ON;
        }
        /// <summary>
        /// X and Y are read through GetSelectedFactorXY and Z through GetSelectedFactor, while
        /// UpdateFromDlgDin66025Skal writes Factor.X, Y and Z directly.
        /// </summary>
        public void UpdateToDlgDin66025Skal(Settings.DlgDin66025Scal aDlgDin66025Scal) {
            aDlgDin66025Scal.FactorX = mySettings.Editor.Factor.GetSelectedFactorXY().X.ToString();
            aDlgDin66025Scal.FactorY = mySettings.Editor.Factor.GetSelectedFactorXY().Y.ToString();
            aDlgDin66025Scal.FactorZ = mySettings.Editor.Factor.GetSelectedFactor().Z.ToString();
            aDlgDin66025Scal.FactorXYZ = mySettings.Editor.Factor.XYZ.ToString();
            aDlgDin66025Scal.FaktorType = mySettings.Editor.Factor.Type;
        }
        public void UpdateFromDlgDin66025Skal(Settings.DlgDin66025Scal aDlgDin66025Scal) {
            // Confirming this dialog always resets Unit to 1.0 before storing the factors, so a
            // unit chosen in the unit dialog is replaced.
            mySettings.Editor.Unit = 1.0;
            mySettings.Editor.Factor.X = double.Parse(aDlgDin66025Scal.FactorX);
            mySettings.Editor.Factor.Y = double.Parse(aDlgDin66025Scal.FactorY);
            mySettings.Editor.Factor.Z = double.Parse(aDlgDin66025Scal.FactorZ);
            mySettings.Editor.Factor.XYZ = double.Parse(aDlgDin66025Scal.FactorXYZ);
            mySettings.Editor.Factor.Type = aDlgDin66025Scal.FaktorType;
            // CheckFactor runs only after every parse succeeds. If one parse throws, the earlier
            // factors are stored but the zero check is skipped.
            CheckFactor();
        }
        /// <summary>
        /// Replaces any factor exactly equal to zero with 1; for example, X 0 and Y 2.5 become X 1
        /// and Y 2.5. Negative and non-zero fractional values pass unchanged, and Factor.A is not
        /// checked.
        /// </summary>
        private void CheckFactor() {
            if (mySettings.Editor.Factor.X == 0) {
                mySettings.Editor.Factor.X = 1;
            }
            if (mySettings.Editor.Factor.Y == 0) {
                mySettings.Editor.Factor.Y = 1;
            }
            if (mySettings.Editor.Factor.Z == 0) {
                mySettings.Editor.Factor.Z = 1;
            }
            if (mySettings.Editor.Factor.XYZ == 0) {
                mySettings.Editor.Factor.XYZ = 1;
            }
        }
        /// <summary>
        /// Shows the raw stored factors including A, whereas the scaling dialog reads X, Y and Z
        /// through the selected-factor getters.
        /// </summary>
        public void UpdateToDlgUnit(Settings.DlgUnit aDialogUnit) {
            aDialogUnit.Unit = mySettings.Editor.Unit;
            aDialogUnit.FactorX = mySettings.Editor.Factor.X.ToString();
            aDialogUnit.FactorY = mySettings.Editor.Factor.Y.ToString();
            aDialogUnit.FactorZ = mySettings.Editor.Factor.Z.ToString();
            aDialogUnit.FactorA = mySettings.Editor.Factor.A.ToString();
            aDialogUnit.FactorXYZ = mySettings.Editor.Factor.XYZ.ToString();
            aDialogUnit.FaktorType = mySettings.Editor.Factor.Type;
        }
        /// <summary>
        /// Unlike the scaling dialog, Unit is taken from the dialog here. A is parsed but
        /// CheckFactor does not touch it, so A can be stored as 0.
        /// </summary>
        public void UpdateFromDlgUnit(Settings.DlgUnit aDialogUnit) {
            mySettings.Editor.Unit = aDialogUnit.Unit;
            mySettings.Editor.Factor.X = double.Parse(aDialogUnit.FactorX);
            mySettings.Editor.Factor.Y = double.Parse(aDialogUnit.FactorY);
            mySettings.Editor.Factor.Z = double.Parse(aDialogUnit.FactorZ);
            mySettings.Editor.Factor.A = double.Parse(aDialogUnit.FactorA);
            mySettings.Editor.Factor.XYZ = double.Parse(aDialogUnit.FactorXYZ);
            mySettings.Editor.Factor.Type = aDialogUnit.FaktorType;
            CheckFactor();
        }
        /// <summary>
        /// The group buttons are set first from the editor's content, then the grid distance as
        /// text and the counts as numbers.
        /// </summary>
        public void UpdateToDlgCopy(Edit.DlgCopy aDlgCopy) {
            De.Selmerex.CncGraF.Settings.CopySettings mySetting = mySettings.Copy;
            SetGroupRadioButton(aDlgCopy.All, aDlgCopy.Vektors, aDlgCopy.Drills);
            aDlgCopy.DistanceX = mySetting.Distance.X.ToString();
            aDlgCopy.DistanceY = mySetting.Distance.Y.ToString();
            aDlgCopy.NumberX = mySetting.Number.X;
            aDlgCopy.NumberY = mySetting.Number.Y;
        }
        public void UpdateFromDlgCopy(Edit.DlgCopy aDlgCopy) {
            De.Selmerex.CncGraF.Settings.CopySettings mySetting = mySettings.Copy;
            if (aDlgCopy.Vektors.Checked) {
                mySettings.Group = 0;
            } else if (aDlgCopy.Drills.Checked) {
                mySettings.Group = 1;
            } else if (aDlgCopy.All.Checked) {
                mySettings.Group = 2;
            }
            // Group is already stored when this parse can throw. Both distances are parsed before
            // the new PointF is assigned, so invalid text leaves Distance unchanged. The counts
            // are truncated to int.
            mySetting.Distance = new System.Drawing.PointF(float.Parse(aDlgCopy.DistanceX), float.Parse(aDlgCopy.DistanceY));
            mySetting.Number = new System.Drawing.Point((int)aDlgCopy.NumberX, (int)aDlgCopy.NumberY);
        }
        /// <summary>
        /// Dialog and settings names differ here: Angle maps to StartAngle and Scal to Scale.
        /// </summary>
        public void UpdateToDlgSkalp(Edit.DlgSkalp aDlgSkalp) {
            De.Selmerex.Skalp.SkalpSettings mySkalpSetting = mySettings.Skalp;
            aDlgSkalp.Offset = mySkalpSetting.Offset.ToString();
            aDlgSkalp.Align = mySkalpSetting.Align;
            aDlgSkalp.Angle = mySkalpSetting.StartAngle.ToString();
            aDlgSkalp.Distance = mySkalpSetting.Distance.ToString();
            aDlgSkalp.Scal = mySkalpSetting.Scale.ToString();
            aDlgSkalp.Length = mySkalpSetting.Length.ToString();
        }
        public void UpdateFromDlgSkalp(Edit.DlgSkalp aDlgSkalp) {
            De.Selmerex.Skalp.SkalpSettings mySkalpSetting = mySettings.Skalp;
            // Fields are parsed and stored one at a time, so a format error part-way through
            // leaves the earlier fields already changed.
            mySkalpSetting.Offset = float.Parse(aDlgSkalp.Offset);
            mySkalpSetting.Align = aDlgSkalp.Align;
            mySkalpSetting.StartAngle = float.Parse(aDlgSkalp.Angle);
            mySkalpSetting.Distance = float.Parse(aDlgSkalp.Distance);
            mySkalpSetting.Scale = float.Parse(aDlgSkalp.Scal);
            mySkalpSetting.Length = float.Parse(aDlgSkalp.Length);
        }
        /// <summary>
        /// Creates a new LastFileUpdater for the given application object on each call; mySettings
        /// is not touched.
        /// </summary>
        public void UpdateLastFiles(CncGraFApp aParent) {
            LastFileUpdater myUpdater = new LastFileUpdater(aParent);
            myUpdater.Update();
        }

        /// <summary>
        /// Like SetCentreGroupRadioButton, but a kind counts as present only by its list count,
        /// Bytes is ignored, and there is no final step that checks All. Example: Group 2, four
        /// vectors, no drills. Vectors are checked in the else branch, drills are cleared and
        /// disabled, and the All step runs but clears and disables All because drills are missing.
        /// </summary>
        private void SetGroupRadioButton(
                RadioButton aAll, RadioButton aVectors, RadioButton aDrills) {
            if (mySettings.Group == 0 ||
                myDocument.CncEditor.GetVectors().List.Count == 0) {
                if (myDocument.CncEditor.GetVectors().List.Count > 0) {
                    aVectors.Checked = true;
                } else {
                    aVectors.Checked = false;
                    aVectors.Enabled = false;
                }
            } else {
                if (myDocument.CncEditor.GetVectors().List.Count > 0) {
                    aVectors.Checked = true;
                }
            }
            if (mySettings.Group == 1 ||
                myDocument.CncEditor.GetDrills().List.Count == 0) {
                if (myDocument.CncEditor.GetDrills().List.Count > 0) {
                    aDrills.Checked = true;
                } else {
                    aDrills.Checked = false;
                    aDrills.Enabled = false;
                }
            } else {
                // In this branch drills are checked only if the vectors step did not check
                // vectors, so vectors take precedence.
                if (myDocument.CncEditor.GetDrills().List.Count > 0 && !aVectors.Checked) {
                    aDrills.Checked = true;
                }
            }
            // The All step also runs when either other button was disabled, so an absent kind
            // leads to All being re-evaluated even when another group is stored.
            if (mySettings.Group == 2 || !aVectors.Enabled || !aDrills.Enabled) {
                if (myDocument.CncEditor.GetVectors().List.Count > 0 &&
                    myDocument.CncEditor.GetDrills().List.Count > 0) {
                    aAll.Checked = true;
                } else {
                    aAll.Checked = false;
                    aAll.Enabled = false;
                }
            }
        }
    }
}
