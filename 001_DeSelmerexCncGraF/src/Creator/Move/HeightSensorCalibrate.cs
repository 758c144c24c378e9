/*
 * Handles height sensor calibration in the document settings. Create stops the external start
 * signal, shows the calibration dialog modally and, only if it reports OK, copies its Calibrated,
 * TableHeightZ and HeightZ into the settings. The signal is started again whether or not the
 * dialog was accepted. Activate turns the Calibrated flag on or off and returns true only when it
 * has set the flag.
 */
using De.Selmerex.CncGraF.Settings;

using De.Selmerex.Editor.View;

using De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate;

using De.Selmerex.GlView;



namespace De.Selmerex.CncGraF.Creator.Move
{
	public class HeightSensorCalibrate
	{
		private CncGraFApp myParent;
		public HeightSensorCalibrate(CncGraFApp aParent)
		{
			myParent = aParent;
		}
		
		
		/// <summary>
		/// Calibrates the height sensor
		/// </summary>
		public void Create()
		{
			DlgHeightSensorCalibrate aDlgHeightSensorCalibrate = new DlgHeightSensorCalibrate(myParent);
			myParent.Document.ExtStartSignal.Stop();
			aDlgHeightSensorCalibrate.ShowDialog(myParent);

			if (aDlgHeightSensorCalibrate.DialogResIsOK)
			{
				myParent.Document.Settings.HeightSensor.Calibrated =  aDlgHeightSensorCalibrate.HeightSensor.Calibrated;
				myParent.Document.Settings.HeightSensor.TableHeightZ = aDlgHeightSensorCalibrate.HeightSensor.TableHeightZ;
				myParent.Document.Settings.HeightSensor.HeightZ = aDlgHeightSensorCalibrate.HeightSensor.HeightZ;
			}
			myParent.Document.ExtStartSignal.Start();
		}

	    /// <summary>
	    /// Activates or deactivates the height sensor calibration
	    /// </summary>
	    /// <param name="aActivate">True if activated</param>
	    public bool Activate(bool aActivate)
	    {
	        if (aActivate )
	        {
	            
	            // is it possible to access the current HeightZ value
	            if (myParent.Document.Settings.HeightSensor.HeightZ != 0)
	            {
	                myParent.Document.Settings.HeightSensor.Calibrated = true;
	                myParent.ShowOKAndIgnoreDisableMessageBoxes("cncGraF_110",
	                                                            110,
	                                                            System.Windows.Forms.MessageBoxIcon.Information);
                    return true;
	            }
	        } else
	        {
	        
                // When calibration is already off nothing is asked. Button2 makes No the
                // preselected answer, so pressing Enter keeps the calibration.
                if (myParent.Document.Settings.HeightSensor.Calibrated )
                {
                    // ask whether to deactivate the calibration
                    if (myParent.ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_86",
                                                                       86,
                                                                       System.Windows.Forms.MessageBoxIcon.Question,
                                                                       System.Windows.Forms.MessageBoxDefaultButton.Button2))
                    {
                        myParent.Document.Settings.HeightSensor.Calibrated = false;
                        return true;
                    }
                }
				
            }
	        // Reached when HeightZ is zero, when the flag was already off, or when the user
	        // answered No.
	        return false;
	    }

    }
}
