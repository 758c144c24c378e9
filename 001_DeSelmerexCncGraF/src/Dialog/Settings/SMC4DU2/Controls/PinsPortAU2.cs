/*
 * Wraps the controls built in InitializeComponent behind plain properties, so the owning
 * DlgSMCSettingsU2 can read and write pin settings without touching the controls. Pin selections
 * pass through as combo box text, invert flags as CheckBox.Checked, the reference move order as an
 * int from 0 to 5, and the motor current choice as a bool. The parent given to the constructor is
 * kept and later read in two places. SetPins reads its axis and rotation settings to enable or
 * disable the X, Y and rotate checkboxes, and the reference assist button reads its Document.
 * SetPins therefore needs those parent settings in place before it is called.
 */
using System;
using System.Windows.Forms;
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls {
	public partial class PinsPortAU2 :  UserControl {
		/// <summary>
		/// Owning settings dialog, set only in the constructor and never null-checked, so SetPins
		/// and the button handler need a non-null parent.
		/// </summary>
		private DlgSMCSettingsU2 myParent = null;

		/// <summary>
		/// The only constructor, so this control always has its parent. The parent is stored before
		/// the controls are built.
		/// </summary>
		public PinsPortAU2(DlgSMCSettingsU2 aParent) {      //constructor
			this.myParent = aParent;
			InitializeComponent();
		}

		/// <summary>
		/// Changes only Enabled, never Checked. Disabled boxes keep their values, and the bool
		/// properties still read and write them. The Z and A checkboxes are never touched here.
		/// </summary>
		public void SetPins() {
			if (myParent.Axis.AUsed) {
				// With the A axis used and rotation on, the three rotate boxes are disabled. With
				// rotation off they are left as they were, since this branch has no else.
				if (myParent.RotateAxis.RotateOn) {
					this.checkBoxRotateDriveDirectionInvert.Enabled = false;
					this.checkBoxRotateReferenceDriveDirectionInvert.Enabled = false;
					this.checkBoxRotateReferenceSwitchInvert.Enabled = false;
				}

				// In the A-axis case, X and Y are always enabled, whatever XRotateAxis and
				// YRotateAxis say.
				this.checkBoxXDriveDirectionInvert.Enabled = true;		
				this.checkBoxXReferenceDriveDirectionInvert.Enabled = true;
				this.checkBoxXReferenceSwitchInvert.Enabled = true;	
				this.checkBoxYDriveDirectionInvert.Enabled = true;	
				this.checkBoxYReferenceDriveDirectionInvert.Enabled = true;
				this.checkBoxYReferenceSwitchInvert.Enabled = true;		


			} else {
				// Without the A axis, rotation decides per axis. For example, RotateOn with
				// XRotateAxis true and YRotateAxis false disables the three X boxes, enables the
				// three Y boxes and enables the rotate boxes.
				if (myParent.RotateAxis.RotateOn) {
					if (myParent.RotateAxis.XRotateAxis) {
						this.checkBoxXDriveDirectionInvert.Enabled = false;
						this.checkBoxXReferenceDriveDirectionInvert.Enabled = false;
						this.checkBoxXReferenceSwitchInvert.Enabled = false;	
					} else {
						this.checkBoxXDriveDirectionInvert.Enabled = true;		
						this.checkBoxXReferenceDriveDirectionInvert.Enabled = true;
						this.checkBoxXReferenceSwitchInvert.Enabled = true;	
					}

					if (myParent.RotateAxis.YRotateAxis) {
						this.checkBoxYDriveDirectionInvert.Enabled = false;	
						this.checkBoxYReferenceDriveDirectionInvert.Enabled = false;
						this.checkBoxYReferenceSwitchInvert.Enabled = false;	
					} else {
						this.checkBoxYDriveDirectionInvert.Enabled = true;	
						this.checkBoxYReferenceDriveDirectionInvert.Enabled = true;
						this.checkBoxYReferenceSwitchInvert.Enabled = true;		
					}

					this.checkBoxRotateDriveDirectionInvert.Enabled = true;	
					this.checkBoxRotateReferenceDriveDirectionInvert.Enabled = true;
					this.checkBoxRotateReferenceSwitchInvert.Enabled = true;

				} else {
					// Rotation off and no A axis: X and Y are usable and the rotate boxes are
					// greyed out.
					this.checkBoxXDriveDirectionInvert.Enabled = true;		
					this.checkBoxXReferenceDriveDirectionInvert.Enabled = true;
					this.checkBoxXReferenceSwitchInvert.Enabled = true;	
					this.checkBoxYDriveDirectionInvert.Enabled = true;	
					this.checkBoxYReferenceDriveDirectionInvert.Enabled = true;
					this.checkBoxYReferenceSwitchInvert.Enabled = true;	

					this.checkBoxRotateDriveDirectionInvert.Enabled = false;	
					this.checkBoxRotateReferenceDriveDirectionInvert.Enabled = false;
					this.checkBoxRotateReferenceSwitchInvert.Enabled = false;

				}

			}
			
		}

		#region properties
		/// <summary>
		/// Pin properties return and set the combo box Text directly. Nothing checks that the value
		/// is one of the resource-loaded items.
		/// </summary>
		public string SpindlePinNumber {
			get { 
				return this.comboBoxSpindlePinNumber.Text;
			}

			set { 
				this.comboBoxSpindlePinNumber.Text = value ;
			}
		}

		public string PumpPinNumber {
			get { 
				return this.comboBoxPumpPinNumber.Text;
			}

			set { 
				this.comboBoxPumpPinNumber.Text = value ;
			}
		}

		public string ClampingDevice {
			get { 
				return this.comboBoxClampingDevice.Text;
			}

			// After the assignment the combo is read back. If it reports empty text, "4" is
			// assigned instead. No other pin property has this fallback.
			set { 
				this.comboBoxClampingDevice.Text = value ;
				if (this.comboBoxClampingDevice.Text == "") {
					this.comboBoxClampingDevice.Text = "4";
				}
			}
		}

		public bool ClampingDeviceInvert {
			get { 
				return this.checkBoxClampingDeviceInvert.Checked;
			}

			set { 
				this.checkBoxClampingDeviceInvert.Checked = value ;
			}
		}

		/// <summary>
		/// Setting Checked works on a disabled CheckBox too, so values loaded into boxes that
		/// SetPins has disabled are kept.
		/// </summary>
		public bool XReferenceSwitchInvert {
			get { 
				return this.checkBoxXReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxXReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool YReferenceSwitchInvert {
			get { 
				return this.checkBoxYReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxYReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool ZReferenceSwitchInvert {
			get { 
				return this.checkBoxZReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxZReferenceSwitchInvert.Checked = value ;
			}
		}

		/// <summary>
		/// Backed by checkBoxZ2ReferenceSwitchInvert, although the property name leaves out
		/// "ReferenceSwitch". A2Invert follows the same pattern.
		/// </summary>
		public bool Z2Invert {
			get { 
				return this.checkBoxZ2ReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxZ2ReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool AReferenceSwitchInvert {
			get { 
				return this.checkBoxAReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxAReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool A2Invert {
			get { 
				return this.checkBoxA2ReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxA2ReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool RotateReferenceSwitchInvert {
			get { 
				return this.checkBoxRotateReferenceSwitchInvert.Checked;
			}

			set { 
				this.checkBoxRotateReferenceSwitchInvert.Checked = value ;
			}
		}

		public bool X2Invert {
			get { 
				return this.checkBoxX2Invert.Checked;
			}

			set { 
				this.checkBoxX2Invert.Checked = value ;
			}
		}

		public bool Y2Invert {
			get { 
				return this.checkBoxY2Invert.Checked;
			}

			set { 
				this.checkBoxY2Invert.Checked = value ;
			}
		}

		public bool ScanAreaInvert {
			get { 
				return this.checkBoxScanAreaInvert.Checked;
			}

			set { 
				this.checkBoxScanAreaInvert.Checked = value ;
			}
		}

		public string ScanAreaPinNumber {
			get { 
				return this.comboBoxScanAreaPin.Text;
			}

			set { 
				this.comboBoxScanAreaPin.Text = value ;
			}
		}

		public string MeasureZAutomaticallyPin {
			get { 
				return this.comboBoxMeasureZAutomaticallyPin.Text;
			}

			set { 
				this.comboBoxMeasureZAutomaticallyPin.Text = value ;
			}
		}

		public bool MeasureZAutomaticallyPinInvert {
			get { 
				return this.checkBoxMeasureZAutomaticallyPinInvert.Checked;
			}

			set { 
				this.checkBoxMeasureZAutomaticallyPinInvert.Checked = value ;
			}
		}

		public bool MeasureToolPinInvert {
			get { 
				return this.checkBoxMeasurePinInvert.Checked;
			}

			set { 
				this.checkBoxMeasurePinInvert.Checked = value ;
			}
		}

		public string MeasureToolPinNumber {
			get { 
				return this.comboBoxMeasureToolPin.Text;
			}

			set { 
				this.comboBoxMeasureToolPin.Text = value ;
			}
		}

		public bool Permanently {
			get { 
				return this.checkBoxPermanently.Checked;
			}

			set { 
				this.checkBoxPermanently.Checked = value ;
			}
		}

		public bool XReferenceDriveDirectionInvert {
			get { 
				return this.checkBoxXReferenceDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxXReferenceDriveDirectionInvert.Checked = value ;
			}
		}

		public bool YReferenceDriveDirectionInvert {
			get { 
				return this.checkBoxYReferenceDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxYReferenceDriveDirectionInvert.Checked = value ;
			}
		}

		public bool ZReferenceDriveDirectionInvert {
			get { 
				return this.checkBoxZReferenceDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxZReferenceDriveDirectionInvert.Checked = value ;
			}
		}

		public bool AReferenceDriveDirectionInvert {
			get { 
				return this.checkBoxAReferenceDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxAReferenceDriveDirectionInvert.Checked = value ;
			}
		}

		public bool RotateReferenceDriveDirectionInvert {
			get { 
				return this.checkBoxRotateReferenceDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxRotateReferenceDriveDirectionInvert.Checked = value ;
			}
		}

		public bool XDriveDirectionInvert {
			get { 
				return this.checkBoxXDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxXDriveDirectionInvert.Checked = value ;
			}
		}

		public bool YDriveDirectionInvert {
			get { 
				return this.checkBoxYDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxYDriveDirectionInvert.Checked = value ;
			}
		}

		public bool ZDriveDirectionInvert {
			get { 
				return this.checkBoxZDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxZDriveDirectionInvert.Checked = value ;
			}
		}

		public bool ADriveDirectionInvert {
			get { 
				return this.checkBoxADriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxADriveDirectionInvert.Checked = value ;
			}
		}

		public bool RotateDriveDirectionInvert {
			get { 
				return this.checkBoxRotateDriveDirectionInvert.Checked;
			}

			set { 
				this.checkBoxRotateDriveDirectionInvert.Checked = value ;
			}
		}

		public bool SpindleInvert {
			get { 
				return this.checkBoxSpindleInvert.Checked;
			}

			set { 
				this.checkBoxSpindleInvert.Checked = value ;
			}
		}

		public bool PumpInvert {
			get { 
				return this.checkBoxPumpInvert.Checked;
			}

			set { 
				this.checkBoxPumpInvert.Checked = value ;
			}
		}

		public bool ElectricInvert {
			get { 
				return this.checkBoxElectricInvert.Checked;
			}

			set { 
				this.checkBoxElectricInvert.Checked = value ;
			}
		}
		

		/// <summary>
		/// Reads the radio buttons in a fixed order: ZXYA gives 0, ZYXA 1, XZYA 2, YZXA 3, ZAXY 4
		/// and ZAYX 5. The first checked one wins, and if none is checked the result is 0. This
		/// numbering must match the setter below.
		/// </summary>
		public int ReferenceMoveSequenceXY {
			get {
				if (radioButtonradioButtonReferenceSequenceZXYA.Checked) {
					return 0;
				} else {

					if (radioButtonradioButtonReferenceSequenceZYXA.Checked) {
						return 1;
					} else {

						if (radioButtonradioButtonReferenceSequenceXZYA.Checked) {
							return 2;
						} else {

							if (radioButtonradioButtonReferenceSequenceYZXA.Checked) {
								return 3;
							} else {

								if (radioButtonradioButtonReferenceSequenceYZXA.Checked) {
									return 3;
								} else {
									if (radioButtonradioButtonReferenceSequenceZAXY.Checked) {
										return 4;
									} else {
										if (radioButtonradioButtonReferenceSequenceZAYX.Checked) {
										return 5;
										} else {
											return 0;
										}
									}
								}
							}
						}

					}
				}

					
			}
			// Inverse of the getter. Any value outside 0 to 5, such as 7 or -1, checks ZXYA, so it
			// reads back as 0. All six buttons sit in groupBoxMoveSequence, so checking one
			// unchecks the others.
			set {
				if (value == 0) {
					this.radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
				} else {
					if (value == 1) {
						this.radioButtonradioButtonReferenceSequenceZYXA.Checked = true;
					} else {
						if (value == 2) {
							this.radioButtonradioButtonReferenceSequenceXZYA.Checked = true;
						} else {
							if (value == 3) {
								this.radioButtonradioButtonReferenceSequenceYZXA.Checked = true;
							} else {
								if (value == 4) {
									this.radioButtonradioButtonReferenceSequenceZAXY.Checked = true;
								} else {
									if (value == 5) {
									this.radioButtonradioButtonReferenceSequenceZAYX.Checked = true;
										} else {
										this.radioButtonradioButtonReferenceSequenceZXYA.Checked = true;
										}
								}
							}
						}

					}
				}
			}

		}

		/// <summary>
		/// The axis input pin numbers, like the other pin properties, are plain combo box text with
		/// no conversion.
		/// </summary>
		public string PinNumberX {
			get {
				return this.comboBoxPinNumberX.Text;
			}
			set {
				this.comboBoxPinNumberX.Text = value;
			}
		}

		public string PinNumberY {
			get {
				return this.comboBoxPinNumberY.Text;
			}
			set {
				this.comboBoxPinNumberY.Text = value;
			}
		}
		public string PinNumberZ {
			get {
				return this.comboBoxPinNumberZ.Text;
			}
			set {
				this.comboBoxPinNumberZ.Text = value;
			}
		}

		public string PinNumberA {
			get {
				return this.comboBoxPinNumberA.Text;
			}
			set {
				this.comboBoxPinNumberA.Text = value;
			}
		}
		
		/// <summary>
		/// Only index 0 reads as true. Index 1 and no selection (-1) both read as false.
		/// </summary>
		public bool LimitingMotorCurrent {
			get {
				if (this.comboBoxLimitingMotorCurrent.SelectedIndex == 0) {
					return true;
				} else {
					return false;
				}
			}
			// Writes index 0 or 1, which relies on the combo box holding at least two items;
			// InitializeComponent adds exactly two.
			set {
				if (value) {
					this.comboBoxLimitingMotorCurrent.SelectedIndex = 0;
				} else {
					this.comboBoxLimitingMotorCurrent.SelectedIndex = 1;
				}
			}
		}
		#endregion

		#region EventHandler
		/// <summary>
		/// Opens DlgSwitchAssist modally with the parent's Document. Only an OK result goes on to
		/// create a SwitchAssistU2 over the same parent and call SetSwitchInvert. Any other result
		/// leaves every setting unchanged.
		/// </summary>
		private void buttonReferenceAssist_Click(object sender, EventArgs e) {
			De.Selmerex.SwitchAssist.Dialog.DlgSwitchAssist aDlg = new De.Selmerex.SwitchAssist.Dialog.DlgSwitchAssist(myParent.Document);
			DialogResult aResult = aDlg.ShowDialog(this);
			if (aResult == DialogResult.OK) {
				SwitchAssistU2 aAssistU2 = new SwitchAssistU2(myParent);
				aAssistU2.SetSwitchInvert();
				aAssistU2 = null;
			}
		}

		#endregion

	}
}
