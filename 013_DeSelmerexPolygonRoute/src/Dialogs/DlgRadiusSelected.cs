/*
 * Settings dialog whose public properties read and write its controls, so a caller fills them
 * before showing it and reads them back afterward. Check-box and radio-button handlers keep
 * dependent inputs enabled only while their option is on. The Set button forwards to
 * OnSetRadiusEventHandler, so the caller decides what applying means.
 */
using System;
using System.Windows.Forms;

namespace De.Selmerex.PolygonRoute.Dialogs
{
	public partial class DlgRadiusSelected : Form
	{
		 public delegate void SetRadiusEventHandler();
			
		public DlgRadiusSelected(De.Selmerex.Help.HelpSettings aHelpSettings)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			myHelpSettings=aHelpSettings;
		}	
		public void EnableSetDelButtons(bool aEnable)
		{
			buttonSet.Enabled=aEnable;
		}
		
		public int Direction
		{
			get { return comboBoxDirection.SelectedIndex;}
			// Indexes outside 0..3, the four direction entries, are ignored and leave the
			// selection unchanged.
			set { if (0 <= value && value < 4)comboBoxDirection.SelectedIndex=value;}
		}
		
		public bool CollisionMonitoring
		{
			get { return checkBoxCollisionMonitoring.Checked;}
			set { checkBoxCollisionMonitoring.Checked=value;}
		}
		
		public bool TurnRadiusCalculacion
		{
			get { return checkBoxTurnRadiusCalculacion.Checked;}
			set { checkBoxTurnRadiusCalculacion.Checked=value;}
		}
		
		public bool WithoutRadius
		{
			get { return checkBoxContour.Checked;}
			set { checkBoxContour.Checked=value;}
		}
		
		public int StartPoint
		{
			get { return (int)numericUpDownStartPoint.Value;}
			// NumericUpDown throws when the value lies outside Minimum..Maximum, so set
			// StartPointMax first when the maximum must grow.
			set { numericUpDownStartPoint.Value=value;}
		}
		
		public int StartPointMax
		{
			set { numericUpDownStartPoint.Maximum=value;}
		}
		
		public string Tool
		{
			set { labelTool.Text=value;}
		}
		public byte SmoothFactor
		{
			get { return (byte)numericUpDownSmooth.Value;}
			// The designer limits this control to 1..99, so setting 0 or a value above 99 throws.
			set { numericUpDownSmooth.Value= (decimal)value;}
		}
		
		public bool Intersect
		{
			get { return checkBoxIntersectOn.Checked;}
			// Enables the group directly because CheckedChanged does not fire when the box already
			// holds the value.
			set { checkBoxIntersectOn.Checked= value;groupBoxIntersect.Enabled=value;}
		}
		
		public int IntersectType
		{ 
			get
			{
				if (radioButtonIntersectRadius.Checked)
					return 0;
				else if (radioButtonIntersectDiameter.Checked)
					return 1;
				// Returns 2, the millimetre option, whenever neither radius nor diameter is
				// checked.
				return 2;
			}
			set
			{
				// Values other than 0, 1 or 2 change nothing; each branch also sets the millimetre
				// field's enabled state itself.
				if (value==0)
				{
					radioButtonIntersectRadius.Checked = true;
					textBoxExIntersectMM.Enabled=false;
					labelMM.Enabled = false;
				}
				if (value==1)
				{
					radioButtonIntersectDiameter.Checked = true;
					textBoxExIntersectMM.Enabled=false;
					labelMM.Enabled = false;
				}
				if (value==2)
				{
					radioButtonIntersectMM.Checked = true;
					textBoxExIntersectMM.Enabled=true;
					labelMM.Enabled = true;
				}
			}		
		}
		public string IntersectValue
		{
			get { return textBoxExIntersectMM.Text;}
			set { textBoxExIntersectMM.Text= value;}
		}
		
		public bool SmoothOn
		{
			get { return checkBoxSmoothOn.Checked;}
			set 
			{
				checkBoxSmoothOn.Checked= value ;
				numericUpDownSmooth.Enabled=checkBoxSmoothOn.Checked;
			}
		}
		
		void checkBoxSmoothOn_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownSmooth.Enabled=checkBoxSmoothOn.Checked;
		}
		void checkBoxIntersectOn_CheckedChanged(object sender, EventArgs e)
		{
			 groupBoxIntersect.Enabled=checkBoxIntersectOn.Checked;
		}		
		void radioButtonIntersectMM_CheckedChanged(object sender, EventArgs e)
		{
			textBoxExIntersectMM.Enabled=radioButtonIntersectMM.Checked;
			labelMM.Enabled=radioButtonIntersectMM.Checked;
		}  
		void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		public event SetRadiusEventHandler OnSetRadiusEventHandler;
		void buttonSet_Click(object sender, EventArgs e)
		{
			// With no subscriber the click raises nothing here.
			if (OnSetRadiusEventHandler != null) { OnSetRadiusEventHandler();} 
		}

	}
}
