/*
 * Handles manual jogging of the machine axes from form buttons and the Space key, switches the
 * spindle, pump and clamp outputs, and enables the jog option inputs. Each axis handler does
 * nothing while the manual move is interpolating. Otherwise radio buttons choose one of three
 * modes: stepwise stepping with C_StepInterval, stepping with interval 0 until release, or a
 * fixed-distance move. A distance move builds a StepList from the current position and hands it to
 * a Location. SerializeButtons pauses the external start signal, toggles one output inside a lock,
 * and then starts the signal again. SetMove and SetSpeed enable only the inputs that belong to the
 * checked radio button.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Resources;
using De.Selmerex.SMC4D.Basics;
using De.Selmerex.SMC4D.Move;

namespace De.Selmerex.CncGraF
{
	public partial class CncGraFApp : System.Windows.Forms.Form,SMC4D.I_Runtime
	{
		#region Manuelles Verschieben

		// X-MINUS
		private void buttonXMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Control.Update repaints the button at once, so the pressed look shows before the jog
			// starts. The X and Z handlers do this before any check. The Y handlers do it only in
			// the distance branch.
			buttonXMinus.Update();
			// Every jog handler ignores a press while Status is INTERPOLATION, so a manual jog
			// never starts on top of an interpolated move.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				// Mode selection shared by all axis handlers. radioButtonSpeed0 gives stepping
				// with C_StepInterval. radioButtonMoveOff gives stepping with interval 0. Any
				// other state gives a fixed-distance move. The axis index passed to Step is 0 for
				// X, 1 for Y, 2 for Z, 4 for A, 8 for the Z2-to-Z case and 9 for A2.
				if(radioButtonSpeed0.Checked)
				{
					// RunTime.Set(this) comes before Step in both stepping branches. The distance
					// branch does not call it and instead checks RunTime.IsRun() inside
					// MoveValueX.
					myDocument.RunTime.Set(this);
					// Arguments: axis 0, false for the minus direction, the XY speed from the
					// selected speed set, and C_StepInterval as the interval.
					myManualMove.Step(0,false,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					// This differs from the branch above only in the interval of 0. In this mode
					// buttonMouseUp or buttonSpaceUp calls Stop when the button or key is
					// released.
					myManualMove.Step(0,false,GetSpeedXY(),0);
				}
				else
				{
					// Distance mode: moves X by the amount from GetValue, away from the last known
					// position.
					MoveValueX(false);
				}
			}
		}

		/// <summary>
		/// Keyboard twin of the mouse handler. Only Space starts a jog and every other key is
		/// ignored. The release is handled by buttonSpaceUp.
		/// </summary>
		private void buttonXMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonXMinus.Update();
			// Both conditions must hold. A Space press during interpolation does nothing.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(0,false,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(0,false,GetSpeedXY(),0);
				}
				else
				{
					MoveValueX(false);
				}
			}
		}

		/// <summary>
		/// Builds a one-axis target from the last step of the current position and sends it as a
		/// move. The method returns without action while RunTime.IsRun() is true, so a repeated
		/// press during a running move is ignored.
		/// </summary>
		private void MoveValueX(bool aPlus)
		{
			if(!myDocument.RunTime.IsRun()){
				// RunDialogStatus(true) is called before the move list is built and sent.
				RunDialogStatus(true);
				double Value=0;
				// A new Location is built on every call. Its GetBegin list supplies the starting
				// position that the target is computed from.
				SMC4D.Positions.Location myAbsolut=new De.Selmerex.CncGraF.SMC4D.Positions.Location(this,true,true);
				De.Selmerex.SMC4D.Mill.StepList StepList=myAbsolut.GetBegin();
				// Reads the X of the last entry in the list, which therefore must hold at least
				// one step. Example: last X is 10.0 and GetValue returns 2.5, so plus gives 12.5
				// and minus gives 7.5.
				if(aPlus)Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).X+GetValue();
				else Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).X-GetValue();
				// The double result and the XY speed are narrowed to float for AddX. Only X is
				// appended, so the other axes keep their values from the begin list.
				StepList.AddX((float)Value,(float)GetSpeedXY());
				// Move takes the list with the begin steps followed by the new X step.
				myAbsolut.Move(StepList);
			}
		}

		// Y-PLUS
		private void buttonYPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Unlike the X handlers, the button is repainted only in the distance branch below.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Axis index 1 and true give Y in the plus direction at the XY speed.
					myManualMove.Step(1,true,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,true,GetSpeedXY(),0);
				}
				else
				{
					buttonYPlus.Update();
					MoveValueY(true);
				}
			}
		}

		private void buttonYPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Space starts the Y-plus jog. Its release goes through buttonSpaceUp.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,true,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,true,GetSpeedXY(),0);
				}
				else
				{
					buttonYPlus.Update();
					MoveValueY(true);
				}
			}
		}

		private void buttonYMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Y minus: axis 1 with false as the direction.
					myManualMove.Step(1,false,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,false,GetSpeedXY(),0);
				}
				else
				{
					buttonYMinus.Update();
					MoveValueY(false);
				}
			}
		}


		private void buttonYMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,false,GetSpeedXY(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(1,false,GetSpeedXY(),0);
				}
				else
				{
					buttonYMinus.Update();
					MoveValueY(false);
				}
			}
		}

		/// <summary>
		/// Same scheme as MoveValueX but on the Y coordinate, still using the XY speed.
		/// </summary>
		private void MoveValueY(bool aPlus)
		{
			if(!myDocument.RunTime.IsRun()){
				RunDialogStatus(true);
				double Value=0;
				SMC4D.Positions.Location myAbsolut=new De.Selmerex.CncGraF.SMC4D.Positions.Location(this,true,true);
				De.Selmerex.SMC4D.Mill.StepList StepList=myAbsolut.GetBegin();
				// Example: last Y is 4.0 and GetValue returns 1.0, so the target is 5.0 for plus
				// and 3.0 for minus.
				if(aPlus)Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).Y+GetValue();
				else Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).Y-GetValue();
				StepList.AddY((float)Value,(float)GetSpeedXY());
				myAbsolut.Move(StepList);
			}
		}

		// Z_PLUS

		private void buttonZPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonZPlus.Update();
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Z jogs use GetSpeedZ instead of the XY speed, with axis index 2.
					myManualMove.Step(2,true,GetSpeedZ(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,true,GetSpeedZ(),0);
				}
				else
				{
					// Distance mode on Z goes through MoveValueZ with the Z speed.
					MoveValueZ(true);
				}
			}
		}

		private void buttonZPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonZPlus.Update();
			// As with the other key handlers, the button is repainted even when the key is not
			// Space.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,true,GetSpeedZ(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,true,GetSpeedZ(),0);
				}
				else
				{
					MoveValueZ(true);
				}
			}
		}

		// Z_MINUS

		private void buttonZMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonZMinus.Update();
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,false,GetSpeedZ(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,false,GetSpeedZ(),0);
				}
				else
				{
					MoveValueZ(false);
				}
			}
		}

		private void buttonZMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonZMinus.Update();
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,false,GetSpeedZ(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(2,false,GetSpeedZ(),0);
				}
				else
				{
					MoveValueZ(false);
				}
			}
		}


		/// <summary>
		/// Same scheme as MoveValueX on the Z coordinate. The speed passed to AddZ comes from
		/// GetSpeedZ.
		/// </summary>
		private void MoveValueZ(bool aPlus)
		{
			if(!myDocument.RunTime.IsRun()){
				RunDialogStatus(true);
				double Value=0;
				SMC4D.Positions.Location myAbsolut=new De.Selmerex.CncGraF.SMC4D.Positions.Location(this,true,true);
				De.Selmerex.SMC4D.Mill.StepList StepList=myAbsolut.GetBegin();
				// Example: last Z is -2.0 and GetValue returns 0.5, so plus gives -1.5 and minus
				// gives -2.5.
				if(aPlus)Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).Z+GetValue();
				else Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).Z-GetValue();
				StepList.AddZ((float)Value,(float)GetSpeedZ());
				myAbsolut.Move(StepList);
			}
		}

		// Z2_PLUS

		private void buttonZ2Plus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Z2.On is tested first. If both it and OnZ2toZ are set, the Z2 button drives the A
			// axis path. If neither is set, the press does nothing.
			if(myDocument.Settings.SMC.Z2.On){
                buttonZ2Plus.Update();
                // With Z2.On set, this button behaves exactly like buttonAPlus.
                this.APlus();
            }
			else if(myDocument.Settings.SMC.Z2.OnZ2toZ)
			{
				// In the Z2-to-Z case the Z-plus button is repainted rather than the Z2 button.
				buttonZPlus.Update();
				if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
				{
					if(radioButtonSpeed0.Checked)
					{
						myDocument.RunTime.Set(this);
						// Axis index 8 at the Z speed. All other arguments match the Z-plus
						// handler.
						myManualMove.Step(8,true,GetSpeedZ(),C_StepInterval);
					}
					else if(radioButtonMoveOff.Checked)
					{
						myDocument.RunTime.Set(this);
						myManualMove.Step(8,true,GetSpeedZ(),0);
					}
					else
					{
						// A distance move in this case goes through MoveValueZ, so it moves Z
						// itself.
						MoveValueZ(true);
					}
				}
			}
		}

		private void buttonZ2Plus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(myDocument.Settings.SMC.Z2.On){
                buttonZ2Plus.Update();
                // APlusKey does the Space and interpolation checks, so this branch has no key test
                // of its own.
                this.APlusKey(e);
            }
			else if(myDocument.Settings.SMC.Z2.OnZ2toZ)
			{
				buttonZPlus.Update();
				// The key test sits inside the Z2-to-Z branch. The buttonZPlus repaint above
				// happens for any key.
				if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
				{
					if(radioButtonSpeed0.Checked)
					{
						myDocument.RunTime.Set(this);
						myManualMove.Step(8,true,GetSpeedZ(),C_StepInterval);
					}
					else if(radioButtonMoveOff.Checked)
					{
						myDocument.RunTime.Set(this);
						myManualMove.Step(8,true,GetSpeedZ(),0);
					}
					else
					{
						MoveValueZ(true);
					}
				}
			}
		}

		// Z2_MINUS

		private void buttonZ2Minus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mirror of the Z2-plus handler for the minus direction, with the same order of the
			// Z2.On and OnZ2toZ checks.
			if(myDocument.Settings.SMC.Z2.On){
                buttonZ2Minus.Update();
                this.AMinus();
            }
			else if(myDocument.Settings.SMC.Z2.OnZ2toZ)
			{
				buttonZMinus.Update();
				if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
				{
					if(radioButtonSpeed0.Checked)
					{
						myDocument.RunTime.Set(this);
						// Axis index 8 with false as the direction at the Z speed.
						myManualMove.Step(8,false,GetSpeedZ(),C_StepInterval);
					}
					else if(radioButtonMoveOff.Checked)
					{
						myDocument.RunTime.Set(this);
						myManualMove.Step(8,false,GetSpeedZ(),0);
					}
					else
					{
						MoveValueZ(false);
					}
				}
			}
		}

		private void buttonZ2Minus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// With Z2.On set, the key goes to AMinusKey, which checks for Space itself.
			if(myDocument.Settings.SMC.Z2.On){
                buttonZ2Minus.Update();
                this.AMinusKey(e);
            }
			else if(myDocument.Settings.SMC.Z2.OnZ2toZ)
			{
				buttonZMinus.Update();
				if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
				{
					if(radioButtonSpeed0.Checked)
					{
						myDocument.RunTime.Set(this);
						// Axis index 8, minus direction, Z speed, stepwise interval.
						myManualMove.Step(8,false,GetSpeedZ(),C_StepInterval);
					}
					else if(radioButtonMoveOff.Checked)
					{
						myDocument.RunTime.Set(this);
						myManualMove.Step(8,false,GetSpeedZ(),0);
					}
					else
					{
						MoveValueZ(false);
					}
				}
			}
		}

		// A_PLUS

		private void APlus()
		{
			// Shared by buttonAPlus and by the Z2-plus button when Z2.On is set, so both buttons
			// behave the same.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Axis index 4 at the speed from GetSpeedA.
					myManualMove.Step(4,true,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,true,GetSpeedA(),0);
				}
				else
				{
					// Distance mode on A goes through MoveValueA.
					MoveValueA(true);
				}
			}
		}

		/// <summary>
		/// Key variant of APlus. Only Space with no interpolation running starts the jog.
		/// </summary>
		private void APlusKey(System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,true,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,true,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(true);
				}
			}
		}

		// A_MINUS

		private void AMinus()
		{
			// Shared by buttonAMinus and by the Z2-minus button when Z2.On is set.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Axis index 4 with false as the direction.
					myManualMove.Step(4,false,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,false,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(false);
				}
			}
		}

		private void AMinusKey(System.Windows.Forms.KeyEventArgs e)
		{
			// Space-only, like the other key paths.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,false,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(4,false,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(false);
				}
			}
		}


		// Events
		private void buttonAPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Each A button event repaints its button and then forwards to the shared A method.
			// The key handlers pass the event on so the Space check happens there.
			buttonAPlus.Update();
			this.APlus();
		}

		private void buttonAPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonAPlus.Update();
			this.APlusKey(e);
		}

		private void buttonAMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonAMinus.Update();
			this.AMinus();
		}

		private void buttonAMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonAMinus.Update();
			this.AMinusKey(e);
		}


		/// <summary>
		/// Same scheme as MoveValueX on the A coordinate, using GetSpeedA. The A2 handlers also end
		/// up here in distance mode.
		/// </summary>
		private void MoveValueA(bool aPlus)
		{
			if(!myDocument.RunTime.IsRun()){
				RunDialogStatus(true);
				double Value=0;
				SMC4D.Positions.Location myAbsolut=new De.Selmerex.CncGraF.SMC4D.Positions.Location(this,true,true);
				De.Selmerex.SMC4D.Mill.StepList StepList=myAbsolut.GetBegin();
				// Example: last A is 90.0 and GetValue returns 15.0, so plus gives 105.0 and minus
				// gives 75.0.
				if(aPlus)Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).A+GetValue();
				else Value=((De.Selmerex.SMC4D.Mill.Step)StepList.List[StepList.List.Count-1]).A-GetValue();
				StepList.AddA((float)Value,(float)GetSpeedA());
				myAbsolut.Move(StepList);
			}
		}

		/// <summary>
		/// Starts from speed set 1 and overrides it only when set 2 or 3 is checked. Set 1 is
		/// therefore also returned when radioButtonSpeed0 is checked. Example: with set 3 checked
		/// and A3 at 200, the result is 200.
		/// </summary>
		private float GetSpeedA()
		{
			float Value=(float)floatingUpDownSpeedA1.Value;
			// The two ifs run in order, so if both set 2 and set 3 were checked, set 3 would win.
			if(radioButtonSpeed2.Checked)Value=(float)floatingUpDownSpeedA2.Value;
			if(radioButtonSpeed3.Checked)Value=(float)floatingUpDownSpeedA3.Value;
			return Value;
		}
		// A2_PLUS

		private void A2Plus()
		{
			// A2 uses axis index 9 with the A speed. Its distance fallback calls MoveValueA and
			// moves A.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					// Stepwise A2 jog in the plus direction.
					myManualMove.Step(9,true,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,true,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(true);
				}
			}
		}

		private void A2PlusKey(System.Windows.Forms.KeyEventArgs e)
		{
			// Only Space with no interpolation running starts the A2 jog.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,true,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,true,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(true);
				}
			}
		}

		// A2_MINUS

		private void A2Minus()
		{
			// A2 minus: axis 9 with false as the direction.
			if(myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,false,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,false,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(false);
				}
			}
		}

		private void A2MinusKey(System.Windows.Forms.KeyEventArgs e)
		{
			// Space-only key variant of A2Minus.
			if(e.KeyCode==Keys.Space&&myManualMove.Status!=ManualMoveStati.INTERPOLATION)
			{
				if(radioButtonSpeed0.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,false,GetSpeedA(),C_StepInterval);
				}
				else if(radioButtonMoveOff.Checked)
				{
					myDocument.RunTime.Set(this);
					myManualMove.Step(9,false,GetSpeedA(),0);
				}
				else
				{
					MoveValueA(false);
				}
			}
		}


		// Events
		private void buttonA2Plus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A2 button events repaint their button and forward to the shared A2 methods.
			buttonA2Plus.Update();
			this.A2Plus();
		}

		private void buttonA2Plus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonA2Plus.Update();
			this.A2PlusKey(e);
		}

		private void buttonA2Minus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			buttonA2Minus.Update();
			this.A2Minus();
		}

		private void buttonA2Minus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			buttonA2Minus.Update();
			this.A2MinusKey(e);
		}
		
		#endregion

		#region GeneralEvents
		
		// own events
		private void buttonSpaceUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only the release of Space counts. Other key-up events leave a running jog alone.
			if(e.KeyCode==Keys.Space)
			{
				// Release stops only continuous or stepwise jogs. A distance move keeps running to
				// its target. The external start signal, which SerializeButtons pauses, is
				// re-enabled here.
				if(this.radioButtonMoveOff.Checked||myManualMove.Slantwise||myManualMove.StepByStep)
				{
					myManualMove.Stop();
					myDocument.ExtStartSignal.Start();
				}
			}
		}

		private void buttonMouseUp(object sender, MouseEventArgs e)
		{
			// Runs on release of any mouse button. It uses the same stop condition as the Space
			// release.
			if(this.radioButtonMoveOff.Checked||myManualMove.Slantwise||myManualMove.StepByStep)
			{
				myManualMove.Stop();
				myDocument.ExtStartSignal.Start();
			}
		}

		private void buttonClampingDevice_Click(object sender, System.EventArgs e)
		{
			// SerializeButtons codes: 0 is spindle, 1 is pump, 2 is clamping device.
			this.SerializeButtons(2);
		}

		private void buttonSpindle_Click(object sender, System.EventArgs e)
		{
			this.SerializeButtons(0);
		}

		private void buttonPump_Click(object sender, System.EventArgs e)
		{
			this.SerializeButtons(1);
		}

		private void buttonSpindleSpeed_Click(object sender, EventArgs e)
		{
            // The spindle-speed popup is shown only when motor levels are enabled. Otherwise the
            // click does nothing.
            if (myDocument.Settings.MotorLevel.On)
            {
                // The dialog receives both the form and myManualMove. The popup is anchored to the
                // button.
                PopupControl.Popup p = new PopupControl.Popup(new De.Selmerex.CncGraF.Dialog.Move.SpindleSpeed(this, this.myManualMove));
                p.Show(this.buttonSpindleSpeed);
            }
		} 

		// serializes the button functions between SPINDLE, PUMP and TOOLHOLD
		private void SerializeButtons(int aButton)
		{
            // Locks the form so that spindle, pump and clamp switching cannot interleave.
            lock(this)
            {
                // Serialisierung

                // deaktivate Extern-Start while manualMove
                myDocument.ExtStartSignal.Stop();

                // SPINDEL
                if (aButton == 0)
                {
                    // Motor-Hoodcontrol when active and motor-hood is needed
                    bool On = (!ControlByte.IsOne(myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myDocument.Settings.Pins.Spindle));
                    // Blocks switching the spindle on while hood control is enabled and the hood
                    // pin reads as on. Switching it off is never blocked here, because the last
                    // condition requires the spindle bit to be clear.
                    if (myDocument.Settings.SMC.Hood.ON && myDocument.Connector.Get().IsPinOn(myDocument.Settings.SMC.Hood.Invert, (int)myDocument.Settings.SMC.Hood.Pin) && !ControlByte.IsOne(myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myDocument.Settings.Pins.Spindle))
                    {
                        // Returns early after enabling the external start signal again.
                        ShowOKAndIgnoreDisableMessageBoxes("cncGraF_187", 187, MessageBoxIcon.Warning);
                        // The external start signal has to be restarted here, because this early
                        // return skips the Start call at the end of the method.
                        myDocument.ExtStartSignal.Start();
                        return;
                    }

                    // Motorlevels 
                    if (myDocument.Settings.MotorLevel.On)
                    {
                        // On is true when the spindle bit is clear before this click, meaning the
                        // click is meant to switch the spindle on.
                        if (On)
                        {
                            // Switching on writes the manual level speed into the output bytes.
                            // Switching off clears SwitchByte2 instead, which turns all levels
                            // off.
                            myDocument.Settings.MotorLevel.SetMotorLevelOutByte(myDocument.CoordinateAdmin.AbsolutGlobPosition, myDocument.Settings.MotorLevel.ManuellLevelSpeed);
                        }
                        else
                        {
                            // switch off levels too
                            myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte2 = 0;
                        }

                    }

                    // motor security question
                    if (!ControlByte.IsOne(myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myDocument.Settings.Pins.Spindle)             // pyhsical switch orientation ------><-----------
                        && myDocument.Settings.Check.SpindleOn                                                      // SpindelCheck in Mill is needed >Settings>Mill>Spindle
                        && !ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_175", 168, "", MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) // warning window
                        )
                    {
                        // User-Abort
                    }
                    else
                    {
                        // spindle switch
                        this.myManualMove.SetRelay(myDocument.Settings.Pins.Spindle, !ControlByte.IsOne((int)Math.Pow(2, myDocument.Settings.Pins.Spindle - 1), myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte));
                    }

                    // enable/disable motorlevel - button
                    if (ControlByte.IsOne(myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte, myDocument.Settings.Pins.Spindle)
                        && myDocument.Settings.MotorLevel.On)
                    {
                        // The spindle relay was toggled above with mask 2^(pin-1), so pin 3 tests
                        // bit value 4. That toggle is skipped only when the spindle was off, the
                        // check is enabled and the user declined. This enable reads the bit after
                        // that toggle, so the speed button is on only while the spindle runs and
                        // motor levels are enabled.
                        this.buttonSpindleSpeed.Enabled = true;
                    }
                    else
                    {
                        // The clamp button enable that follows uses On from before the toggle.
                        // With On true it disables the clamp button even if the relay did not
                        // switch.
                        this.buttonSpindleSpeed.Enabled = false;
                    }

                    // enable/disable clampingdevice button
                    this.buttonClampingDevice.Enabled = !On;

                    // Update IO-Window
                    this.UpdatePinStatusInManualMove();
                }
                // PUMPE
                if (aButton == 1)
                {
                    // switch
                    this.myManualMove.SetRelay(myDocument.Settings.Pins.Pump, !ControlByte.IsOne((int)Math.Pow(2, myDocument.Settings.Pins.Pump - 1), myDocument.CoordinateAdmin.AbsolutGlobPosition.SwitchByte));

                    // Update IO-Window
                    this.UpdatePinStatusInManualMove();
                }
                // SPANNVORRICHTUNG
                if (aButton == 2)
                {
                    // security question
                    if (
                           this.myClampingDevice
                        || !myDocument.Settings.Check.ClampingDevice                        // Is Security check active?
                        || ShowYesNoAndIgnoreDisableMessageBoxes("cncGraF_168", 168, "", MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                        )
                    {
                        // switch
                        this.myClampingDevice = !this.myClampingDevice;

                        // The clamp toggles when it is currently set, or when the check is off, or
                        // when the user confirms. This means only the change away from the unset
                        // state asks a question. boolVar is the new state to write.
                        bool boolVar = this.myClampingDevice;

                        // invert?
                        if (myDocument.Settings.AutoToolChange.ClampingDevicePinInvert)
                        {
                            // With inversion configured, the level written to the pin is the
                            // opposite of the logical clamp state.
                            boolVar = !this.myClampingDevice;
                        }

                        // which output pin
                        switch (myDocument.Settings.AutoToolChange.ClampingDevicePin)
                        {
                            // The configured pin number maps to a switch pin: 1 goes to 1, 2 to 2,
                            // 3 to 4, 4 to 5 and 6 to 6. A value without a case sets no pin, while
                            // the logical state still toggles.
                            case 1:
                                this.mySwitch.SetPin(1, boolVar);
                                break;

                            case 2:
                                this.mySwitch.SetPin(2, boolVar);
                                break;

                            case 3:
                                this.mySwitch.SetPin(4, boolVar);
                                break;

                            case 4:
                                this.mySwitch.SetPin(5, boolVar);
                                break;

                            // A configured value of 6 writes to switch pin 6.
                            case 6:
                                this.mySwitch.SetPin(6, boolVar);
                                break;
                        }

                        // enable/disable spindle button
                        this.buttonSpindle.Enabled = !this.myClampingDevice;

                        // Update IO-Window
                        this.UpdatePinStatusInManualMove();
                    }
                }
                // Repaints the whole form after any switch, before the external start signal is
                // restarted.
                this.Update();

                // activate Extern-Start while manualMove
                myDocument.ExtStartSignal.Start();

            }
		}

		#endregion


		#region MoveDetailProperties

		/// <summary>
		/// All four distance radio buttons share SetMove, which reads the checked state again on
		/// each call.
		/// </summary>
		private void radioButtonMoveOff_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetMove();
		}

		private void radioButtonMove1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetMove();
		}

		private void radioButtonMove2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetMove();
		}

		private void radioButtonMove3_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetMove();
		}

		// De/Activate InputBoxes to enable constant move
		private void SetMove()
		{
			// Each branch enables only the distance input and its mm label for the chosen option.
			// MoveOff disables all three. If no option is checked, the enabled states are left
			// unchanged.
			if(radioButtonMoveOff.Checked)
			{
				this.floatingUpDownMove1.Enabled=false;
				this.floatingUpDownMove2.Enabled=false;
				this.floatingUpDownMove3.Enabled=false;
				this.labelMM1.Enabled=false;
				this.labelMM2.Enabled=false;
				this.labelMM3.Enabled=false;
			}
			if(radioButtonMove1.Checked)
			{
				this.floatingUpDownMove1.Enabled=true;
				this.floatingUpDownMove2.Enabled=false;
				this.floatingUpDownMove3.Enabled=false;
				this.labelMM1.Enabled=true;
				this.labelMM2.Enabled=false;
				this.labelMM3.Enabled=false;
			}
			if(radioButtonMove2.Checked)
			{
				this.floatingUpDownMove1.Enabled=false;
				this.floatingUpDownMove2.Enabled=true;
				this.floatingUpDownMove3.Enabled=false;
				this.labelMM1.Enabled=false;
				this.labelMM2.Enabled=true;
				this.labelMM3.Enabled=false;
			}
			if(radioButtonMove3.Checked)
			{
				this.floatingUpDownMove1.Enabled=false;
				this.floatingUpDownMove2.Enabled=false;
				this.floatingUpDownMove3.Enabled=true;
				this.labelMM1.Enabled=false;
				this.labelMM2.Enabled=false;
				this.labelMM3.Enabled=true;
			}
		}

		private void SetSpeed()
		{
			// radioButtonSpeed0 disables all three speed sets and panelRelMove. Each of Speed1,
			// Speed2 and Speed3 enables only its own XY, Z and A inputs and labels, and enables
			// panelRelMove.
			if(radioButtonSpeed0.Checked)
			{
				// drive first option
				this.label1XY.Enabled=false;
				this.label1Z.Enabled=false;
				this.label1A.Enabled=false;
				this.floatingUpDownSpeedXY1.Enabled=false;
				this.floatingUpDownSpeedZ1.Enabled=false;
				this.floatingUpDownSpeedA1.Enabled=false;

				// drive second option
				this.label2XY.Enabled=false;
				this.label2Z.Enabled=false;
				this.label2A.Enabled=false;
				this.floatingUpDownSpeedXY2.Enabled=false;
				this.floatingUpDownSpeedZ2.Enabled=false;
				this.floatingUpDownSpeedA2.Enabled=false;
				
				// drive thirf option
				this.label3XY.Enabled=false;
				this.label3Z.Enabled=false;
				this.label3A.Enabled=false;
				this.floatingUpDownSpeedXY3.Enabled=false;
				this.floatingUpDownSpeedZ3.Enabled=false;
				this.floatingUpDownSpeedA3.Enabled=false;

				// rel speed dis/enable
				panelRelMove.Enabled=false;
			}
			// Speed set 1 is enabled here, and GetSpeedA also falls back to set 1 when no higher
			// set is checked.
			if(radioButtonSpeed1.Checked)
			{
				// drive first option
				this.label1XY.Enabled=true;
				this.label1Z.Enabled=true;
				this.label1A.Enabled=true;
				this.floatingUpDownSpeedXY1.Enabled=true;
				this.floatingUpDownSpeedZ1.Enabled=true;
				this.floatingUpDownSpeedA1.Enabled=true;

				// drive second option
				this.label2XY.Enabled=false;
				this.label2Z.Enabled=false;
				this.label2A.Enabled=false;
				this.floatingUpDownSpeedXY2.Enabled=false;
				this.floatingUpDownSpeedZ2.Enabled=false;
				this.floatingUpDownSpeedA2.Enabled=false;
				
				// drive thirf option
				this.label3XY.Enabled=false;
				this.label3Z.Enabled=false;
				this.label3A.Enabled=false;
				this.floatingUpDownSpeedXY3.Enabled=false;
				this.floatingUpDownSpeedZ3.Enabled=false;
				this.floatingUpDownSpeedA3.Enabled=false;

				// rel speed dis/enable
				panelRelMove.Enabled=true;
			}
			// Enables set 2, which GetSpeedA reads when radioButtonSpeed2 is checked.
			if(radioButtonSpeed2.Checked)
			{
				// drive first option
				this.label1XY.Enabled=false;
				this.label1Z.Enabled=false;
				this.label1A.Enabled=false;
				this.floatingUpDownSpeedXY1.Enabled=false;
				this.floatingUpDownSpeedZ1.Enabled=false;
				this.floatingUpDownSpeedA1.Enabled=false;

				// drive second option
				this.label2XY.Enabled=true;
				this.label2Z.Enabled=true;
				this.label2A.Enabled=true;
				this.floatingUpDownSpeedXY2.Enabled=true;
				this.floatingUpDownSpeedZ2.Enabled=true;
				this.floatingUpDownSpeedA2.Enabled=true;
			
				// drive thirf option
				this.label3XY.Enabled=false;
				this.label3Z.Enabled=false;
				this.label3A.Enabled=false;
				this.floatingUpDownSpeedXY3.Enabled=false;
				this.floatingUpDownSpeedZ3.Enabled=false;
				this.floatingUpDownSpeedA3.Enabled=false;

				// rel speed dis/enable
				panelRelMove.Enabled=true;
			}
			// Enables set 3, which GetSpeedA reads when radioButtonSpeed3 is checked.
			if(radioButtonSpeed3.Checked)
			{
				// drive first option
				this.label1XY.Enabled=false;
				this.label1Z.Enabled=false;
				this.label1A.Enabled=false;
				this.floatingUpDownSpeedXY1.Enabled=false;
				this.floatingUpDownSpeedZ1.Enabled=false;
				this.floatingUpDownSpeedA1.Enabled=false;

				// drive second option
				this.label2XY.Enabled=false;
				this.label2Z.Enabled=false;
				this.label2A.Enabled=false;
				this.floatingUpDownSpeedXY2.Enabled=false;
				this.floatingUpDownSpeedZ2.Enabled=false;
				this.floatingUpDownSpeedA2.Enabled=false;
				
				// drive thirf option
				this.label3XY.Enabled=true;
				this.label3Z.Enabled=true;
				this.label3A.Enabled=true;
				this.floatingUpDownSpeedXY3.Enabled=true;
				this.floatingUpDownSpeedZ3.Enabled=true;
				this.floatingUpDownSpeedA3.Enabled=true;

				// rel speed dis/enable
				panelRelMove.Enabled=true;
			}
			// Runs after any branch, and also when no speed option is checked, so the stored
			// settings follow the dialog on every call.
			this.UpdateSettingsFromManualMoveDialog();
		}
		#endregion	// MoveDetailProperties
	}
}
