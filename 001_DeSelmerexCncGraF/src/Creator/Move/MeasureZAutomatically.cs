using De.Selmerex.Utility;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.CncGraF.Dialog.Move;
using De.Selmerex.CncGraF.Dialog;
using De.Selmerex.CncGraF.Dialog.Move.HeightSensorCalibrate;

namespace De.Selmerex.CncGraF.Creator.Move
{
	/// <summary>
	/// This object represents the automatically measure z 
	/// </summary>
	public class MeasureZAutomatically
	{
		private CncGraFApp myParent;
		private double myZHeight;            // The length of the tool

		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="aParent">The parent window</param>
		public MeasureZAutomatically(CncGraFApp aParent)
		{																																												
			myParent = aParent;
		}

		/// <summary>
		/// Start the routine for automatically measure z.
		/// </summary>
		public void Start()
		{                        
			DlgMeasureZAutomatically dlg = new DlgMeasureZAutomatically(myParent);   

			// The external start signal is stopped while the measuring dialog is open and
			// restarted after every dialog result.
			myParent.Document.ExtStartSignal.Stop();	            
			UpdateTo(dlg); // update dynamics of the cnc                            
			
			// OK stores a zero point, Abort keeps only the dialog settings, and Ignore or any
			// other result changes nothing.
			switch (dlg.ShowDialog(this.myParent))
			{
				case System.Windows.Forms.DialogResult.OK:
					UpdateFrom(dlg);				
					// Taken after UpdateFrom, so X, Y and A of a new zero point come from the
					// position the machine is at now.
					PointD4D zeroPoint = myParent.Document.CoordinateAdmin.GetAbsolutXYZA();
					// The feel height is taken off the measured Z, e.g. ZofZeroPoint 25.0 with
					// FeelHeight_MM 5.0 gives z = 20.0.
					double z = dlg.ZofZeroPoint - myParent.Document.Settings.AutomaticallyMeasureZ.FeelHeight_MM;				
				
					if (dlg.IsZ2ofZeroPoint)
					{
						this.SaveZeroPointForZ2(z, zeroPoint);
						this.myParent.ShowOK("cncGraF_174", 140, System.Windows.Forms.MessageBoxIcon.Asterisk);
					}
					else
					{
						// With a calibrated sensor the zero point is saved with material height
						// and tool length, but only if the tool dialog ends with OK.
						if (SetToolLength(new PointD4D(zeroPoint.X, zeroPoint.Y, z, zeroPoint.A)))
						{
							SaveZeroPoint(z, zeroPoint, myParent.Document.Settings.HeightSensor.GetMaterialHeight(z, myZHeight), myZHeight);
							this.myParent.ShowOK("cncGraF_140", 140, System.Windows.Forms.MessageBoxIcon.Asterisk);
							myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
						}
						// SetToolLength is false without calibration, so this is the only save
						// path then; with calibration and a cancelled tool dialog nothing is
						// saved.
						if(!myParent.Document.Settings.HeightSensor.Calibrated)
						{
							SaveZeroPoint(z);
							this.myParent.ShowOK("cncGraF_140", 140, System.Windows.Forms.MessageBoxIcon.Asterisk);
							myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.Redraw);
						}
					}
					break;
				case System.Windows.Forms.DialogResult.Abort:
					// no save data                   
					UpdateFrom(dlg);	// update global variables                                
					break;
				case System.Windows.Forms.DialogResult.Ignore:
					// no save data                                                       
					break;
				default:
					break;
			}
			myParent.Document.ExtStartSignal.Start();
		}

		/// <summary>
		/// Set th length of a tool. The height sensor must be calibrated, normaly and 
		/// the zero point must be fast available 
		/// </summary>
		/// <param name="aZeroPoint">The zero point</param>
		private bool SetToolLength(PointD4D aZeroPoint)
		{
			if (this.myParent.Document.Settings.HeightSensor.Calibrated)
			{
				DlgMeasureToolForZeroPoint dlg = new DlgMeasureToolForZeroPoint(myParent, aZeroPoint, false);
				dlg.ShowDialog(this.myParent);
				if (!dlg.DialogResIsOK)
				{
					return false;
				}

				// myZHeight only changes on OK, so a cancelled measurement keeps the previous
				// length.
				this.myZHeight = dlg.ZHeight;             
				return true;
			}
			return false;
		}     

		/// <summary>
		/// Save a new zero point or update an existing
		/// The height sensor is not calibrated.
		/// </summary>
		/// <param name="aZ">Die Z - Position</param>
		private void SaveZeroPoint(double aZ)
		{
			// An existing zero only gets its Z replaced; with NewZeroPoint set or no zero in use,
			// a new position is saved instead.
			if (!myParent.Document.Settings.AutomaticallyMeasureZ.NewZeroPoint
				&& myParent.Document.CncEditor.Edit.Positions.IsZeroUsed())
			{
				this.myParent.Document.CncEditor.Edit.Positions.UpdateZeroZ(aZ);
			}
			else
			{
				Position pos = new Position(
					3,
					myParent.Document.CoordinateAdmin.GetAbsolutX(),
					myParent.Document.CoordinateAdmin.GetAbsolutY(),
					aZ,
					myParent.Document.CoordinateAdmin.GetAbsolutA());

				pos.Used = true;
				pos.Text = Position.Name;
				myParent.Document.CncEditor.Edit.Positions.Save(pos);
			}
		}

		/// <summary>
		/// Save the Z2 height
		/// </summary>
		/// <param name="aZ2">THe z2 hight</param>
		/// <param name="aAbsPos">The absolute position</param>
		private void SaveZeroPointForZ2(double aZ2,
			PointD4D aAbsPos)
		{
			Position pos = null;

			// Z2 only goes into an existing zero point, which keeps X, Y and Z and gets aZ2 as its
			// fourth value.
			if (!myParent.Document.Settings.AutomaticallyMeasureZ.NewZeroPoint
				&& myParent.Document.CncEditor.Edit.Positions.IsZeroUsed())
			{
				pos = this.myParent.Document.CncEditor.Edit.Positions.GetZero();
				this.myParent.Document.CncEditor.Edit.Positions.UpdateZero(pos.X, pos.Y, pos.Z, aZ2);            
			}
		}

		/// <summary>
		/// Save a new zero point or update an existing
		/// </summary>
		/// <param name="aZ">The Z value</param>
		/// <param name="aAbsPos">The absolute position</param>
		/// <param name="aMaterialHeight">The height of the material</param>
		/// <param name="aToolLength">The length of the tool needed for machining</param>
		private void SaveZeroPoint(double aZ, 
			PointD4D aAbsPos, 
			double aMaterialHeight,
			double aToolLength)
		{
			Position pos = null;
            
			// The existing zero keeps X, Y and A, so aAbsPos is only used for a new position.
			if (!myParent.Document.Settings.AutomaticallyMeasureZ.NewZeroPoint
				&& myParent.Document.CncEditor.Edit.Positions.IsZeroUsed())
			{
				pos = this.myParent.Document.CncEditor.Edit.Positions.GetZero();				
				this.myParent.Document.CncEditor.Edit.Positions.UpdateZero(pos.X, pos.Y, aZ, pos.A, aMaterialHeight, aToolLength);
			}
			else
			{
				pos = new Position(
					3,
					aAbsPos.X,
					aAbsPos.Y,
					aZ,
					aAbsPos.A);

				pos.Used = true;
				pos.Text = Position.Name;
				pos.MaterialHeight = aMaterialHeight;
				pos.ToolLength = aToolLength;
				this.myParent.Document.CncEditor.Edit.Positions.Save(pos);
			}            
		}
		#region update to/from dialog

		/// <summary>
		/// Update the dialog entries from the global storage
		/// </summary>    
		private void UpdateTo(DlgMeasureZAutomatically aDlgMeasureZAutomatically)
		{            
			aDlgMeasureZAutomatically.UpMM = myParent.Document.Settings.AutomaticallyMeasureZ.Up_MM.ToString();
			aDlgMeasureZAutomatically.FeelHeight = myParent.Document.Settings.AutomaticallyMeasureZ.FeelHeight_MM.ToString();            
			aDlgMeasureZAutomatically.NewZeroPoint = myParent.Document.Settings.AutomaticallyMeasureZ.NewZeroPoint;
		}
      
		/// <summary>
		/// Update the global storage from the dialog
		/// </summary>
		/// <param name="aDlgMeasureZAutomatically">The Dialog</param>
		private void UpdateFrom(DlgMeasureZAutomatically aDlgMeasureZAutomatically)
		{                        
			// int.Parse and double.Parse throw a FormatException on text that is not a number, and
			// UpMM must hold a whole number.
			myParent.Document.Settings.AutomaticallyMeasureZ.Up_MM = int.Parse(aDlgMeasureZAutomatically.UpMM);
			myParent.Document.Settings.AutomaticallyMeasureZ.FeelHeight_MM = double.Parse(aDlgMeasureZAutomatically.FeelHeight);
			myParent.Document.Settings.AutomaticallyMeasureZ.NewZeroPoint = aDlgMeasureZAutomatically.NewZeroPoint;
		}
		#endregion		
	}
}
