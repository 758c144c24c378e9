/*
 * Three small command classes, each holding the application and opening a settings dialog through
 * the document's dialog state. UnitSettings shows a unit dialog, applied only on OK, when the
 * vectors report no known unit. Otherwise it shows a DIN 66025 scaling dialog whose state is taken
 * back whatever the result, and with aRedraw it redraws the 2D and 3D views. Keypad edits keypad
 * settings and rebuilds the tool strip shortcuts. AltitudeSettings, after the user agrees, stores
 * the current Z height above the zero point as the sensor hill value.
 */
using System;
using DevExpress.LookAndFeel;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Dialog.Settings;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	public class UnitSettings
	{
		private CncGraFApp myParent;
		public UnitSettings(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		
        public void Show(bool aRedraw, bool aAllowAbort)
        {
            if (!myParent.Document.CncEditor.GetVectors().IsKnowUnit)
            {
                DlgUnit dlg = new DlgUnit(myParent, true);
                myParent.Document.Dialog.UpdateToDlgUnit(dlg);
                System.Windows.Forms.DialogResult res = dlg.ShowDialog(myParent);
                if (res == System.Windows.Forms.DialogResult.OK)
                {
                    myParent.Document.Dialog.UpdateFromDlgUnit(dlg);

                    if (myParent.Document.CncEditor != null)
                    {
                        if (aRedraw == true)
                        {
                            myParent.Document.CncEditor.View.Draw(
                             Editor.View.Drawing.ZoomAll);
                            myParent.Update3Dlines(GlView.GLView.ZommType.only);
                            myParent.Update3DViewAndPositions(false) ;
                        }
                    }
                } 
            }
            else
            {
                DlgDin66025Scal dlg = new DlgDin66025Scal(myParent);
                myParent.Document.Dialog.UpdateToDlgDin66025Skal(dlg);
                // The dialog result is ignored, so the settings are read back however the dialog
                // is closed.
                dlg.ShowDialog(myParent);
                myParent.Document.Dialog.UpdateFromDlgDin66025Skal(dlg);

                if (myParent.Document.CncEditor != null)
                {
                    if (aRedraw == true)
                    {
                        myParent.Document.CncEditor.View.Draw(
                         Editor.View.Drawing.ZoomAll);
                        myParent.Update3Dlines(GlView.GLView.ZommType.only);
                        myParent.Update3DViewAndPositions(false);
                    }
                }
            }
        }
    }

	public class Keypad
	{
		private CncGraFApp myParent;
		public Keypad(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		
        public void Show()
        {
            DlgKeypad aDlgKeypad = new DlgKeypad(myParent.Document);
            myParent.Document.Dialog.UpdateToDlgKeypad(aDlgKeypad);
            aDlgKeypad.ShowDialog();
            // The dialog state is read back whatever the result, before the shortcuts are rebuilt.
            myParent.Document.Dialog.UpdateFromDlgKeypad(aDlgKeypad);
            // update all shorcuts
            myParent.Document.KeyExecutor.InitToolStrip();
        }
	}

	public class AltitudeSettings
	{
		private CncGraFApp myParent;
		public AltitudeSettings(CncGraFApp aParent)
		{
			myParent = aParent;
		}

		/// <summary>
		/// Set current Z-coordination as altitude
		/// </summary>
		public void Show()
		{
			if (myParent.ShowYesNo("cncGraF_141",
									141,
									System.Windows.Forms.MessageBoxIcon.Question,
									System.Windows.Forms.MessageBoxDefaultButton.Button1,
									myParent.Document.Settings.ExternStartSignals.DisableMessageBoxes))
            {

                // Absolute Z minus the zero point's Z, rounded to the nearest whole number with
                // Math.Round's default to-even rule: 12.6 minus 2.0 gives 10.6 and stores 11,
                // while exactly 10.5 stores 10.
                myParent.Document.Settings.SMC.HeightSensor.Hill =
                    (int)Math.Round(
                        myParent.Document.CoordinateAdmin.GetAbsolutZ() -
                        myParent.Document.CncEditor.Edit.Positions.GetZero().Z);									

			}
		}
	}
}
