/*
 * A settings panel for automatic tool change. Each public property maps straight to one control,
 * so the owning dialog loads and saves values through these properties. SetAutoTool is the one
 * place that enables or disables the controls. It runs when the control is first created, when the
 * ON checkbox changes, and after each add or delete in the offset list. It also passes the ON
 * state to the parent's AutoToolSecury. The offset list numbers its rows from 0 or from 1,
 * depending on the TO checkbox, and renumbers every row when that checkbox changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls
{
	public class AutoTool : System.Windows.Forms.UserControl
	{
		#region Member
		/// <summary>
		/// Upper limit on rows in the offset list. The add handler refuses to add past this count,
		/// and SetAutoTool disables the Add button once the list reaches it.
		/// </summary>
		private const int C_AutoToolOffsetNumber = 32;

		/// <summary>
		/// Owning dialog. SetAutoTool uses it to reach AutoToolSecury, and the position button uses
		/// it to reach Document.CoordinateAdmin, so it must be non-null before the control is
		/// created.
		/// </summary>
		private DlgSMCSettings myParent;
		private System.Windows.Forms.GroupBox groupBoxPositionGroup;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionZ;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePositionX;
		private System.Windows.Forms.Button buttonSetAutoChangePostion;
		private System.Windows.Forms.GroupBox groupBoxPropertyGroup;
		private System.Windows.Forms.GroupBox groupBoxOffsetGroup;
		private System.Windows.Forms.Button buttonOffsetAutoChangeDel;
		private System.Windows.Forms.Label labelSelectTxxColor;
		private System.Windows.Forms.Label labelTxxColor;

		private System.Windows.Forms.NumericUpDown numericUpDownAutoChangeWaitTime;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeSpeed;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeWay;
		private System.Windows.Forms.CheckBox checkBoxAutoChangeON;
		private System.Windows.Forms.CheckBox checkBoxAutoChangeTO;
		private System.Windows.Forms.Button buttonOffsetAutoChangeAdd;
		private System.Windows.Forms.ListView listViewAutoChangeOffset;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeOffsetY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeOffsetX;
		private System.Windows.Forms.ColumnHeader columnHeaderTxx;
		private System.Windows.Forms.ColumnHeader columnHeaderOffsetX;
		private System.Windows.Forms.ColumnHeader columnHeaderOffsetY;
		private System.Windows.Forms.Label labelPositionXMM;
		private System.Windows.Forms.Label labelPositionYMM;
		private System.Windows.Forms.Label labelPositionZMM;
		private System.Windows.Forms.Label labelSpeedMMSec;
		private System.Windows.Forms.Label labelDistanceMM;
		private System.Windows.Forms.Label labelOffsetXMM;
		private System.Windows.Forms.Label labelOffsetYMM;
		private System.Windows.Forms.Label labelDistance;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.Label labelWaitTime;								
		private System.Windows.Forms.Label labelPositionY;
		private System.Windows.Forms.Label labelPositionZ;
		private System.Windows.Forms.Label labelPositionX;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.Label labelY;
		private LabelGradient.LabelGradient labelGradientAutoTool;
		private System.Windows.Forms.Label labelClampingDevice;
		private System.Windows.Forms.ComboBox comboBoxFreePuffOutput;
		private System.Windows.Forms.Label labelFreePuff;
		private System.Windows.Forms.Label labelMS;
		private De.Selmerex.TextBox.TextBoxEx textBoxExFreePuff;
		private System.Windows.Forms.GroupBox groupBoxFreePuff;
		private System.Windows.Forms.CheckBox checkBoxReference;
		private System.Windows.Forms.CheckBox checkBoxPermanently;
		private System.Windows.Forms.Label labelDistanceIn;
		private System.Windows.Forms.RadioButton radioButtonDistanceInZ;
		private System.Windows.Forms.RadioButton radioButtonDistanceInY;
		private System.Windows.Forms.RadioButton radioButtonDistanceInX;
		private System.Windows.Forms.Label labelDistanceXY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangeWayXY;
		private System.Windows.Forms.Label labelDistanceMMXY;
		private System.Windows.Forms.Label labelSpeedPU;
		private System.Windows.Forms.Label labelSpeedUpMMSec;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAutoChangePUSpeed;
		private DevExpress.XtraEditors.ColorEdit colorEditTxxColor;
		private DevExpress.XtraEditors.ColorEdit colorEditSelectedTxxColor;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructore/Destructore
		/// <summary>
		/// The parent is stored before InitializeComponent. The creation-time SetAutoTool call
		/// dereferences it.
		/// </summary>
		public AutoTool(DlgSMCSettings aParent)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			myParent = aParent;
			InitializeComponent();

		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Property
		public bool Reference
		{
			get 
			{
				return checkBoxReference.Checked;
			}
			set
			{
				checkBoxReference.Checked = value;
			}
		}
		/// <summary>
		/// Shares its checkbox with AutoChangeON. Setting either one to a different value raises
		/// CheckedChanged, which reruns SetAutoTool.
		/// </summary>
		public bool ON
		{
			get 
			{
				return checkBoxAutoChangeON.Checked;
			}
			set
			{
				checkBoxAutoChangeON.Checked = value;
			}
		}
		/// <summary>
		/// The setter updates the text box's enabled state itself, because CheckedChanged does not
		/// fire when the new value equals the current one.
		/// </summary>
		public bool FreePuffPermanently
		{
			get
			{
				return checkBoxPermanently.Checked;
			}
			set
			{
				checkBoxPermanently.Checked = value;
				textBoxExFreePuff.Enabled = !value;
			}
		}
		/// <summary>
		/// While the permanent option is checked, the duration text box is disabled, so the
		/// duration only matters when this option is off.
		/// </summary>
		private void checkBoxPermanently_CheckedChanged(object sender, System.EventArgs e)
		{
			textBoxExFreePuff.Enabled = !checkBoxPermanently.Checked;
		}
		public string FreePuff
		{
			get 
			{
				return textBoxExFreePuff.Text;
			}
			set
			{
				textBoxExFreePuff.Text = value;
			}
		}
		public string FreePuffOutput
		{
			get 
			{
				return comboBoxFreePuffOutput.Text;
			}
			set
			{
				comboBoxFreePuffOutput.Text = value;
				// If the assignment leaves the drop-down list with empty text, the first item is
				// selected instead, so the box always has a selection. This needs at least one
				// item; InitializeComponent adds two.
				if(comboBoxFreePuffOutput.Text == "")
				{
					comboBoxFreePuffOutput.SelectedIndex = 0;
				}
			}
		}
		public bool AutoChangeTO
		{
			get 
			{
				return checkBoxAutoChangeTO.Checked;
			}
			set
			{
				checkBoxAutoChangeTO.Checked = value;
			}
		}
		/// <summary>
		/// Returns the number given to the first offset row: 0 when TO is checked, 1 otherwise. For
		/// example, with three rows, TO checked gives 0, 1, 2 and unchecked gives 1, 2, 3.
		/// </summary>
		private int T0Begin()
		{
			if(checkBoxAutoChangeTO.Checked)
			{
				return(0);
			}
			return(1);
		}
		public string AutoChangeSpeed
		{
			get
			{
				return textBoxExAutoChangeSpeed.Text;
			}
			set
			{
				textBoxExAutoChangeSpeed.Text = value;
			}
		}
		public string AutoChangePUSpeed
		{
			get
			{
				return textBoxExAutoChangePUSpeed.Text;
			}
			set
			{
				textBoxExAutoChangePUSpeed.Text = value;
			}
		}

		public string AutoChangeWay
		{
			get
			{
				return textBoxExAutoChangeWay.Text;
			}
			set
			{
				textBoxExAutoChangeWay.Text = value;
			}
		}
		public string AutoChangeWayXY
		{
			get
			{
				return textBoxExAutoChangeWayXY.Text;
			}
			set
			{
				textBoxExAutoChangeWayXY.Text = value;
			}
		}
		public bool AutoChangeWayInX
		{
			get
			{
				return radioButtonDistanceInX.Checked;
			}
			set
			{
				radioButtonDistanceInX.Checked = value;
			}
		}
		public bool AutoChangeWayInY
		{
			get
			{
				return radioButtonDistanceInY.Checked;
			}
			set
			{
				radioButtonDistanceInY.Checked = value;
			}
		}
		public bool AutoChangeWayInZ
		{
			get
			{
				return radioButtonDistanceInZ.Checked;
			}
			set
			{
				radioButtonDistanceInZ.Checked = value;
			}
		}


		public bool AutoChangeON
		{
			get
			{
				return checkBoxAutoChangeON.Checked;
			}
			set
			{
				checkBoxAutoChangeON.Checked = value;
			}
		}
		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException for values outside its Minimum and
		/// Maximum. The designer sets these to 100 and 9000 with a step of 100, so callers must
		/// keep values within that range.
		/// </summary>
		public decimal AutoChangeWaitTime
		{
			get
			{
				return numericUpDownAutoChangeWaitTime.Value;
			}
			set
			{
				numericUpDownAutoChangeWaitTime.Value = value;
			}
		}
		public string AutoChangePositionX
		{
			get
			{
				return textBoxExAutoChangePositionX.Text;
			}
			set
			{
				textBoxExAutoChangePositionX.Text = value;
			}
		}
		public string AutoChangePositionY
		{
			get
			{
				return textBoxExAutoChangePositionY.Text;
			}
			set
			{
				textBoxExAutoChangePositionY.Text = value;
			}
		}
		public string AutoChangeOffsetX
		{
			get
			{
				return textBoxExAutoChangeOffsetX.Text;
			}
			set
			{
				textBoxExAutoChangeOffsetX.Text = value;
			}
		}
		public string AutoChangeOffsetY
		{
			get
			{
				return textBoxExAutoChangeOffsetY.Text;
			}
			set
			{
				textBoxExAutoChangeOffsetY.Text = value;
			}
		}
		public string AutoChangePositionZ
		{
			get
			{
				return textBoxExAutoChangePositionZ.Text;
			}
			set
			{
				textBoxExAutoChangePositionZ.Text = value;
			}
		}


		/// <summary>
		/// The new row is labelled with the current count plus T0Begin. For example, two rows with
		/// TO unchecked gives "3". The X and Y offsets are copied as raw text, and the row starts
		/// checked. SetAutoTool runs even when the list is already full, so the button states are
		/// refreshed either way.
		/// </summary>
		private void buttonOffsetAutoChangeAdd_Click(object sender, System.EventArgs e)
		{
			// maximum Anzahl TxxNummer?
			if (listViewAutoChangeOffset.Items.Count < C_AutoToolOffsetNumber)
			{
				System.Windows.Forms.ListViewItem li = new System.Windows.Forms.ListViewItem((listViewAutoChangeOffset.Items.Count+T0Begin()).ToString());
				li.SubItems.Add(this.textBoxExAutoChangeOffsetX.Text);
				li.SubItems.Add(this.textBoxExAutoChangeOffsetY.Text);
				li.Checked = true;
				this.listViewAutoChangeOffset.Items.Add(li);
				this.buttonOffsetAutoChangeDel.Enabled = true;
			}
			SetAutoTool();
		}
		/// <summary>
		/// Renumbers every row in place, using the same scheme as T0Begin. Row i gets the label i
		/// when TO is checked, or i+1 when it is not, so the labels stay consecutive after the
		/// setting changes.
		/// </summary>
		private void checkBoxAutoChangeTO_CheckedChanged(object sender, System.EventArgs e)
		{
			for( int i=0; i < this.listViewAutoChangeOffset.Items.Count; i++ )
			{
				System.Windows.Forms.ListViewItem li = this.listViewAutoChangeOffset.Items[i];
				if(checkBoxAutoChangeTO.Checked)
				{
					li.SubItems[0].Text = i.ToString();
				}
				else
				{
					li.SubItems[0].Text = (i+1).ToString();
				}
			}
		}
		/// <summary>
		/// Always removes the last row, so the labels of the remaining rows stay consecutive. The
		/// call relies on SetAutoTool disabling this button when the list is empty, because
		/// RemoveAt(-1) would throw.
		/// </summary>
		private void buttonOffsetAutoChangeDel_Click(object sender, System.EventArgs e)
		{
			this.listViewAutoChangeOffset.Items.RemoveAt(this.listViewAutoChangeOffset.Items.Count - 1);
			SetAutoTool();
		}
		private void checkBoxAutoChangeON_CheckedChanged(object sender, System.EventArgs e)
		{
			SetAutoTool();
		}
		/// <summary>
		/// Derives every control's enabled state from the ON checkbox and from the row count. Any
		/// code that changes either of these should call this method afterwards.
		/// </summary>
		private void SetAutoTool()
		{
			// Wert Setzen
			labelWaitTime.Enabled = labelDistance.Enabled = labelSpeed.Enabled = checkBoxAutoChangeON.Checked;
			labelSpeedPU.Enabled = checkBoxAutoChangeON.Checked;
			labelSpeedMMSec.Enabled = checkBoxAutoChangeON.Checked;
			labelSpeedUpMMSec.Enabled = checkBoxAutoChangeON.Checked;
			labelDistanceMM.Enabled = checkBoxAutoChangeON.Checked;
			checkBoxAutoChangeTO.Enabled = checkBoxAutoChangeON.Checked;
			labelTxxColor.Enabled = checkBoxAutoChangeON.Checked;
			labelSelectTxxColor.Enabled = checkBoxAutoChangeON.Checked;
			this.checkBoxReference.Enabled = checkBoxAutoChangeON.Checked;
			this.groupBoxFreePuff.Enabled = checkBoxAutoChangeON.Checked;
			groupBoxPositionGroup.Enabled = checkBoxAutoChangeON.Checked;
			groupBoxOffsetGroup.Enabled = checkBoxAutoChangeON.Checked;
			numericUpDownAutoChangeWaitTime.Enabled = checkBoxAutoChangeON.Checked;
			checkBoxAutoChangeTO.Enabled = checkBoxAutoChangeON.Checked;
			textBoxExAutoChangeSpeed.Enabled = checkBoxAutoChangeON.Checked;
			textBoxExAutoChangePUSpeed.Enabled = checkBoxAutoChangeON.Checked;
			textBoxExAutoChangeWay.Enabled = checkBoxAutoChangeON.Checked;
			this.colorEditTxxColor.Enabled = checkBoxAutoChangeON.Checked;
			this.colorEditSelectedTxxColor.Enabled = checkBoxAutoChangeON.Checked;
			labelDistanceIn.Enabled = checkBoxAutoChangeON.Checked;
			// The XY distance controls need two conditions: auto change is on, and the distance
			// axis is not Z. When ON is cleared they are disabled whatever the radio buttons say.
			if (checkBoxAutoChangeON.Checked ==false)
			{
				labelDistanceXY.Enabled = checkBoxAutoChangeON.Checked;
				labelDistanceMMXY.Enabled = checkBoxAutoChangeON.Checked;
				textBoxExAutoChangeWayXY.Enabled = checkBoxAutoChangeON.Checked;
			}
			else
			{
				labelDistanceXY.Enabled = !radioButtonDistanceInZ.Checked;
				labelDistanceMMXY.Enabled = !radioButtonDistanceInZ.Checked;
				textBoxExAutoChangeWayXY.Enabled = !radioButtonDistanceInZ.Checked;
			}
			radioButtonDistanceInX.Enabled = checkBoxAutoChangeON.Checked;
			radioButtonDistanceInY.Enabled = checkBoxAutoChangeON.Checked;
			radioButtonDistanceInZ.Enabled = checkBoxAutoChangeON.Checked;




			// Delete is enabled only when there is at least one row. Add is enabled only below
			// C_AutoToolOffsetNumber. For example, 32 rows disables Add and 0 rows disables
			// Delete.
			if(this.listViewAutoChangeOffset.Items.Count > 0)
			{
				buttonOffsetAutoChangeDel.Enabled = true;
				if(listViewAutoChangeOffset.Items.Count >= C_AutoToolOffsetNumber)
				{
					buttonOffsetAutoChangeAdd.Enabled = false;
				}
				else
				{
					buttonOffsetAutoChangeAdd.Enabled = true;
				}
			}
			else
			{
				buttonOffsetAutoChangeAdd.Enabled = true;
				buttonOffsetAutoChangeDel.Enabled = false;
			}
			// Passes the ON state to the parent's AutoToolSecury page so both pages stay
			// consistent.
			this.myParent.AutoToolSecury.SetEnabled(checkBoxAutoChangeON.Checked);
		}

		/// <summary>
		/// Only the Z radio button has this handler. Moving between Z and X or Y always flips Z,
		/// while moving between X and Y leaves the XY controls enabled, as they should be.
		/// </summary>
		private void radioButtonDistanceInZ_CheckedChanged(object sender, System.EventArgs e)
		{
			labelDistanceXY.Enabled = !radioButtonDistanceInZ.Checked;
			labelDistanceMMXY.Enabled = !radioButtonDistanceInZ.Checked;
			textBoxExAutoChangeWayXY.Enabled = !radioButtonDistanceInZ.Checked;		
		}

		/// <summary>
		/// The colour goes in and out as a packed 32-bit ARGB integer. Color.FromArgb(int) and
		/// ToArgb keep alpha, red, green and blue, so a value survives a save and reload.
		/// </summary>
		public int SelectedTxxArgb
		{
			get 
			{
				return this.colorEditSelectedTxxColor.Color.ToArgb();
			}
			set
			{
				this.colorEditSelectedTxxColor.Color = Color.FromArgb(value);
			}
		}
		public int TxxArgb
		{
			get 
			{
				return this.colorEditTxxColor.Color.ToArgb();
			}
			set
			{
				this.colorEditTxxColor.Color = Color.FromArgb(value);
			}
		}
		/// <summary>
		/// Returns the live ListView, not a copy. Callers read the rows and their check states
		/// directly, and any rows they add or remove bypass the button refresh done by SetAutoTool.
		/// </summary>
		public ListView AutoToolOffset
		{
			get 
			{
				return this.listViewAutoChangeOffset;
			}

		}

		/// <summary>
		/// Copies the parent document's current absolute X, Y and Z into the position fields, using
		/// the default ToString formatting of each value.
		/// </summary>
		private void buttonSetAutoChangePostion_Click(object sender, System.EventArgs e)
		{
			textBoxExAutoChangePositionX.Text = this.myParent.Document.CoordinateAdmin.GetAbsolutX().ToString();
			textBoxExAutoChangePositionY.Text = this.myParent.Document.CoordinateAdmin.GetAbsolutY().ToString();
			textBoxExAutoChangePositionZ.Text = this.myParent.Document.CoordinateAdmin.GetAbsolutZ().ToString();

		}
		#endregion
		#region Event
		/// <summary>
		/// SetAutoTool runs before the base call, so values the dialog set through the properties
		/// before the control was shown already show up in the enabled states when the control
		/// first appears.
		/// </summary>
		protected override void OnCreateControl()
		{
			SetAutoTool();
			base.OnCreateControl ();
		}
		#endregion

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoTool));
			this.groupBoxPositionGroup = new System.Windows.Forms.GroupBox();
			this.labelPositionY = new System.Windows.Forms.Label();
			this.textBoxExAutoChangePositionZ = new De.Selmerex.TextBox.TextBoxEx();
			this.labelPositionXMM = new System.Windows.Forms.Label();
			this.labelPositionZ = new System.Windows.Forms.Label();
			this.labelPositionYMM = new System.Windows.Forms.Label();
			this.textBoxExAutoChangePositionY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelPositionZMM = new System.Windows.Forms.Label();
			this.labelPositionX = new System.Windows.Forms.Label();
			this.textBoxExAutoChangePositionX = new De.Selmerex.TextBox.TextBoxEx();
			this.buttonSetAutoChangePostion = new System.Windows.Forms.Button();
			this.groupBoxPropertyGroup = new System.Windows.Forms.GroupBox();
			this.labelSpeedPU = new System.Windows.Forms.Label();
			this.labelSpeedUpMMSec = new System.Windows.Forms.Label();
			this.labelDistanceXY = new System.Windows.Forms.Label();
			this.textBoxExAutoChangePUSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExAutoChangeWayXY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelDistanceMMXY = new System.Windows.Forms.Label();
			this.labelDistanceIn = new System.Windows.Forms.Label();
			this.radioButtonDistanceInZ = new System.Windows.Forms.RadioButton();
			this.radioButtonDistanceInY = new System.Windows.Forms.RadioButton();
			this.radioButtonDistanceInX = new System.Windows.Forms.RadioButton();
			this.checkBoxReference = new System.Windows.Forms.CheckBox();
			this.labelSelectTxxColor = new System.Windows.Forms.Label();
			this.labelTxxColor = new System.Windows.Forms.Label();
			this.labelSpeedMMSec = new System.Windows.Forms.Label();
			this.labelDistance = new System.Windows.Forms.Label();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.labelWaitTime = new System.Windows.Forms.Label();
			this.numericUpDownAutoChangeWaitTime = new System.Windows.Forms.NumericUpDown();
			this.textBoxExAutoChangeSpeed = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExAutoChangeWay = new De.Selmerex.TextBox.TextBoxEx();
			this.labelDistanceMM = new System.Windows.Forms.Label();
			this.checkBoxAutoChangeON = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoChangeTO = new System.Windows.Forms.CheckBox();
			this.groupBoxOffsetGroup = new System.Windows.Forms.GroupBox();
			this.buttonOffsetAutoChangeDel = new System.Windows.Forms.Button();
			this.buttonOffsetAutoChangeAdd = new System.Windows.Forms.Button();
			this.listViewAutoChangeOffset = new System.Windows.Forms.ListView();
			this.columnHeaderTxx = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderOffsetX = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderOffsetY = new System.Windows.Forms.ColumnHeader();
			this.textBoxExAutoChangeOffsetY = new De.Selmerex.TextBox.TextBoxEx();
			this.labelX = new System.Windows.Forms.Label();
			this.textBoxExAutoChangeOffsetX = new De.Selmerex.TextBox.TextBoxEx();
			this.labelY = new System.Windows.Forms.Label();
			this.labelOffsetXMM = new System.Windows.Forms.Label();
			this.labelOffsetYMM = new System.Windows.Forms.Label();
			this.labelGradientAutoTool = new LabelGradient.LabelGradient();
			this.textBoxExFreePuff = new De.Selmerex.TextBox.TextBoxEx();
			this.labelMS = new System.Windows.Forms.Label();
			this.labelFreePuff = new System.Windows.Forms.Label();
			this.comboBoxFreePuffOutput = new System.Windows.Forms.ComboBox();
			this.labelClampingDevice = new System.Windows.Forms.Label();
			this.groupBoxFreePuff = new System.Windows.Forms.GroupBox();
			this.checkBoxPermanently = new System.Windows.Forms.CheckBox();
			this.colorEditTxxColor = new DevExpress.XtraEditors.ColorEdit();
			this.colorEditSelectedTxxColor = new DevExpress.XtraEditors.ColorEdit();
			this.groupBoxPositionGroup.SuspendLayout();
			this.groupBoxPropertyGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoChangeWaitTime)).BeginInit();
			this.groupBoxOffsetGroup.SuspendLayout();
			this.groupBoxFreePuff.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditTxxColor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditSelectedTxxColor.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxPositionGroup
			// 
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionY);
			this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionZ);
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionXMM);
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionZ);
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionYMM);
			this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionY);
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionZMM);
			this.groupBoxPositionGroup.Controls.Add(this.labelPositionX);
			this.groupBoxPositionGroup.Controls.Add(this.textBoxExAutoChangePositionX);
			this.groupBoxPositionGroup.Controls.Add(this.buttonSetAutoChangePostion);
			resources.ApplyResources(this.groupBoxPositionGroup, "groupBoxPositionGroup");
			this.groupBoxPositionGroup.Name = "groupBoxPositionGroup";
			this.groupBoxPositionGroup.TabStop = false;
			// 
			// labelPositionY
			// 
			this.labelPositionY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionY, "labelPositionY");
			this.labelPositionY.Name = "labelPositionY";
			// 
			// textBoxExAutoChangePositionZ
			// 
			this.textBoxExAutoChangePositionZ.DecimalOnly = true;
			this.textBoxExAutoChangePositionZ.DefaultText = true;
			this.textBoxExAutoChangePositionZ.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangePositionZ, "textBoxExAutoChangePositionZ");
			this.textBoxExAutoChangePositionZ.Name = "textBoxExAutoChangePositionZ";
			this.textBoxExAutoChangePositionZ.SignDecimalOnly = false;
			// 
			// labelPositionXMM
			// 
			this.labelPositionXMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionXMM, "labelPositionXMM");
			this.labelPositionXMM.Name = "labelPositionXMM";
			// 
			// labelPositionZ
			// 
			this.labelPositionZ.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionZ, "labelPositionZ");
			this.labelPositionZ.Name = "labelPositionZ";
			// 
			// labelPositionYMM
			// 
			this.labelPositionYMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionYMM, "labelPositionYMM");
			this.labelPositionYMM.Name = "labelPositionYMM";
			// 
			// textBoxExAutoChangePositionY
			// 
			this.textBoxExAutoChangePositionY.DecimalOnly = true;
			this.textBoxExAutoChangePositionY.DefaultText = true;
			this.textBoxExAutoChangePositionY.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangePositionY, "textBoxExAutoChangePositionY");
			this.textBoxExAutoChangePositionY.Name = "textBoxExAutoChangePositionY";
			this.textBoxExAutoChangePositionY.SignDecimalOnly = false;
			// 
			// labelPositionZMM
			// 
			this.labelPositionZMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionZMM, "labelPositionZMM");
			this.labelPositionZMM.Name = "labelPositionZMM";
			// 
			// labelPositionX
			// 
			this.labelPositionX.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelPositionX, "labelPositionX");
			this.labelPositionX.Name = "labelPositionX";
			// 
			// textBoxExAutoChangePositionX
			// 
			this.textBoxExAutoChangePositionX.DecimalOnly = true;
			this.textBoxExAutoChangePositionX.DefaultText = true;
			this.textBoxExAutoChangePositionX.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangePositionX, "textBoxExAutoChangePositionX");
			this.textBoxExAutoChangePositionX.Name = "textBoxExAutoChangePositionX";
			this.textBoxExAutoChangePositionX.SignDecimalOnly = false;
			// 
			// buttonSetAutoChangePostion
			// 
			resources.ApplyResources(this.buttonSetAutoChangePostion, "buttonSetAutoChangePostion");
			this.buttonSetAutoChangePostion.Name = "buttonSetAutoChangePostion";
			this.buttonSetAutoChangePostion.Click += new System.EventHandler(this.buttonSetAutoChangePostion_Click);
			// 
			// groupBoxPropertyGroup
			// 
			this.groupBoxPropertyGroup.Controls.Add(this.colorEditSelectedTxxColor);
			this.groupBoxPropertyGroup.Controls.Add(this.colorEditTxxColor);
			this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedPU);
			this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedUpMMSec);
			this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceXY);
			this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangePUSpeed);
			this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeWayXY);
			this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceMMXY);
			this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceIn);
			this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInZ);
			this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInY);
			this.groupBoxPropertyGroup.Controls.Add(this.radioButtonDistanceInX);
			this.groupBoxPropertyGroup.Controls.Add(this.checkBoxReference);
			this.groupBoxPropertyGroup.Controls.Add(this.labelSelectTxxColor);
			this.groupBoxPropertyGroup.Controls.Add(this.labelTxxColor);
			this.groupBoxPropertyGroup.Controls.Add(this.labelSpeedMMSec);
			this.groupBoxPropertyGroup.Controls.Add(this.labelDistance);
			this.groupBoxPropertyGroup.Controls.Add(this.labelSpeed);
			this.groupBoxPropertyGroup.Controls.Add(this.labelWaitTime);
			this.groupBoxPropertyGroup.Controls.Add(this.numericUpDownAutoChangeWaitTime);
			this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeSpeed);
			this.groupBoxPropertyGroup.Controls.Add(this.textBoxExAutoChangeWay);
			this.groupBoxPropertyGroup.Controls.Add(this.labelDistanceMM);
			this.groupBoxPropertyGroup.Controls.Add(this.checkBoxAutoChangeON);
			this.groupBoxPropertyGroup.Controls.Add(this.checkBoxAutoChangeTO);
			resources.ApplyResources(this.groupBoxPropertyGroup, "groupBoxPropertyGroup");
			this.groupBoxPropertyGroup.Name = "groupBoxPropertyGroup";
			this.groupBoxPropertyGroup.TabStop = false;
			// 
			// labelSpeedPU
			// 
			this.labelSpeedPU.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelSpeedPU, "labelSpeedPU");
			this.labelSpeedPU.Name = "labelSpeedPU";
			// 
			// labelSpeedUpMMSec
			// 
			this.labelSpeedUpMMSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelSpeedUpMMSec, "labelSpeedUpMMSec");
			this.labelSpeedUpMMSec.Name = "labelSpeedUpMMSec";
			// 
			// labelDistanceXY
			// 
			this.labelDistanceXY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelDistanceXY, "labelDistanceXY");
			this.labelDistanceXY.Name = "labelDistanceXY";
			// 
			// textBoxExAutoChangePUSpeed
			// 
			this.textBoxExAutoChangePUSpeed.DecimalOnly = true;
			this.textBoxExAutoChangePUSpeed.DefaultText = true;
			this.textBoxExAutoChangePUSpeed.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangePUSpeed, "textBoxExAutoChangePUSpeed");
			this.textBoxExAutoChangePUSpeed.Name = "textBoxExAutoChangePUSpeed";
			this.textBoxExAutoChangePUSpeed.SignDecimalOnly = false;
			// 
			// textBoxExAutoChangeWayXY
			// 
			this.textBoxExAutoChangeWayXY.DecimalOnly = false;
			this.textBoxExAutoChangeWayXY.DefaultText = true;
			this.textBoxExAutoChangeWayXY.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangeWayXY, "textBoxExAutoChangeWayXY");
			this.textBoxExAutoChangeWayXY.Name = "textBoxExAutoChangeWayXY";
			this.textBoxExAutoChangeWayXY.SignDecimalOnly = true;
			// 
			// labelDistanceMMXY
			// 
			this.labelDistanceMMXY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelDistanceMMXY, "labelDistanceMMXY");
			this.labelDistanceMMXY.Name = "labelDistanceMMXY";
			// 
			// labelDistanceIn
			// 
			this.labelDistanceIn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelDistanceIn, "labelDistanceIn");
			this.labelDistanceIn.Name = "labelDistanceIn";
			// 
			// radioButtonDistanceInZ
			// 
			resources.ApplyResources(this.radioButtonDistanceInZ, "radioButtonDistanceInZ");
			this.radioButtonDistanceInZ.Checked = true;
			this.radioButtonDistanceInZ.Name = "radioButtonDistanceInZ";
			this.radioButtonDistanceInZ.TabStop = true;
			this.radioButtonDistanceInZ.UseVisualStyleBackColor = true;
			this.radioButtonDistanceInZ.CheckedChanged += new System.EventHandler(this.radioButtonDistanceInZ_CheckedChanged);
			// 
			// radioButtonDistanceInY
			// 
			resources.ApplyResources(this.radioButtonDistanceInY, "radioButtonDistanceInY");
			this.radioButtonDistanceInY.Name = "radioButtonDistanceInY";
			this.radioButtonDistanceInY.UseVisualStyleBackColor = true;
			// 
			// radioButtonDistanceInX
			// 
			resources.ApplyResources(this.radioButtonDistanceInX, "radioButtonDistanceInX");
			this.radioButtonDistanceInX.Name = "radioButtonDistanceInX";
			this.radioButtonDistanceInX.UseVisualStyleBackColor = true;
			// 
			// checkBoxReference
			// 
			resources.ApplyResources(this.checkBoxReference, "checkBoxReference");
			this.checkBoxReference.Name = "checkBoxReference";
			this.checkBoxReference.UseVisualStyleBackColor = true;
			// 
			// labelSelectTxxColor
			// 
			this.labelSelectTxxColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelSelectTxxColor, "labelSelectTxxColor");
			this.labelSelectTxxColor.Name = "labelSelectTxxColor";
			// 
			// labelTxxColor
			// 
			this.labelTxxColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelTxxColor, "labelTxxColor");
			this.labelTxxColor.Name = "labelTxxColor";
			// 
			// labelSpeedMMSec
			// 
			this.labelSpeedMMSec.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelSpeedMMSec, "labelSpeedMMSec");
			this.labelSpeedMMSec.Name = "labelSpeedMMSec";
			// 
			// labelDistance
			// 
			this.labelDistance.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelDistance, "labelDistance");
			this.labelDistance.Name = "labelDistance";
			// 
			// labelSpeed
			// 
			this.labelSpeed.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelSpeed, "labelSpeed");
			this.labelSpeed.Name = "labelSpeed";
			// 
			// labelWaitTime
			// 
			this.labelWaitTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelWaitTime, "labelWaitTime");
			this.labelWaitTime.Name = "labelWaitTime";
			// 
			// numericUpDownAutoChangeWaitTime
			// 
			this.numericUpDownAutoChangeWaitTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			resources.ApplyResources(this.numericUpDownAutoChangeWaitTime, "numericUpDownAutoChangeWaitTime");
			this.numericUpDownAutoChangeWaitTime.Maximum = new decimal(new int[] {
            9000,
            0,
            0,
            0});
			this.numericUpDownAutoChangeWaitTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDownAutoChangeWaitTime.Name = "numericUpDownAutoChangeWaitTime";
			this.numericUpDownAutoChangeWaitTime.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			// 
			// textBoxExAutoChangeSpeed
			// 
			this.textBoxExAutoChangeSpeed.DecimalOnly = true;
			this.textBoxExAutoChangeSpeed.DefaultText = true;
			this.textBoxExAutoChangeSpeed.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangeSpeed, "textBoxExAutoChangeSpeed");
			this.textBoxExAutoChangeSpeed.Name = "textBoxExAutoChangeSpeed";
			this.textBoxExAutoChangeSpeed.SignDecimalOnly = false;
			// 
			// textBoxExAutoChangeWay
			// 
			this.textBoxExAutoChangeWay.DecimalOnly = true;
			this.textBoxExAutoChangeWay.DefaultText = true;
			this.textBoxExAutoChangeWay.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangeWay, "textBoxExAutoChangeWay");
			this.textBoxExAutoChangeWay.Name = "textBoxExAutoChangeWay";
			this.textBoxExAutoChangeWay.SignDecimalOnly = false;
			// 
			// labelDistanceMM
			// 
			this.labelDistanceMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelDistanceMM, "labelDistanceMM");
			this.labelDistanceMM.Name = "labelDistanceMM";
			// 
			// checkBoxAutoChangeON
			// 
			resources.ApplyResources(this.checkBoxAutoChangeON, "checkBoxAutoChangeON");
			this.checkBoxAutoChangeON.Name = "checkBoxAutoChangeON";
			this.checkBoxAutoChangeON.CheckedChanged += new System.EventHandler(this.checkBoxAutoChangeON_CheckedChanged);
			// 
			// checkBoxAutoChangeTO
			// 
			resources.ApplyResources(this.checkBoxAutoChangeTO, "checkBoxAutoChangeTO");
			this.checkBoxAutoChangeTO.Name = "checkBoxAutoChangeTO";
			this.checkBoxAutoChangeTO.CheckedChanged += new System.EventHandler(this.checkBoxAutoChangeTO_CheckedChanged);
			// 
			// groupBoxOffsetGroup
			// 
			this.groupBoxOffsetGroup.Controls.Add(this.buttonOffsetAutoChangeDel);
			this.groupBoxOffsetGroup.Controls.Add(this.buttonOffsetAutoChangeAdd);
			this.groupBoxOffsetGroup.Controls.Add(this.listViewAutoChangeOffset);
			this.groupBoxOffsetGroup.Controls.Add(this.textBoxExAutoChangeOffsetY);
			this.groupBoxOffsetGroup.Controls.Add(this.labelX);
			this.groupBoxOffsetGroup.Controls.Add(this.textBoxExAutoChangeOffsetX);
			this.groupBoxOffsetGroup.Controls.Add(this.labelY);
			this.groupBoxOffsetGroup.Controls.Add(this.labelOffsetXMM);
			this.groupBoxOffsetGroup.Controls.Add(this.labelOffsetYMM);
			resources.ApplyResources(this.groupBoxOffsetGroup, "groupBoxOffsetGroup");
			this.groupBoxOffsetGroup.Name = "groupBoxOffsetGroup";
			this.groupBoxOffsetGroup.TabStop = false;
			// 
			// buttonOffsetAutoChangeDel
			// 
			resources.ApplyResources(this.buttonOffsetAutoChangeDel, "buttonOffsetAutoChangeDel");
			this.buttonOffsetAutoChangeDel.Name = "buttonOffsetAutoChangeDel";
			this.buttonOffsetAutoChangeDel.Click += new System.EventHandler(this.buttonOffsetAutoChangeDel_Click);
			// 
			// buttonOffsetAutoChangeAdd
			// 
			resources.ApplyResources(this.buttonOffsetAutoChangeAdd, "buttonOffsetAutoChangeAdd");
			this.buttonOffsetAutoChangeAdd.Name = "buttonOffsetAutoChangeAdd";
			this.buttonOffsetAutoChangeAdd.Click += new System.EventHandler(this.buttonOffsetAutoChangeAdd_Click);
			// 
			// listViewAutoChangeOffset
			// 
			this.listViewAutoChangeOffset.CheckBoxes = true;
			this.listViewAutoChangeOffset.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTxx,
            this.columnHeaderOffsetX,
            this.columnHeaderOffsetY});
			this.listViewAutoChangeOffset.FullRowSelect = true;
			this.listViewAutoChangeOffset.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listViewAutoChangeOffset, "listViewAutoChangeOffset");
			this.listViewAutoChangeOffset.MultiSelect = false;
			this.listViewAutoChangeOffset.Name = "listViewAutoChangeOffset";
			this.listViewAutoChangeOffset.UseCompatibleStateImageBehavior = false;
			this.listViewAutoChangeOffset.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderTxx
			// 
			resources.ApplyResources(this.columnHeaderTxx, "columnHeaderTxx");
			// 
			// columnHeaderOffsetX
			// 
			resources.ApplyResources(this.columnHeaderOffsetX, "columnHeaderOffsetX");
			// 
			// columnHeaderOffsetY
			// 
			resources.ApplyResources(this.columnHeaderOffsetY, "columnHeaderOffsetY");
			// 
			// textBoxExAutoChangeOffsetY
			// 
			this.textBoxExAutoChangeOffsetY.DecimalOnly = false;
			this.textBoxExAutoChangeOffsetY.DefaultText = true;
			this.textBoxExAutoChangeOffsetY.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangeOffsetY, "textBoxExAutoChangeOffsetY");
			this.textBoxExAutoChangeOffsetY.Name = "textBoxExAutoChangeOffsetY";
			this.textBoxExAutoChangeOffsetY.SignDecimalOnly = true;
			// 
			// labelX
			// 
			this.labelX.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelX, "labelX");
			this.labelX.Name = "labelX";
			// 
			// textBoxExAutoChangeOffsetX
			// 
			this.textBoxExAutoChangeOffsetX.DecimalOnly = false;
			this.textBoxExAutoChangeOffsetX.DefaultText = false;
			this.textBoxExAutoChangeOffsetX.DigitOnly = false;
			resources.ApplyResources(this.textBoxExAutoChangeOffsetX, "textBoxExAutoChangeOffsetX");
			this.textBoxExAutoChangeOffsetX.Name = "textBoxExAutoChangeOffsetX";
			this.textBoxExAutoChangeOffsetX.SignDecimalOnly = true;
			// 
			// labelY
			// 
			this.labelY.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelY, "labelY");
			this.labelY.Name = "labelY";
			// 
			// labelOffsetXMM
			// 
			this.labelOffsetXMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelOffsetXMM, "labelOffsetXMM");
			this.labelOffsetXMM.Name = "labelOffsetXMM";
			// 
			// labelOffsetYMM
			// 
			this.labelOffsetYMM.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelOffsetYMM, "labelOffsetYMM");
			this.labelOffsetYMM.Name = "labelOffsetYMM";
			// 
			// labelGradientAutoTool
			// 
			this.labelGradientAutoTool.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientAutoTool.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientAutoTool.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientAutoTool.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			resources.ApplyResources(this.labelGradientAutoTool, "labelGradientAutoTool");
			this.labelGradientAutoTool.Name = "labelGradientAutoTool";
			// 
			// textBoxExFreePuff
			// 
			this.textBoxExFreePuff.DecimalOnly = false;
			this.textBoxExFreePuff.DefaultText = true;
			this.textBoxExFreePuff.DigitOnly = true;
			resources.ApplyResources(this.textBoxExFreePuff, "textBoxExFreePuff");
			this.textBoxExFreePuff.Name = "textBoxExFreePuff";
			this.textBoxExFreePuff.SignDecimalOnly = false;
			// 
			// labelMS
			// 
			this.labelMS.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelMS, "labelMS");
			this.labelMS.Name = "labelMS";
			// 
			// labelFreePuff
			// 
			this.labelFreePuff.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelFreePuff, "labelFreePuff");
			this.labelFreePuff.Name = "labelFreePuff";
			// 
			// comboBoxFreePuffOutput
			// 
			this.comboBoxFreePuffOutput.DisplayMember = "3";
			this.comboBoxFreePuffOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxFreePuffOutput, "comboBoxFreePuffOutput");
			this.comboBoxFreePuffOutput.Items.AddRange(new object[] {
            resources.GetString("comboBoxFreePuffOutput.Items"),
            resources.GetString("comboBoxFreePuffOutput.Items1")});
			this.comboBoxFreePuffOutput.Name = "comboBoxFreePuffOutput";
			// 
			// labelClampingDevice
			// 
			this.labelClampingDevice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			resources.ApplyResources(this.labelClampingDevice, "labelClampingDevice");
			this.labelClampingDevice.Name = "labelClampingDevice";
			// 
			// groupBoxFreePuff
			// 
			this.groupBoxFreePuff.Controls.Add(this.checkBoxPermanently);
			this.groupBoxFreePuff.Controls.Add(this.labelClampingDevice);
			this.groupBoxFreePuff.Controls.Add(this.labelFreePuff);
			this.groupBoxFreePuff.Controls.Add(this.comboBoxFreePuffOutput);
			this.groupBoxFreePuff.Controls.Add(this.textBoxExFreePuff);
			this.groupBoxFreePuff.Controls.Add(this.labelMS);
			resources.ApplyResources(this.groupBoxFreePuff, "groupBoxFreePuff");
			this.groupBoxFreePuff.Name = "groupBoxFreePuff";
			this.groupBoxFreePuff.TabStop = false;
			// 
			// checkBoxPermanently
			// 
			resources.ApplyResources(this.checkBoxPermanently, "checkBoxPermanently");
			this.checkBoxPermanently.Name = "checkBoxPermanently";
			this.checkBoxPermanently.UseVisualStyleBackColor = true;
			this.checkBoxPermanently.CheckedChanged += new System.EventHandler(this.checkBoxPermanently_CheckedChanged);
			// 
			// colorEditTxxColor
			// 
			resources.ApplyResources(this.colorEditTxxColor, "colorEditTxxColor");
			this.colorEditTxxColor.Name = "colorEditTxxColor";
			this.colorEditTxxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditTxxColor.Properties.Buttons"))))});
			// 
			// colorEditSelectedTxxColor
			// 
			resources.ApplyResources(this.colorEditSelectedTxxColor, "colorEditSelectedTxxColor");
			this.colorEditSelectedTxxColor.Name = "colorEditSelectedTxxColor";
			this.colorEditSelectedTxxColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEdit1.Properties.Buttons"))))});
			// 
			// AutoTool
			// 
			this.Controls.Add(this.groupBoxFreePuff);
			this.Controls.Add(this.labelGradientAutoTool);
			this.Controls.Add(this.groupBoxPositionGroup);
			this.Controls.Add(this.groupBoxPropertyGroup);
			this.Controls.Add(this.groupBoxOffsetGroup);
			resources.ApplyResources(this, "$this");
			this.Name = "AutoTool";
			this.groupBoxPositionGroup.ResumeLayout(false);
			this.groupBoxPositionGroup.PerformLayout();
			this.groupBoxPropertyGroup.ResumeLayout(false);
			this.groupBoxPropertyGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoChangeWaitTime)).EndInit();
			this.groupBoxOffsetGroup.ResumeLayout(false);
			this.groupBoxOffsetGroup.PerformLayout();
			this.groupBoxFreePuff.ResumeLayout(false);
			this.groupBoxFreePuff.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditTxxColor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditSelectedTxxColor.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


	}
}
