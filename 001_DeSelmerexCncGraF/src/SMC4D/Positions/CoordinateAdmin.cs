using System;

using De.Selmerex.Utility.CNC;
using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.CncGraF.SMC4D.Positions
{
	/// <summary>
	/// Verwaltet die Koordinaten.
	/// </summary>
	public class CoordinateAdmin
	{
		/// <summary>
		/// Holds the main window, whose document settings drive every mm conversion and whose
		/// status bar panels receive the formatted coordinates.
		/// </summary>
		private CncGraFApp myParent;
		/// <summary>
		/// Stored by the constructor but never read in this class; the status bar text is always
		/// rounded to three decimals.
		/// </summary>
		private int myDigits;
		/// <summary>
		/// True while the active tool mode is none or both, as set by SetZ2; DrawCross then may
		/// mark the Z2 cross as active instead of the Z1 cross.
		/// </summary>
		private bool myZ2=false;
		private De.Selmerex.Utility.CNC.ToolProperty.Z2EmbossingPenBothEnum myZ2EmbossingPenBothEnum;
		private bool myShowScanCross=false;

		/// <summary>
		/// Im Format der SMC-Steps.
		/// </summary>
		private De.Selmerex.SMC4D.Basics.GlobPosition myAbsolutGlobPosition = new GlobPosition();
		/// <summary>
		/// Alle relativen Koordinaten in mm. 
		/// </summary>
		private De.Selmerex.SMC4D.Basics.GlobPosition myRelativGlobPosition = new GlobPosition();

		/// <summary>
		/// Die tatsächliche 3D-Position im späteren Ausgabemaß (inch oder mm).
		/// </summary>
		private De.Selmerex.Utility.Formulary.PointD3D my3DPosition = new De.Selmerex.Utility.Formulary.PointD3D();

		/// <summary>
		/// Verwaltet die Koordinaten.
		/// </summary>
		/// <param name="aParent">Das Hauptfenster mit dn StatusBar-Elementen.</param>
		/// <param name="aDigits">Digits im Absolutkoordinatenfenster</param>
		public CoordinateAdmin(CncGraFApp aParent, int aDigits)
		{
			// The parent must be set before any getter runs, since every conversion reads
			// Document.Settings.SMC through it.
			myParent=aParent;
			myDigits=aDigits;
		}

		/// <summary>
		/// Absolutkoordinaten
		/// </summary>
		public De.Selmerex.SMC4D.Basics.GlobPosition AbsolutGlobPosition
		{
			get
			{
				return myAbsolutGlobPosition;
			}
		}

		/// <summary>
		/// Die relativen Koordinaten.
		/// </summary>
		public De.Selmerex.SMC4D.Basics.GlobPosition RelativGlobPosition
		{
			get
			{
				return myRelativGlobPosition;
			}
		}

		/// <summary>
		/// Gibt die absolute X-Koordinate in mm wieder.
		/// </summary>
		/// <returns>abs. X-Koordinate</returns>
		public double GetAbsolutX()
		{
			// All absolute and relative getters convert the stored SMC steps to mm with the
			// current SMC settings, so a changed setting changes the reported values without any
			// stored step changing.
			return myAbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die absolute Y-Koordinate in mm wieder.
		/// </summary>
		/// <returns>abs. Y-Koordinate</returns>
		public double GetAbsolutY()
		{
			return myAbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);

		}
		/// <summary>
		/// Gibt die absolute Z-Koordinate in mm wieder.
		/// </summary>
		/// <returns>abs. Z-Koordinate</returns>
		public double GetAbsolutZ()
		{
			return myAbsolutGlobPosition.GetMMZ(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die absolute Z2-Koordinate in mm wieder.
		/// </summary>
		/// <returns>abs. Z2-Koordinate</returns>
		public double GetAbsolutZ2()
		{
			return myAbsolutGlobPosition.GetMMZ2(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die absolute A-Koordinate in mm wieder.
		/// </summary>
		/// <returns>abs. A-Koordinate</returns>
		public double GetAbsolutA()
		{
			return myAbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Same conversion as the other absolute getters, for the second rotary axis.
		/// </summary>
		public double GetAbsolutA2()
		{
			return myAbsolutGlobPosition.GetMMA2(myParent.Document.Settings.SMC);
		}

		/// <summary>
		/// Only X, Y, Z and A are packed here; Z2 and A2 are left out of the four-component point.
		/// </summary>
		public De.Selmerex.Utility.Formulary.PointD4D GetAbsolutXYZA()
		{
			return new De.Selmerex.Utility.Formulary.PointD4D(myAbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC),
				myAbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC),
				myAbsolutGlobPosition.GetMMZ(myParent.Document.Settings.SMC),
				myAbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC));
		}

		/// <summary>
		/// Gibt die relative X-Koordinate wieder.
		/// </summary>
		/// <returns>rel. X-Koordinate</returns>
		public double GetRelativX()
		{
			return myRelativGlobPosition.GetMMX(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die relative Y-Koordinate wieder.
		/// </summary>
		/// <returns>rel. Y-Koordinate</returns>
		public double GetRelativY()
		{
			return myRelativGlobPosition.GetMMY(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die relative Z-Koordinate wieder.
		/// </summary>
		/// <returns>rel. Z-Koordinate</returns>
		public double GetRelativZ()
		{
			return myRelativGlobPosition.GetMMZ(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die relative Z2-Koordinate wieder.
		/// </summary>
		/// <returns>rel. Z2-Koordinate</returns>
		public double GetRelativZ2()
		{
			return myRelativGlobPosition.GetMMZ2(myParent.Document.Settings.SMC);
		}
		/// <summary>
		/// Gibt die relative A-Koordinate wieder.
		/// </summary>
		/// <returns>rel. A-Koordinate</returns>
		public double GetRelativA()
		{
			return myRelativGlobPosition.GetMMA(myParent.Document.Settings.SMC);
		}

		/// <summary>
		/// Gibt die relative A2-Koordinate wieder.
		/// </summary>
		/// <returns>rel. A2-Koordinate</returns>
		public double GetRelativA2()
		{
			return myRelativGlobPosition.GetMMA2(myParent.Document.Settings.SMC);
		}

		/// <summary>
		/// Setzt offset-Koordinaten.
		/// </summary>
		/// <param name="aGlobPosition">Wird zu den relativen Koordinaten addiert</param>
		/// <param name="aX">offset für X-Wert</param>
		/// <param name="aY">offset für Y-Wert</param>
		/// <param name="aZ">offset für Z-Wert</param>
		/// <param name="aZ2">offset für Z2-Wert</param>
		/// <param name="aA">offset für A-Wert</param>
		/// <param name="aA2">offset für A2-Wert</param>
		public void ResetCoordinate(De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition,bool aX,bool aY,bool aZ,bool aZ2,bool aA,bool aA2)
		{
			//mit aglobposition kommt der akt. globposition auf die relativen koordinaten
			AddRelCoordinate(aGlobPosition);


			// Clears the Z2 mode before the reset so the cross is drawn for the Z1 tool until
			// SetZ2 is called again.
			myZ2=false;

			//absolutefehler löschen, resetpositionen angeben

			//	Resetpunkt ist der Nullpunkt:
			De.Selmerex.Utility.CNC.Position pos=myParent.Document.CncEditor.Edit.Positions.GetSelected(3);
			// X reset value depends on the reference corner: the editor's selected position when
			// rotating about X without axis A, the full X axis length for the right-hand corners,
			// otherwise zero.
			if(aX)
			{
				// Fall 2
				if(myParent.Document.Settings.SMC.Rotate.XAxis && myParent.Document.Settings.SMC.Rotate.On==true && !myParent.Document.Settings.SMC.AxisA.On)	//im rotate-xy muss beim reset x von editor genommen werden
				{
					// In rotate mode the X axis is mapped onto the rotary axis, so the reset value
					// comes from the editor position rather than a machine corner.
					myAbsolutGlobPosition.SetMMX(myParent.Document.Settings.SMC,pos.X);
					
				}
					// Fälle 4,5
				else if(myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO==true || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRU==true)    // A3, A4
				{
					myAbsolutGlobPosition.SetMMX(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.X);
					
				}
					// Fall 1, 6
				else
				{
					// Writes raw steps directly; zero steps equals zero mm, so no conversion is
					// needed.
					myAbsolutGlobPosition.X=0;
				}

			}

			// Mirrors the X rule: the top corners (LO, RO) reset Y to the full Y axis length, the
			// bottom corners to zero.
			if(aY)
			{
				// Fall 3
				if(myParent.Document.Settings.SMC.Rotate.YAxis && myParent.Document.Settings.SMC.Rotate.On==true && !myParent.Document.Settings.SMC.AxisA.On)	//im rotate-xy muss beim reset y von editor genommen werden
				{
					myAbsolutGlobPosition.SetMMY(myParent.Document.Settings.SMC,pos.Y);

				}
					// Fall 5,6
				else if(myParent.Document.Settings.SMC.ReferencePosition.ReferenceLO==true || myParent.Document.Settings.SMC.ReferencePosition.ReferenceRO==true)   // A6, A4
				{
					myAbsolutGlobPosition.SetMMY(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.Y);

				}
					// Fall 1, 2
				else
				{
					myAbsolutGlobPosition.Y=0;
				}
			}
		
			if(aZ)
			{

				// Z always resets to the full Z axis length, so the reset point for Z is the top
				// of travel regardless of the reference corner.
				myAbsolutGlobPosition.SetMMZ(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.Z);
			}

			if(aZ2)
			{
				// Z2 shares the Z axis length as its reset value.
				myAbsolutGlobPosition.SetMMZ2(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.Z);
			}

			if(aA)
			{
				//Fall 1, 2, 3
				if(myParent.Document.Settings.SMC.AxisA.On==true)
				{
					// With tangential control the A axis resets to one full turn in steps, not to
					// zero.
					if(myParent.Document.Settings.SMC.Tangential.On==true)	//Fall 2.1
					{
						// Assigned in raw steps, unlike the branches that go through SetMMA.
						myAbsolutGlobPosition.A=myParent.Document.Settings.SMC.Tangential.StepsTurn;
					}
					else if(myParent.Document.Settings.SMC.Z2.On==true)		//Fall 3.1
					{
						// When Z2 is driven on the A axis, A is treated as a second Z and resets
						// to the Z axis length.
						myAbsolutGlobPosition.SetMMA(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.Z);
					}
					else											//Fall 1.1
					{
						myAbsolutGlobPosition.A=0;
					}
				}
				else if(myParent.Document.Settings.SMC.Rotate.On==true)
				{
					// Rotate mode sets both A and the matching linear axis from the editor
					// position so they stay in step; if both XAxis and YAxis are set, the Y branch
					// runs last and its value wins for A.
					if(myParent.Document.Settings.SMC.Rotate.XAxis==true)
					{
						myAbsolutGlobPosition.SetMMA(myParent.Document.Settings.SMC,(double)pos.X);
						myAbsolutGlobPosition.SetMMX(myParent.Document.Settings.SMC,(double)pos.X);
					}

					if(myParent.Document.Settings.SMC.Rotate.YAxis==true)
					{
						myAbsolutGlobPosition.SetMMA(myParent.Document.Settings.SMC,(double)pos.Y);
						myAbsolutGlobPosition.SetMMY(myParent.Document.Settings.SMC,(double)pos.Y);
					}
				}
			}

			// Same rules as for A, applied to A2; no rotate-mode branch exists here, so in rotate
			// mode without axis A an A2 reset leaves A2 unchanged.
			if(aA2)
			{
				if(myParent.Document.Settings.SMC.AxisA.On==true)
				{
					if(myParent.Document.Settings.SMC.Tangential.On==true)	
					{
						myAbsolutGlobPosition.A2=myParent.Document.Settings.SMC.Tangential.StepsTurn;
					}
					else if(myParent.Document.Settings.SMC.Z2.On==true)		
					{
						myAbsolutGlobPosition.SetMMA2(myParent.Document.Settings.SMC,(double)myParent.Document.Settings.Editor.AxisLength.Z);
					}
					else											
					{
						myAbsolutGlobPosition.A2=0;
					}
				}
					//rotatearbeitet zur zeit nicht mit A2, geht aber wenn gleich genggeschaltet wird

			}


			// Refreshes the status bar and redraws the cross after all axes are set.
			UpdateCoordinates();	
		}

		/// <summary>
		/// Setzt die relativen Koordinaten auf Null.
		/// </summary>
		public void ResetRelativeCoordinates()
		{
			myRelativGlobPosition.X=0;
			myRelativGlobPosition.Y=0;
			myRelativGlobPosition.Z=0;
			myRelativGlobPosition.Z2=0;
			myRelativGlobPosition.A=0;
			myRelativGlobPosition.A2=0;
			

			UpdateCoordinates();
		}

		/// <summary>
		/// Setzt alle Koordinaten auf Null.
		/// </summary>
		public void ResetAll()
		{
			// Both positions are zeroed before ResetCoordinate so that passing null adds nothing
			// to the relative values.
			myAbsolutGlobPosition.Reset();
			myRelativGlobPosition.Reset();
			myShowScanCross=false;
			myZ2=false;

			// Resets every axis to its reference-corner value.
			ResetCoordinate(null,true,true,true,true,true,true);
			// Zeroes the relative coordinates again afterwards, so ResetAll leaves relative values
			// at zero even after the reset changed the absolute ones.
			ResetRelativeCoordinates();
		}


		/// <summary>
		/// Nimmt die, auf eine geänderte Reset-Position, alten relativen Koordinaten auf und addiert sie zu den
		/// aktuellen relativen Koordinaten.
		/// </summary>
		private void AddRelCoordinate(De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition)
		{
			// Null means there is nothing to carry over, which is how ResetAll calls it.
			if((object)aGlobPosition!=null)
			{
				// Adds in raw steps per axis; e.g. relative X 100 plus passed X 40 gives 140
				// steps.
				myRelativGlobPosition.X+=aGlobPosition.X;
				myRelativGlobPosition.Y+=aGlobPosition.Y;
				myRelativGlobPosition.Z+=aGlobPosition.Z;
				myRelativGlobPosition.Z2+=aGlobPosition.Z2;
				myRelativGlobPosition.A+=aGlobPosition.A;
				myRelativGlobPosition.A2+=aGlobPosition.A2;
			}
	
		}

		/// <summary>
		/// Stellt die Koordinaten in den StatusBar-Panels dar.
		/// </summary>
		public void UpdateCoordinates()
		{
			// Each panel shows mm rounded to three decimals; e.g. 12.34567 mm shows as "X=
			// 12.346".
			myParent.StatusBarPanelAbsolutX="X= "+Math.Round(GetAbsolutX(),3).ToString();
			myParent.StatusBarPanelRelativX="RX= "+Math.Round(GetRelativX(),3).ToString();
			myParent.StatusBarPanelAbsolutY="Y= "+Math.Round(GetAbsolutY(),3).ToString();
			myParent.StatusBarPanelRelativY="RY= "+Math.Round(GetRelativY(),3).ToString();
			myParent.StatusBarPanelAbsolutZ="Z= "+Math.Round(GetAbsolutZ(),3).ToString();
			myParent.StatusBarPanelRelativZ="RZ= "+Math.Round(GetRelativZ(),3).ToString();
			myParent.StatusBarPanelAbsolutZ2="Z2= "+Math.Round(GetAbsolutZ2(),3).ToString();
			myParent.StatusBarPanelRelativZ2="RZ2= "+Math.Round(GetRelativZ2(),3).ToString();
			// With Z2 on the A axis the A panels are labelled as Z2, while the Z2 panels still
			// show the Z2 field itself.
			if(myParent.Document.Settings.SMC.Z2.On==true)
			{
				myParent.StatusBarPanelAbsolutA="Z2= "+Math.Round(GetAbsolutA(),3).ToString();
				myParent.StatusBarPanelRelativA="RZ2= "+Math.Round(GetRelativA(),3).ToString();
			}
			else
			{
				myParent.StatusBarPanelAbsolutA="A= "+Math.Round(GetAbsolutA(),3).ToString();
				myParent.StatusBarPanelRelativA="RA= "+Math.Round(GetRelativA(),3).ToString();
			}
			myParent.StatusBarPanelAbsolutA2="A2= "+Math.Round(GetAbsolutA2(),3).ToString();
			myParent.StatusBarPanelRelativA2="RA2= "+Math.Round(GetRelativA2(),3).ToString();
			// The cross is redrawn on every full update so the editor view follows the displayed
			// position.
			DrawCross();
		}
		
		/// <summary>
		/// Stellt die Z-Koordinaten in den StatusBar-Panels dar.
		/// </summary>
		public void UpdateZCoordinates()
		{
			// Unlike the X, Y and A variants, this does not redraw the cross.
			myParent.StatusBarPanelAbsolutZ="Z= "+Math.Round(GetAbsolutZ(),3).ToString();
			myParent.StatusBarPanelRelativZ="RZ= "+Math.Round(GetRelativZ(),3).ToString();
		}

		/// <summary>
		/// Stellt die X-Koordinaten in den StatusBar-Panels dar.
		/// </summary>
		public void UpdateXCoordinates()
		{
			myParent.StatusBarPanelAbsolutX="X= "+Math.Round(GetAbsolutX(),3).ToString();
			myParent.StatusBarPanelRelativX="RX= "+Math.Round(GetRelativX(),3).ToString();
			DrawCross();
		}

		/// <summary>
		/// Stellt die Y-Koordinaten in den StatusBar-Panels dar.
		/// </summary>
		public void UpdateYCoordinates()
		{
			myParent.StatusBarPanelAbsolutY="Y= "+Math.Round(GetAbsolutY(),3).ToString();
			myParent.StatusBarPanelRelativY="RY= "+Math.Round(GetRelativY(),3).ToString();
			DrawCross();
		}

		/// <summary>
		/// Stellt die A-Koordinaten in den StatusBar-Panels dar.
		/// </summary>
		public void UpdateACoordinates()
		{
			if(myParent.Document.Settings.SMC.Z2.On==true)
			{
				myParent.StatusBarPanelAbsolutA="Z2= "+Math.Round(GetAbsolutA(),3).ToString();
				myParent.StatusBarPanelRelativA="RZ2= "+Math.Round(GetRelativA(),3).ToString();
			}
			else
			{
				myParent.StatusBarPanelAbsolutA="A= "+Math.Round(GetAbsolutA(),3).ToString();
				myParent.StatusBarPanelRelativA="RA= "+Math.Round(GetRelativA(),3).ToString();
			}

			DrawCross();
		}
	
		/// <summary>
		/// RelativX=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeXCoordinate()
		{
			// Only the relative value and its panel change; the cross is not redrawn, because the
			// absolute position is unchanged.
			myRelativGlobPosition.X=0;

			myParent.StatusBarPanelRelativX="RX= "+Math.Round(GetRelativX(),3).ToString();
		}

		/// <summary>
		/// RelativY=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeYCoordinate()
		{
			myRelativGlobPosition.Y=0;

			myParent.StatusBarPanelRelativY="RY= "+Math.Round(GetRelativY(),3).ToString();
		}

		/// <summary>
		/// RelativZ=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeZCoordinate()
		{
			myRelativGlobPosition.Z=0;

			myParent.StatusBarPanelRelativZ="RZ= "+Math.Round(GetRelativZ(),3).ToString();
		}
		/// <summary>
		/// RelativZ2=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeZ2Coordinate()
		{
			myRelativGlobPosition.Z2=0;

			myParent.StatusBarPanelRelativZ2="RZ2= "+Math.Round(GetRelativZ2(),3).ToString();
		}

		
		/// <summary>
		/// RelativA=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeACoordinate()
		{
			myRelativGlobPosition.A=0;

			if(myParent.Document.Settings.SMC.Z2.On==true)
			{
				myParent.StatusBarPanelRelativA="RZ2= "+Math.Round(GetRelativA(),3).ToString();
			}
			else
			{
				myParent.StatusBarPanelRelativA="RA= "+Math.Round(GetRelativA(),3).ToString();
			}

		}

		/// <summary>
		/// RelativA2=0, anzeige-nachfßhren
		/// </summary>
		public void ResetRelativeA2Coordinate()
		{
			myRelativGlobPosition.A2=0;


			myParent.StatusBarPanelRelativA2="RA2= "+Math.Round(GetRelativA2(),3).ToString();
		}
		
		
		/// <summary>
		/// Addiert einen Weg in Z-Richtung.
		/// Absolut-koordinaten werden berücksichtigt.
		/// </summary>
		/// <param name="aGlobPositionZ">in Z-Richtung</param>
		public void AddCoordinateZ(int aGlobPositionZ)
		{
			// The step offset is added to both absolute and relative Z, so their difference stays
			// constant; e.g. absolute 500 and relative 200, adding 50, gives 550 and 250.
			myAbsolutGlobPosition.Z+=aGlobPositionZ;
			myRelativGlobPosition.Z+=aGlobPositionZ;
			UpdateZCoordinates();
		}

		/// <summary>
		/// Addiert einen Weg in A-Richtung.
		/// Absolut-koordinaten werden berücksichtigt.
		/// </summary>
		/// <param name="aGlobPositionA">in A-Richtung</param>
		public void AddCoordinateA(int aGlobPositionA)
		{
			// Same as AddCoordinateZ, for the A axis in raw steps.
			myAbsolutGlobPosition.A+=aGlobPositionA;
			myRelativGlobPosition.A+=aGlobPositionA;
			UpdateACoordinates();
		}

		/// <summary>
		/// Setzt die Absolut-Koordinaten.
		/// </summary>
		/// <param name="aGlobPosition">Absolut koordinaten im SMC-Format</param>
		public void SetCoordinate(De.Selmerex.SMC4D.Basics.GlobPosition aGlobPosition)
		{
			// Keeps the passed object itself rather than a copy, so later changes by the caller to
			// that object show up here.
			myAbsolutGlobPosition=aGlobPosition;

			// Relative values are recalculated from the editor's zero point after each absolute
			// change.
			UpdateRelative();
		}

		/// <summary>
		/// None and both count as Z2 mode; any other value selects the Z1 tool.
		/// </summary>
		public void SetZ2(De.Selmerex.Utility.CNC.ToolProperty.Z2EmbossingPenBothEnum aZ2EmbossingPenBoth)
		{
			myZ2EmbossingPenBothEnum=aZ2EmbossingPenBoth;

			if(aZ2EmbossingPenBoth==ToolProperty.Z2EmbossingPenBothEnum.Z2 || 
				aZ2EmbossingPenBoth==ToolProperty.Z2EmbossingPenBothEnum.Both)	
			{
				myZ2=true;
			}
			else
			{
				myZ2=false;
			}
		}

		/// <summary>
		/// Alle Absolut-koordinaten werden mit dem Offset verglichen, wenn nˆtig wird auch ein Relative-
		/// Koordinaten verschoben.
		/// Anzeige-Nachf¸hren
		/// </summary>
		public void UpdateRelative()
		{
			// Relative = absolute minus the editor zero point, per axis in mm; e.g. absolute X 150
			// mm with zero X 20 mm gives relative X 130 mm.
			Position pos=myParent.Document.CncEditor.Edit.Positions.GetZero();
	
			myRelativGlobPosition.SetMMX(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC)-pos.X));	
			myRelativGlobPosition.SetMMY(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC)-pos.Y));
			myRelativGlobPosition.SetMMZ(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMZ(myParent.Document.Settings.SMC)-pos.Z));
			myRelativGlobPosition.SetMMZ2(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMZ2(myParent.Document.Settings.SMC)-pos.Z2));
			myRelativGlobPosition.SetMMA(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMA(myParent.Document.Settings.SMC)-pos.A));
			myRelativGlobPosition.SetMMA2(myParent.Document.Settings.SMC,(double)(myAbsolutGlobPosition.GetMMA2(myParent.Document.Settings.SMC)-pos.A2));
	

			UpdateCoordinates();
		}


		/// <summary>
		/// Auf Absolutposition werden alle relativkoordinaten gesetzt (bei Z2 auch Z und Z2).
		/// Anzeige-Nachf¸hren
		/// </summary>
		public void SetRelPositionXYAZ()
		{
			// Copies raw step values for all six axes, so relative equals absolute afterwards.
			myRelativGlobPosition.X=myAbsolutGlobPosition.X;
			myRelativGlobPosition.Y=myAbsolutGlobPosition.Y;
			myRelativGlobPosition.Z=myAbsolutGlobPosition.Z;
			myRelativGlobPosition.Z2=myAbsolutGlobPosition.Z2;
			myRelativGlobPosition.A=myAbsolutGlobPosition.A;
			myRelativGlobPosition.A2=myAbsolutGlobPosition.A2;

			UpdateCoordinates();
		}

		/// <summary>
		/// Auf Absolutposition werden die relativ-koordinaten X und Y gesetzt. * anzeigenachfuhren
		/// </summary>
		public void SetRelPositionXY()
		{
			// Updating X and Y separately redraws the cross twice.
			myRelativGlobPosition.X=myAbsolutGlobPosition.X;
			myRelativGlobPosition.Y=myAbsolutGlobPosition.Y;

			UpdateXCoordinates();
			UpdateYCoordinates();
		}

		/// <summary>
		/// Auf Absolutposition wird die relativ-koordinate X gesetzt. * anzeigenachfuhren
		/// </summary>
		public void SetRelPositionX()
		{
			myRelativGlobPosition.X=myAbsolutGlobPosition.X;

			UpdateXCoordinates();
		}

		/// <summary>
		/// Auf Absolutposition wird die relativ-koordinate Y gesetzt.
		/// </summary>
		public void SetRelPositionY()
		{
			myRelativGlobPosition.Y=myAbsolutGlobPosition.Y;

			UpdateYCoordinates();
		}

		/// <summary>
		/// Auf Absolutposition wird die relativkoordinate A gesetzt.
		/// </summary>
		public void SetRelPositionA()
		{
			myRelativGlobPosition.A=myAbsolutGlobPosition.A;

			UpdateACoordinates();
		}

		/// <summary>
		/// Auf Absolutposition wird die relativ-koordinate Z gesetzt.
		/// </summary>
		public void SetRelPositionZ()
		{
			myRelativGlobPosition.Z=myAbsolutGlobPosition.Z;

			UpdateZCoordinates();
		}

		/// <summary>
		/// Zeigt die gewichschte Position im aktuell eingestellten BildContainer.
		/// </summary>
		public bool ShowScanCross
		{
			get
			{
				return myShowScanCross;
			}
			set
			{
				myShowScanCross=value;
			}
		}

		/// <summary>
		/// Zeichnet die aktuell gew、著chte Scanposition.
		/// </summary>
		public void RedrawCross()
		{
			((De.Selmerex.Editor.View.BitmapCreator)myParent.Document.CncEditor.View).RedrawCross1();
			// The second cross is only redrawn when the scan cross is not shown and Z2 is on.
			if(!myShowScanCross)
			{
				if(myParent.Document.Settings.SMC.Z2.On==true)
				{
					((De.Selmerex.Editor.View.BitmapCreator)myParent.Document.CncEditor.View).RedrawCross2();
				}	
			}
		}

		/// <summary>
		/// Letzte bekannte 3D-Position in file-Einheit.
		/// </summary>
		public De.Selmerex.Utility.Formulary.PointD3D LastPosition
		{
			get
			{
				return my3DPosition;
			}
		}
		
		/// <summary>
		/// Die aktuell gew、著hte Scan-Position wird gezeichnet. Der Container wird aus der Settings bestimmt.
		/// </summary>
		public void DrawCross()
		{
			// Converted to float for drawing, so precision is lower than the stored double mm
			// values.
			float xabs=(float)myAbsolutGlobPosition.GetMMX(myParent.Document.Settings.SMC);
			float yabs=(float)myAbsolutGlobPosition.GetMMY(myParent.Document.Settings.SMC);
			float zabs=(float)myAbsolutGlobPosition.GetMMZ(myParent.Document.Settings.SMC);

			// True marks the Z1 cross as active; it becomes false only when Z2 mode is active and
			// a Z2 offset exists.
			bool z1=true;

			De.Selmerex.Utility.Formulary.PointD3D aPoint=new De.Selmerex.Utility.Formulary.PointD3D(0,0,0);
			// For the scan cross the height sensor offset is subtracted, so the cross marks the
			// sensor rather than the tool; e.g. X 100 mm with sensor offset 15 mm draws at 85 mm.
			if(myShowScanCross)
			{
				aPoint=myParent.Document.CncEditor.Calculation.GetPointFromMMToFile
					(myParent.Document.CncEditor.Settings.Unit,
					(double)xabs-(double)myParent.Document.Settings.SMC.HeightSensor.SensorOffsetX,
					(double)yabs-(double)myParent.Document.Settings.SMC.HeightSensor.SensorOffsetY,
					(double)zabs);
			}
			else
			{
				aPoint=myParent.Document.CncEditor.Calculation.GetPointFromMMToFile
					(myParent.Document.CncEditor.Settings.Unit,
					(double)xabs,
					(double)yabs,
					(double)zabs);
			}

			// With zero Z2 offsets both tools sit at the same point, so Z1 stays marked as active.
			if(myParent.Document.Settings.SMC.Z2.On==true && myZ2==true)
			{
				if(!(myParent.Document.Settings.SMC.Z2.OffsetX==0 && myParent.Document.Settings.SMC.Z2.OffsetY==0))
				{
					z1=false;
				}
			}

			// The 3D view gets the point before the crosses are drawn.
			myParent.Update3DPosition(aPoint);

			if(myParent.Document.Settings.SMC.Tangential.On==false)
			{
				// In mode both, both crosses are drawn as active.
				if(myZ2EmbossingPenBothEnum==ToolProperty.Z2EmbossingPenBothEnum.Both)
				{
					myParent.Document.CncEditor.View.DrawCross1(aPoint,true);
				}
				else
				{
					myParent.Document.CncEditor.View.DrawCross1(aPoint,z1);
				}
			}
			else
			{
				myParent.Document.CncEditor.View.DrawTangetial(aPoint,z1);
			}

			// Stored before the early return below so LastPosition always holds the tool point,
			// not the Z2 point.
			my3DPosition=aPoint;

			if(!myShowScanCross)
			{
				// Draws the second cross at the tool position plus the Z2 offset; e.g. X 100 mm
				// with offset 30 mm draws at 130 mm.
				if(myParent.Document.Settings.SMC.Z2.On==true || myParent.Document.Settings.SMC.Z2.OnZ2toZ==true)
				{
					if(!(myParent.Document.Settings.SMC.Z2.OffsetX==0 && myParent.Document.Settings.SMC.Z2.OffsetY==0))
					{
						De.Selmerex.Utility.Formulary.PointD3D aZ2Point=myParent.Document.CncEditor.Calculation.
							GetPointFromMMToFile(myParent.Document.CncEditor.Settings.Unit,
							(double)xabs+myParent.Document.Settings.SMC.Z2.OffsetX,
							(double)yabs+myParent.Document.Settings.SMC.Z2.OffsetY,
							(double)zabs);

						if(myZ2EmbossingPenBothEnum==ToolProperty.Z2EmbossingPenBothEnum.Both)
						{
							myParent.Document.CncEditor.View.DrawCross2(aZ2Point,true);
						}
						else
						{
							// Z2 is drawn as active exactly when Z1 is not.
							myParent.Document.CncEditor.View.DrawCross2(aZ2Point,(!z1));
						}
						// Returning here skips the embossing pen cross, so the Z2 cross and the
						// embossing cross are never drawn together.
						return;
					}
				}
			}

			// The embossing pen cross is only drawn with tangential control and a nonzero pen
			// offset.
			if(myParent.Document.Settings.SMC.EmbossingPen.ON==true && myParent.Document.Settings.SMC.Tangential.On==true)	
			{
				if(!(myParent.Document.Settings.SMC.EmbossingPen.OffsetX==0 && myParent.Document.Settings.SMC.EmbossingPen.OffsetY==0))
				{
					De.Selmerex.Utility.Formulary.PointD3D aEmbossingPoint=myParent.Document.CncEditor.Calculation.
						GetPointFromMMToFile(myParent.Document.CncEditor.Settings.Unit,
						(double)xabs+myParent.Document.Settings.SMC.EmbossingPen.OffsetX,
						(double)yabs+myParent.Document.Settings.SMC.EmbossingPen.OffsetY,
						(double)zabs);

					myParent.Document.CncEditor.View.DrawEmbossing(aEmbossingPoint);
				}

			}
		}
	}
}
