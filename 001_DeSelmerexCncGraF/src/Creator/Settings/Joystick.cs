/*
 * Edits the joystick settings in a modal dialog. Show copies the on flag and seven integer
 * settings into the dialog as text. On OK it parses each value back with Int32.Parse and stores
 * it. It then reinitializes the joystick executor so that the executor works from the new values.
 */
using System;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Dialog.Settings;

namespace De.Selmerex.CncGraF.Creator.Settings
{
	/// <summary>
	/// Summary description for Joystick.
	/// </summary>
	public class Joystick
	{
		private CncGraFApp myParent;
		public Joystick(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		public void Show()
		{
			// Any exception in this block is swallowed, for example Int32.Parse throwing on a
			// non-numeric field. Values stored before the failing parse stay changed, the later
			// ones keep their old values, and Init is not run.
			try
			{
			DlgJoystick dj = new DlgJoystick(myParent);
			dj.On = myParent.Document.Settings.Joystick.ON;
			dj.ButtonSpeed = myParent.Document.Settings.Joystick.SpeedButton.ToString();
                        dj.MoveToZeroPoint = myParent.Document.Settings.Joystick.MoveToZeroPoint.ToString();
                        dj.MoveToParkPoint = myParent.Document.Settings.Joystick.MoveToParkPoint.ToString();
                        dj.ZeroPoint = myParent.Document.Settings.Joystick.SetZeroPoint.ToString();
                        dj.ReferenceMove = myParent.Document.Settings.Joystick.ReferenceMove.ToString();
                        dj.ZPlusMove = myParent.Document.Settings.Joystick.ZPlusMove.ToString();
                        dj.ZMinusMove = myParent.Document.Settings.Joystick.ZMinusMove.ToString();
			System.Windows.Forms.DialogResult dr = dj.ShowDialog();
			if (dr == System.Windows.Forms.DialogResult.OK)
			{
				myParent.Document.Settings.Joystick.ON = dj.On;
				myParent.Document.Settings.Joystick.SpeedButton = Int32.Parse(dj.ButtonSpeed);
                                myParent.Document.Settings.Joystick.MoveToZeroPoint = Int32.Parse(dj.MoveToZeroPoint);
                                myParent.Document.Settings.Joystick.MoveToParkPoint = Int32.Parse(dj.MoveToParkPoint);
                                myParent.Document.Settings.Joystick.SetZeroPoint = Int32.Parse(dj.ZeroPoint);
                                myParent.Document.Settings.Joystick.ReferenceMove = Int32.Parse(dj.ReferenceMove);
                                myParent.Document.Settings.Joystick.ZPlusMove = Int32.Parse(dj.ZPlusMove);
                                myParent.Document.Settings.Joystick.ZMinusMove = Int32.Parse(dj.ZMinusMove);
                                // Init runs only after every joystick value has been stored.
                                myParent.Document.JoystickExecutor.Init();
			}
			}
			catch{}
		}
	}
}
