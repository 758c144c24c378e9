/*
 * A Windows Forms user control whose public properties read and write the settings shown in its
 * child controls, so the controls themselves hold the settings and the only extra state is a speed
 * list. Callers assign SpeedList and the other properties before the control is created;
 * OnCreateControl then builds the speed table and sets which inputs are enabled. Checkbox events
 * re-run the same enabling logic, so each relay's inputs are usable only while that relay is
 * checked. The byte properties parse the text of the selected combo item and fall back to 0 when
 * that fails.
 */
namespace De.Selmerex.Din66025
{
	using System;
    using System.Collections;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	public class FileDin66025Control : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxDin;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownDinSpindleAccelerationTime;
		private System.Windows.Forms.Label label5;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR6Off;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR6On;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR5Off;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR5On;
		private System.Windows.Forms.CheckBox checkBoxDinR6;
		private System.Windows.Forms.CheckBox checkBoxDinR5;
		private System.Windows.Forms.CheckBox checkBox4AxisInGrad;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR4Off;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR4On;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR3Off;
		private De.Selmerex.TextBox.TextBoxEx textBoxExDinR3On;
		private System.Windows.Forms.CheckBox checkBoxDinR4;
		private System.Windows.Forms.CheckBox checkBoxDinR3;
		private System.Windows.Forms.Label labelDinROff;
		private System.Windows.Forms.Label labelDinROn;
		private System.Windows.Forms.Label labelDinRelay;
		private De.Selmerex.TextBox.TextBoxEx textBoxExSpeedFactor;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader columnHeaderMMproMin;
		private System.Windows.Forms.ColumnHeader columnHeaderMMproSec;
		private System.Windows.Forms.Label labelFactor;
		private System.Windows.Forms.CheckBox checkBoxVectorTool;
		private System.Windows.Forms.Label labelCharacter4Axis;
		private System.Windows.Forms.CheckBox checkBoxZPresageChange;
		private System.Windows.Forms.TextBox textBoxCharacter4Axis;
		private System.Windows.Forms.CheckBox checkBoxG0203Relativ;
		private System.Windows.Forms.ComboBox comboBoxDinCircle;
		private System.Windows.Forms.Label labelDinCircle;
		private LabelGradient.LabelGradient labelGradientDin66025;
		private System.Windows.Forms.CheckBox checkBoxM2021Plasma;
		private System.Windows.Forms.CheckBox checkBoxView;
		private System.Windows.Forms.CheckBox checkBoxViewPointsAsCrosses;
		private System.Windows.Forms.CheckBox checkBoxM04;
		private System.Windows.Forms.ComboBox comboBoxM04;
		private System.Windows.Forms.ComboBox comboBoxR5Free;
		private System.Windows.Forms.ComboBox comboBoxR4Free;
		private System.Windows.Forms.ComboBox comboBoxR3Free;
		private System.Windows.Forms.ComboBox comboBoxR2Free;
		private System.Windows.Forms.ComboBox comboBoxR1Free;
		/// <summary>
		/// Each combo is enabled by a relay checkbox whose number is two higher, so comboBoxR1Free
		/// follows checkBoxDinR3 and comboBoxR6Free follows checkBoxDinR8 (see InitRelay).
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxR6Free;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDinR8Off;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDinR8On;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDinR7Off;
        private De.Selmerex.TextBox.TextBoxEx textBoxExDinR7On;
		private System.Windows.Forms.CheckBox checkBoxDinR8;
		private System.Windows.Forms.CheckBox checkBoxDinR7;
		/// <summary>
		/// The designer container is disposed only on an explicit Dispose(true); base.Dispose then
		/// releases the child controls.
		/// </summary>
		protected override void Dispose(bool aDisposing)
		{
			if (aDisposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(aDisposing);
		}

		/// <summary>
		/// Creates every child control and puts most of them into groupBoxDin. Text, layout and
		/// combo items come from the resource file. The numeric box gets an increment of 100 and a
		/// maximum of 20000 (decimal(int[]) reads the low word first). Layout is suspended until
		/// every control is configured and then resumed once.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileDin66025Control));
			this.groupBoxDin = new System.Windows.Forms.GroupBox();
			this.checkBoxDinR7 = new System.Windows.Forms.CheckBox();
			this.checkBoxDinR8 = new System.Windows.Forms.CheckBox();
			this.comboBoxR5Free = new System.Windows.Forms.ComboBox();
			this.comboBoxR4Free = new System.Windows.Forms.ComboBox();
			this.comboBoxR3Free = new System.Windows.Forms.ComboBox();
			this.comboBoxR2Free = new System.Windows.Forms.ComboBox();
			this.comboBoxR1Free = new System.Windows.Forms.ComboBox();
			this.comboBoxR6Free = new System.Windows.Forms.ComboBox();
			this.comboBoxM04 = new System.Windows.Forms.ComboBox();
			this.checkBoxM04 = new System.Windows.Forms.CheckBox();
			this.checkBoxViewPointsAsCrosses = new System.Windows.Forms.CheckBox();
			this.checkBoxM2021Plasma = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownDinSpindleAccelerationTime = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxExDinR8Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR8On = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR7Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR7On = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR6Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR6On = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR5Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR5On = new De.Selmerex.TextBox.TextBoxEx();
			this.checkBoxDinR6 = new System.Windows.Forms.CheckBox();
			this.checkBoxDinR5 = new System.Windows.Forms.CheckBox();
			this.checkBox4AxisInGrad = new System.Windows.Forms.CheckBox();
			this.textBoxExDinR4Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR4On = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR3Off = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExDinR3On = new De.Selmerex.TextBox.TextBoxEx();
			this.checkBoxDinR4 = new System.Windows.Forms.CheckBox();
			this.checkBoxDinR3 = new System.Windows.Forms.CheckBox();
			this.labelDinROff = new System.Windows.Forms.Label();
			this.labelDinROn = new System.Windows.Forms.Label();
			this.labelDinRelay = new System.Windows.Forms.Label();
			this.textBoxExSpeedFactor = new De.Selmerex.TextBox.TextBoxEx();
			this.listView = new System.Windows.Forms.ListView();
			this.columnHeaderMMproMin = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMMproSec = new System.Windows.Forms.ColumnHeader();
			this.labelFactor = new System.Windows.Forms.Label();
			this.checkBoxVectorTool = new System.Windows.Forms.CheckBox();
			this.labelCharacter4Axis = new System.Windows.Forms.Label();
			this.checkBoxZPresageChange = new System.Windows.Forms.CheckBox();
			this.textBoxCharacter4Axis = new System.Windows.Forms.TextBox();
			this.checkBoxG0203Relativ = new System.Windows.Forms.CheckBox();
			this.comboBoxDinCircle = new System.Windows.Forms.ComboBox();
			this.labelDinCircle = new System.Windows.Forms.Label();
			this.checkBoxView = new System.Windows.Forms.CheckBox();
			this.labelGradientDin66025 = new LabelGradient.LabelGradient();
			this.groupBoxDin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDinSpindleAccelerationTime)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxDin
			// 
			this.groupBoxDin.Controls.Add(this.checkBoxDinR7);
			this.groupBoxDin.Controls.Add(this.checkBoxDinR8);
			this.groupBoxDin.Controls.Add(this.comboBoxR5Free);
			this.groupBoxDin.Controls.Add(this.comboBoxR4Free);
			this.groupBoxDin.Controls.Add(this.comboBoxR3Free);
			this.groupBoxDin.Controls.Add(this.comboBoxR2Free);
			this.groupBoxDin.Controls.Add(this.comboBoxR1Free);
			this.groupBoxDin.Controls.Add(this.comboBoxR6Free);
			this.groupBoxDin.Controls.Add(this.comboBoxM04);
			this.groupBoxDin.Controls.Add(this.checkBoxM04);
			this.groupBoxDin.Controls.Add(this.checkBoxViewPointsAsCrosses);
			this.groupBoxDin.Controls.Add(this.checkBoxM2021Plasma);
			this.groupBoxDin.Controls.Add(this.label3);
			this.groupBoxDin.Controls.Add(this.numericUpDownDinSpindleAccelerationTime);
			this.groupBoxDin.Controls.Add(this.label5);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR8Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR8On);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR7Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR7On);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR6Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR6On);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR5Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR5On);
			this.groupBoxDin.Controls.Add(this.checkBoxDinR6);
			this.groupBoxDin.Controls.Add(this.checkBoxDinR5);
			this.groupBoxDin.Controls.Add(this.checkBox4AxisInGrad);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR4Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR4On);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR3Off);
			this.groupBoxDin.Controls.Add(this.textBoxExDinR3On);
			this.groupBoxDin.Controls.Add(this.checkBoxDinR4);
			this.groupBoxDin.Controls.Add(this.checkBoxDinR3);
			this.groupBoxDin.Controls.Add(this.labelDinROff);
			this.groupBoxDin.Controls.Add(this.labelDinROn);
			this.groupBoxDin.Controls.Add(this.labelDinRelay);
			this.groupBoxDin.Controls.Add(this.textBoxExSpeedFactor);
			this.groupBoxDin.Controls.Add(this.listView);
			this.groupBoxDin.Controls.Add(this.labelFactor);
			this.groupBoxDin.Controls.Add(this.checkBoxVectorTool);
			this.groupBoxDin.Controls.Add(this.labelCharacter4Axis);
			this.groupBoxDin.Controls.Add(this.checkBoxZPresageChange);
			this.groupBoxDin.Controls.Add(this.textBoxCharacter4Axis);
			this.groupBoxDin.Controls.Add(this.checkBoxG0203Relativ);
			this.groupBoxDin.Controls.Add(this.comboBoxDinCircle);
			this.groupBoxDin.Controls.Add(this.labelDinCircle);
			resources.ApplyResources(this.groupBoxDin, "groupBoxDin");
			this.groupBoxDin.Name = "groupBoxDin";
			this.groupBoxDin.TabStop = false;
			// 
			// checkBoxDinR7
			// 
			resources.ApplyResources(this.checkBoxDinR7, "checkBoxDinR7");
			this.checkBoxDinR7.Name = "checkBoxDinR7";
			this.checkBoxDinR7.CheckedChanged += new System.EventHandler(this.checkBoxDinR7_CheckedChanged);
			// 
			// checkBoxDinR8
			// 
			resources.ApplyResources(this.checkBoxDinR8, "checkBoxDinR8");
			this.checkBoxDinR8.Name = "checkBoxDinR8";
			this.checkBoxDinR8.CheckedChanged += new System.EventHandler(this.checkBoxDinR8_CheckedChanged);
			// 
			// comboBoxR5Free
			// 
			this.comboBoxR5Free.DisplayMember = "1";
			this.comboBoxR5Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR5Free, "comboBoxR5Free");
			this.comboBoxR5Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR5Free.Items"),
			resources.GetString("comboBoxR5Free.Items1"),
			resources.GetString("comboBoxR5Free.Items2"),
			resources.GetString("comboBoxR5Free.Items3"),
			resources.GetString("comboBoxR5Free.Items4"),
			resources.GetString("comboBoxR5Free.Items5"),
			resources.GetString("comboBoxR5Free.Items6"),
			resources.GetString("comboBoxR5Free.Items7")});
			this.comboBoxR5Free.Name = "comboBoxR5Free";
			this.comboBoxR5Free.ValueMember = "1";
			// 
			// comboBoxR4Free
			// 
			this.comboBoxR4Free.DisplayMember = "1";
			this.comboBoxR4Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR4Free, "comboBoxR4Free");
			this.comboBoxR4Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR4Free.Items"),
			resources.GetString("comboBoxR4Free.Items1"),
			resources.GetString("comboBoxR4Free.Items2"),
			resources.GetString("comboBoxR4Free.Items3"),
			resources.GetString("comboBoxR4Free.Items4"),
			resources.GetString("comboBoxR4Free.Items5"),
			resources.GetString("comboBoxR4Free.Items6"),
			resources.GetString("comboBoxR4Free.Items7")});
			this.comboBoxR4Free.Name = "comboBoxR4Free";
			this.comboBoxR4Free.ValueMember = "1";
			// 
			// comboBoxR3Free
			// 
			this.comboBoxR3Free.DisplayMember = "1";
			this.comboBoxR3Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR3Free, "comboBoxR3Free");
			this.comboBoxR3Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR3Free.Items"),
			resources.GetString("comboBoxR3Free.Items1"),
			resources.GetString("comboBoxR3Free.Items2"),
			resources.GetString("comboBoxR3Free.Items3"),
			resources.GetString("comboBoxR3Free.Items4"),
			resources.GetString("comboBoxR3Free.Items5"),
			resources.GetString("comboBoxR3Free.Items6"),
			resources.GetString("comboBoxR3Free.Items7")});
			this.comboBoxR3Free.Name = "comboBoxR3Free";
			this.comboBoxR3Free.ValueMember = "1";
			// 
			// comboBoxR2Free
			// 
			this.comboBoxR2Free.DisplayMember = "1";
			this.comboBoxR2Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR2Free, "comboBoxR2Free");
			this.comboBoxR2Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR2Free.Items"),
			resources.GetString("comboBoxR2Free.Items1"),
			resources.GetString("comboBoxR2Free.Items2"),
			resources.GetString("comboBoxR2Free.Items3"),
			resources.GetString("comboBoxR2Free.Items4"),
			resources.GetString("comboBoxR2Free.Items5"),
			resources.GetString("comboBoxR2Free.Items6"),
			resources.GetString("comboBoxR2Free.Items7")});
			this.comboBoxR2Free.Name = "comboBoxR2Free";
			this.comboBoxR2Free.ValueMember = "1";
			// 
			// comboBoxR1Free
			// 
			this.comboBoxR1Free.DisplayMember = "1";
			this.comboBoxR1Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR1Free, "comboBoxR1Free");
			this.comboBoxR1Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR1Free.Items"),
			resources.GetString("comboBoxR1Free.Items1"),
			resources.GetString("comboBoxR1Free.Items2"),
			resources.GetString("comboBoxR1Free.Items3"),
			resources.GetString("comboBoxR1Free.Items4"),
			resources.GetString("comboBoxR1Free.Items5"),
			resources.GetString("comboBoxR1Free.Items6"),
			resources.GetString("comboBoxR1Free.Items7")});
			this.comboBoxR1Free.Name = "comboBoxR1Free";
			this.comboBoxR1Free.ValueMember = "1";
			// 
			// comboBoxR6Free
			// 
			this.comboBoxR6Free.DisplayMember = "1";
			this.comboBoxR6Free.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxR6Free, "comboBoxR6Free");
			this.comboBoxR6Free.Items.AddRange(new object[] {
			resources.GetString("comboBoxR6Free.Items"),
			resources.GetString("comboBoxR6Free.Items1"),
			resources.GetString("comboBoxR6Free.Items2"),
			resources.GetString("comboBoxR6Free.Items3"),
			resources.GetString("comboBoxR6Free.Items4"),
			resources.GetString("comboBoxR6Free.Items5"),
			resources.GetString("comboBoxR6Free.Items6"),
			resources.GetString("comboBoxR6Free.Items7")});
			this.comboBoxR6Free.Name = "comboBoxR6Free";
			this.comboBoxR6Free.ValueMember = "1";
			// 
			// comboBoxM04
			// 
			this.comboBoxM04.DisplayMember = "1";
			this.comboBoxM04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxM04, "comboBoxM04");
			this.comboBoxM04.Items.AddRange(new object[] {
			resources.GetString("comboBoxM04.Items"),
			resources.GetString("comboBoxM04.Items1"),
			resources.GetString("comboBoxM04.Items2"),
			resources.GetString("comboBoxM04.Items3"),
			resources.GetString("comboBoxM04.Items4"),
			resources.GetString("comboBoxM04.Items5")});
			this.comboBoxM04.Name = "comboBoxM04";
			this.comboBoxM04.ValueMember = "1";
			// 
			// checkBoxM04
			// 
			resources.ApplyResources(this.checkBoxM04, "checkBoxM04");
			this.checkBoxM04.Name = "checkBoxM04";
			this.checkBoxM04.CheckedChanged += new System.EventHandler(this.checkBoxM04_CheckedChanged);
			// 
			// checkBoxViewPointsAsCrosses
			// 
			resources.ApplyResources(this.checkBoxViewPointsAsCrosses, "checkBoxViewPointsAsCrosses");
			this.checkBoxViewPointsAsCrosses.Name = "checkBoxViewPointsAsCrosses";
            this.checkBoxViewPointsAsCrosses.UseVisualStyleBackColor = true;
			// 
			// checkBoxM2021Plasma
			// 
			resources.ApplyResources(this.checkBoxM2021Plasma, "checkBoxM2021Plasma");
			this.checkBoxM2021Plasma.Name = "checkBoxM2021Plasma";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// numericUpDownDinSpindleAccelerationTime
			// 
			this.numericUpDownDinSpindleAccelerationTime.Increment = new decimal(new int[] {
			100,
			0,
			0,
			0});
			resources.ApplyResources(this.numericUpDownDinSpindleAccelerationTime, "numericUpDownDinSpindleAccelerationTime");
			this.numericUpDownDinSpindleAccelerationTime.Maximum = new decimal(new int[] {
			20000,
			0,
			0,
			0});
			this.numericUpDownDinSpindleAccelerationTime.Name = "numericUpDownDinSpindleAccelerationTime";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// textBoxExDinR8Off
			// 
			this.textBoxExDinR8Off.DecimalOnly = false;
			this.textBoxExDinR8Off.DefaultText = true;
			this.textBoxExDinR8Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR8Off, "textBoxExDinR8Off");
			this.textBoxExDinR8Off.Name = "textBoxExDinR8Off";
			this.textBoxExDinR8Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR8On
			// 
			this.textBoxExDinR8On.DecimalOnly = false;
			this.textBoxExDinR8On.DefaultText = true;
			this.textBoxExDinR8On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR8On, "textBoxExDinR8On");
			this.textBoxExDinR8On.Name = "textBoxExDinR8On";
			this.textBoxExDinR8On.SignDecimalOnly = false;
			// 
			// textBoxExDinR7Off
			// 
			this.textBoxExDinR7Off.DecimalOnly = false;
			this.textBoxExDinR7Off.DefaultText = true;
			this.textBoxExDinR7Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR7Off, "textBoxExDinR7Off");
			this.textBoxExDinR7Off.Name = "textBoxExDinR7Off";
			this.textBoxExDinR7Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR7On
			// 
			this.textBoxExDinR7On.DecimalOnly = false;
			this.textBoxExDinR7On.DefaultText = true;
			this.textBoxExDinR7On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR7On, "textBoxExDinR7On");
			this.textBoxExDinR7On.Name = "textBoxExDinR7On";
			this.textBoxExDinR7On.SignDecimalOnly = false;
			// 
			// textBoxExDinR6Off
			// 
			this.textBoxExDinR6Off.DecimalOnly = false;
			this.textBoxExDinR6Off.DefaultText = true;
			this.textBoxExDinR6Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR6Off, "textBoxExDinR6Off");
			this.textBoxExDinR6Off.Name = "textBoxExDinR6Off";
			this.textBoxExDinR6Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR6On
			// 
			this.textBoxExDinR6On.DecimalOnly = false;
			this.textBoxExDinR6On.DefaultText = true;
			this.textBoxExDinR6On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR6On, "textBoxExDinR6On");
			this.textBoxExDinR6On.Name = "textBoxExDinR6On";
			this.textBoxExDinR6On.SignDecimalOnly = false;
			// 
			// textBoxExDinR5Off
			// 
			this.textBoxExDinR5Off.DecimalOnly = false;
			this.textBoxExDinR5Off.DefaultText = true;
			this.textBoxExDinR5Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR5Off, "textBoxExDinR5Off");
			this.textBoxExDinR5Off.Name = "textBoxExDinR5Off";
			this.textBoxExDinR5Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR5On
			// 
			this.textBoxExDinR5On.DecimalOnly = false;
			this.textBoxExDinR5On.DefaultText = true;
			this.textBoxExDinR5On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR5On, "textBoxExDinR5On");
			this.textBoxExDinR5On.Name = "textBoxExDinR5On";
			this.textBoxExDinR5On.SignDecimalOnly = false;
			// 
			// checkBoxDinR6
			// 
			resources.ApplyResources(this.checkBoxDinR6, "checkBoxDinR6");
			this.checkBoxDinR6.Name = "checkBoxDinR6";
			this.checkBoxDinR6.CheckedChanged += new System.EventHandler(this.checkBoxDinR6_CheckedChanged);
			// 
			// checkBoxDinR5
			// 
			resources.ApplyResources(this.checkBoxDinR5, "checkBoxDinR5");
			this.checkBoxDinR5.Name = "checkBoxDinR5";
			this.checkBoxDinR5.CheckedChanged += new System.EventHandler(this.checkBoxDinR5_CheckedChanged);
			// 
			// checkBox4AxisInGrad
			// 
			resources.ApplyResources(this.checkBox4AxisInGrad, "checkBox4AxisInGrad");
			this.checkBox4AxisInGrad.Name = "checkBox4AxisInGrad";
			// 
			// textBoxExDinR4Off
			// 
			this.textBoxExDinR4Off.DecimalOnly = false;
			this.textBoxExDinR4Off.DefaultText = true;
			this.textBoxExDinR4Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR4Off, "textBoxExDinR4Off");
			this.textBoxExDinR4Off.Name = "textBoxExDinR4Off";
			this.textBoxExDinR4Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR4On
			// 
			this.textBoxExDinR4On.DecimalOnly = false;
			this.textBoxExDinR4On.DefaultText = true;
			this.textBoxExDinR4On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR4On, "textBoxExDinR4On");
			this.textBoxExDinR4On.Name = "textBoxExDinR4On";
			this.textBoxExDinR4On.SignDecimalOnly = false;
			// 
			// textBoxExDinR3Off
			// 
			this.textBoxExDinR3Off.DecimalOnly = false;
			this.textBoxExDinR3Off.DefaultText = true;
			this.textBoxExDinR3Off.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR3Off, "textBoxExDinR3Off");
			this.textBoxExDinR3Off.Name = "textBoxExDinR3Off";
			this.textBoxExDinR3Off.SignDecimalOnly = false;
			// 
			// textBoxExDinR3On
			// 
			this.textBoxExDinR3On.DecimalOnly = false;
			this.textBoxExDinR3On.DefaultText = true;
			this.textBoxExDinR3On.DigitOnly = true;
			resources.ApplyResources(this.textBoxExDinR3On, "textBoxExDinR3On");
			this.textBoxExDinR3On.Name = "textBoxExDinR3On";
			this.textBoxExDinR3On.SignDecimalOnly = false;
			// 
			// checkBoxDinR4
			// 
			resources.ApplyResources(this.checkBoxDinR4, "checkBoxDinR4");
			this.checkBoxDinR4.Name = "checkBoxDinR4";
			this.checkBoxDinR4.CheckedChanged += new System.EventHandler(this.checkBoxDinR4_CheckedChanged);
			// 
			// checkBoxDinR3
			// 
			resources.ApplyResources(this.checkBoxDinR3, "checkBoxDinR3");
			this.checkBoxDinR3.Name = "checkBoxDinR3";
			this.checkBoxDinR3.CheckedChanged += new System.EventHandler(this.checkBoxDinR3_CheckedChanged);
			// 
			// labelDinROff
			// 
			resources.ApplyResources(this.labelDinROff, "labelDinROff");
			this.labelDinROff.Name = "labelDinROff";
			// 
			// labelDinROn
			// 
			resources.ApplyResources(this.labelDinROn, "labelDinROn");
			this.labelDinROn.Name = "labelDinROn";
			// 
			// labelDinRelay
			// 
			resources.ApplyResources(this.labelDinRelay, "labelDinRelay");
			this.labelDinRelay.Name = "labelDinRelay";
			// 
			// textBoxExSpeedFactor
			// 
			this.textBoxExSpeedFactor.DecimalOnly = true;
			this.textBoxExSpeedFactor.DefaultText = true;
			this.textBoxExSpeedFactor.DigitOnly = false;
			resources.ApplyResources(this.textBoxExSpeedFactor, "textBoxExSpeedFactor");
			this.textBoxExSpeedFactor.Name = "textBoxExSpeedFactor";
			this.textBoxExSpeedFactor.SignDecimalOnly = false;
			// 
			// listView
			// 
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeaderMMproMin,
			this.columnHeaderMMproSec});
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			resources.ApplyResources(this.listView, "listView");
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.UseCompatibleStateImageBehavior = false;
			this.listView.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderMMproMin
			// 
			resources.ApplyResources(this.columnHeaderMMproMin, "columnHeaderMMproMin");
			// 
			// columnHeaderMMproSec
			// 
			resources.ApplyResources(this.columnHeaderMMproSec, "columnHeaderMMproSec");
			// 
			// labelFactor
			// 
			resources.ApplyResources(this.labelFactor, "labelFactor");
			this.labelFactor.Name = "labelFactor";
			// 
			// checkBoxVectorTool
			// 
			resources.ApplyResources(this.checkBoxVectorTool, "checkBoxVectorTool");
			this.checkBoxVectorTool.Name = "checkBoxVectorTool";
			this.checkBoxVectorTool.CheckedChanged += new System.EventHandler(this.checkBoxVectorTool_CheckedChanged);
			// 
			// labelCharacter4Axis
			// 
			resources.ApplyResources(this.labelCharacter4Axis, "labelCharacter4Axis");
			this.labelCharacter4Axis.Name = "labelCharacter4Axis";
			// 
			// checkBoxZPresageChange
			// 
			resources.ApplyResources(this.checkBoxZPresageChange, "checkBoxZPresageChange");
			this.checkBoxZPresageChange.Name = "checkBoxZPresageChange";
			// 
			// textBoxCharacter4Axis
			// 
			resources.ApplyResources(this.textBoxCharacter4Axis, "textBoxCharacter4Axis");
			this.textBoxCharacter4Axis.Name = "textBoxCharacter4Axis";
			// 
			// checkBoxG0203Relativ
			// 
			resources.ApplyResources(this.checkBoxG0203Relativ, "checkBoxG0203Relativ");
			this.checkBoxG0203Relativ.Name = "checkBoxG0203Relativ";
			// 
			// comboBoxDinCircle
			// 
			this.comboBoxDinCircle.DisplayMember = "1";
			this.comboBoxDinCircle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxDinCircle, "comboBoxDinCircle");
			this.comboBoxDinCircle.Items.AddRange(new object[] {
			resources.GetString("comboBoxDinCircle.Items"),
			resources.GetString("comboBoxDinCircle.Items1"),
			resources.GetString("comboBoxDinCircle.Items2"),
			resources.GetString("comboBoxDinCircle.Items3"),
			resources.GetString("comboBoxDinCircle.Items4")});
			this.comboBoxDinCircle.Name = "comboBoxDinCircle";
			this.comboBoxDinCircle.ValueMember = "1";
			// 
			// labelDinCircle
			// 
			resources.ApplyResources(this.labelDinCircle, "labelDinCircle");
			this.labelDinCircle.Name = "labelDinCircle";
			// 
			// checkBoxView
			// 
			resources.ApplyResources(this.checkBoxView, "checkBoxView");
			this.checkBoxView.Name = "checkBoxView";
            this.checkBoxView.UseVisualStyleBackColor = true;
			// 
			// labelGradientDin66025
			// 
			this.labelGradientDin66025.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			resources.ApplyResources(this.labelGradientDin66025, "labelGradientDin66025");
			this.labelGradientDin66025.ForeColor = SystemColors.ActiveCaptionText;
			this.labelGradientDin66025.GradientColorOne = SystemColors.ActiveCaption;
			this.labelGradientDin66025.GradientColorTwo = SystemColors.ActiveCaption;
			this.labelGradientDin66025.Name = "labelGradientDin66025";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBoxView);
			this.Controls.Add(this.labelGradientDin66025);
			this.Controls.Add(this.groupBoxDin);
			this.Name = "FileDin66025Control";
			this.groupBoxDin.ResumeLayout(false);
			this.groupBoxDin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDinSpindleAccelerationTime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Benötigte Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Every element must be a boxed float: CreateListBox and UpdateListBox unbox each element
		/// to float, and a boxed double or int throws InvalidCastException.
		/// </summary>
		private System.Collections.ArrayList myArrayList = new System.Collections.ArrayList();

		/// <summary>
		/// Only builds the controls; the table and the enabled states are set up later in
		/// OnCreateControl.
		/// </summary>
		public FileDin66025Control()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs once, when the control is first created. SpeedList and SpeedFactor therefore need
		/// to be assigned before this point. Later assignments do not rebuild the table. The two
		/// Init calls apply checkbox values that were set before the control was shown.
		/// </summary>
		protected override void OnCreateControl()
		{
			CreateListBox();
			InitRelay();
			InitListView();
			base.OnCreateControl ();
		}

		/// <summary>
		/// Rebuilds the table with one row per speed, in list order. Each row's second column uses
		/// the factor text as it reads at this moment.
		/// </summary>
		private void CreateListBox()
		{
			this.listView.Items.Clear();
			foreach(float speed in this.myArrayList)
			{
                listView.Items.Add(CreateItem(speed));
			}
		}
	
		/// <summary>
		/// Re-evaluates which speed inputs are enabled whenever the vector tool option is toggled.
		/// </summary>
		private void checkBoxVectorTool_CheckedChanged(object sender, System.EventArgs e)
		{
			InitListView();
		}

		/// <summary>
		/// A checked vector tool box disables the speed table, the factor box and its label;
		/// unchecking enables all three.
		/// </summary>
		private void InitListView()
		{
			this.listView.Enabled = ! this.checkBoxVectorTool.Checked;
			this.textBoxExSpeedFactor.Enabled = ! this.checkBoxVectorTool.Checked;
			this.labelFactor.Enabled = ! this.checkBoxVectorTool.Checked;
		}

		/// <summary>
		/// Sets every relay's inputs from the current checkbox states, not just the relay that
		/// changed, so calling it repeatedly gives the same result. Each relay checkbox controls
		/// its On and Off text boxes and the combo numbered two lower. The M04 combo follows
		/// checkBoxM04.
		/// </summary>
		private void InitRelay()
		{
			this.textBoxExDinR3On.Enabled = this.checkBoxDinR3.Checked;
			this.textBoxExDinR3Off.Enabled = this.checkBoxDinR3.Checked;
			this.comboBoxR1Free.Enabled = this.checkBoxDinR3.Checked;

			this.textBoxExDinR4On.Enabled = this.checkBoxDinR4.Checked;
			this.textBoxExDinR4Off.Enabled = this.checkBoxDinR4.Checked;
			this.comboBoxR2Free.Enabled = this.checkBoxDinR4.Checked;

			this.textBoxExDinR5On.Enabled = this.checkBoxDinR5.Checked;
			this.textBoxExDinR5Off.Enabled = this.checkBoxDinR5.Checked;
			this.comboBoxR3Free.Enabled = this.checkBoxDinR5.Checked;

			this.textBoxExDinR6On.Enabled = this.checkBoxDinR6.Checked;
			this.textBoxExDinR6Off.Enabled = this.checkBoxDinR6.Checked;
			this.comboBoxR4Free.Enabled = this.checkBoxDinR6.Checked;

			this.textBoxExDinR7On.Enabled = this.checkBoxDinR7.Checked;
			this.textBoxExDinR7Off.Enabled = this.checkBoxDinR7.Checked;
			this.comboBoxR5Free.Enabled = this.checkBoxDinR7.Checked;

			this.textBoxExDinR8On.Enabled = this.checkBoxDinR8.Checked;
			this.textBoxExDinR8Off.Enabled = this.checkBoxDinR8.Checked;
			this.comboBoxR6Free.Enabled = this.checkBoxDinR8.Checked;

			this.comboBoxM04.Enabled = this.checkBoxM04.Checked;
		}

		/// <summary>
		/// Write-only. It stores the caller's list reference and does not refresh the table.
		/// </summary>
		public ArrayList SpeedList
		{
			set {myArrayList = value;}
		}

		public bool M04
		{
			get {return checkBoxM04.Checked;}
			set {checkBoxM04.Checked = value;}
		}

		/// <summary>
		/// Returns the parsed text of the selected item. With no selection the index is -1, the
		/// item lookup throws, and the getter returns 0. Setting 3 selects an item whose text is
		/// "3" if one exists. If Text ends up empty afterwards, or the assignment throws, the first
		/// item is selected instead.
		/// </summary>
		public byte M04Input
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxM04.Items[comboBoxM04.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxM04.Text = value.ToString();
					if (comboBoxM04.Text == "")
					{
						comboBoxM04.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxM04.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException for values outside its Minimum to
		/// Maximum range (maximum 20000). The setter does not clamp, so callers must pass values in
		/// range.
		/// </summary>
		public decimal DinSpindleAccelerationTime
		{
			get {return numericUpDownDinSpindleAccelerationTime.Value;}
			set {numericUpDownDinSpindleAccelerationTime.Value = value;}
		}

		public bool Axis4InGrad
		{
			get {return checkBox4AxisInGrad.Checked;}
			set {checkBox4AxisInGrad.Checked = value;}
		}

		public bool G0203Relativ
		{
			get {return checkBoxG0203Relativ.Checked;}
			set {checkBoxG0203Relativ.Checked = value;}
		}

		public bool VectorTool
		{
			get {return checkBoxVectorTool.Checked;}
			set {checkBoxVectorTool.Checked = value;}
		}

		public bool ViewPointsAsCrosses
		{
			get {return checkBoxViewPointsAsCrosses.Checked;}
			set {checkBoxViewPointsAsCrosses.Checked = value;}
		}

        /// <summary>
        /// The first column shows the raw speed; the second shows speed / 60 multiplied by the
        /// factor. Example: speed 1200 with factor "1.5" gives 1200 / 60 = 20, then 20 × 1.5 = 30.
        /// An empty factor shows "-". Non-numeric factor text makes float.Parse throw
        /// FormatException. Parsing and formatting use the current culture.
        /// </summary>
        private ListViewItem CreateItem(float aSpeed)
        {
            ListViewItem item = new ListViewItem(aSpeed.ToString());

            float scaled = aSpeed / 60.0f;
            if (textBoxExSpeedFactor.Text.Length > 0)
            {
                float factor = float.Parse(textBoxExSpeedFactor.Text);
                scaled *= factor;
                item.SubItems.Add(scaled.ToString());
            }
            else
            {
                item.SubItems.Add("-");
            }
            return item;
        }

		/// <summary>
		/// Rewrites only the second column of each existing row and assumes row i still matches
		/// myArrayList[i]. An empty factor makes float.Parse throw before any row is changed.
		/// </summary>
		private void UpdateListBox()
		{
			float factor = float.Parse(textBoxExSpeedFactor.Text);
			for(int i = 0; i < listView.Items.Count;++i)
			{
				float speed = (float)myArrayList[i];
				float scaled = speed / 60.0f * factor;
				listView.Items[i].SubItems[1].Text = scaled.ToString();
			}
		}

		/// <summary>
		/// Casts SelectedIndex straight to byte. In the default unchecked context, no selection
		/// (-1) becomes 255 and the catch does not run. Setting an index past the five designer
		/// items (for example 7) throws inside the try, so index 0 is selected instead.
		/// </summary>
		public byte ArcSolution
		{
			get
			{
				try
				{
					return (byte)comboBoxDinCircle.SelectedIndex;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxDinCircle.SelectedIndex = value;
				}
				catch
				{
					comboBoxDinCircle.SelectedIndex = 0;
				}
			}
		}

		public bool ZPresageChange 
		{
			get {return checkBoxZPresageChange.Checked;}
			set {checkBoxZPresageChange.Checked = value;}
		}

		/// <summary>
		/// Raw text with no parsing here; CreateItem and UpdateListBox parse it when they compute
		/// the second column.
		/// </summary>
		public string SpeedFactor
		{
			get {return textBoxExSpeedFactor.Text;}
			set {textBoxExSpeedFactor.Text = value;}
		}

		/// <summary>
		/// Only the first character is returned, so "BX" yields 'B'; an empty box yields 'A'. The
		/// setter replaces the text with a single character.
		/// </summary>
		public char Character4Axis
		{
			get 
			{
				if (textBoxCharacter4Axis.Text.Length > 0)
				{
					return textBoxCharacter4Axis.Text[0];
				}
				else return 'A';
			}
			set 
			{
				textBoxCharacter4Axis.Text = value.ToString();
			}
		}

		public bool M2021Plasma
		{
			get {return checkBoxM2021Plasma.Checked;}
			set {checkBoxM2021Plasma.Checked = value;}
		}

		public bool ViewProperties 
		{
			get {return checkBoxView.Checked;}
			set {checkBoxView.Checked = value;}
		}

		/// <summary>
		/// CheckBox raises CheckedChanged only when the value actually changes; that event runs
		/// InitRelay, so setting this property also updates which inputs are enabled.
		/// </summary>
		public bool UseDinR3
		{
			get {return this.checkBoxDinR3.Checked;}
			set {this.checkBoxDinR3.Checked = value;}
		}

		/// <summary>
		/// Uses the same parse-and-fallback scheme as M04Input. This combo is enabled by
		/// checkBoxDinR3, not by a checkbox numbered 1.
		/// </summary>
		public byte R1Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR1Free.Items[comboBoxR1Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR1Free.Text = value.ToString();
					if (comboBoxR1Free.Text == "")
					{
						comboBoxR1Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR1Free.SelectedIndex = 0;
				}
			}
		}

		public bool UseDinR4
		{
			get {return this.checkBoxDinR4.Checked;}
			set {this.checkBoxDinR4.Checked = value;}
		}

		/// <summary>
		/// Enabled by checkBoxDinR4; the same parse-and-fallback scheme as R1Free applies.
		/// </summary>
		public byte R2Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR2Free.Items[comboBoxR2Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR2Free.Text = value.ToString();
					if (comboBoxR2Free.Text == "")
					{
						comboBoxR2Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR2Free.SelectedIndex = 0;
				}
			}
		}

		public bool UseDinR5
		{
			get {return this.checkBoxDinR5.Checked;}
			set {this.checkBoxDinR5.Checked = value;}
		}

		/// <summary>
		/// Enabled by checkBoxDinR5; the parsing and fallback to the first item match R1Free.
		/// </summary>
		public byte R3Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR3Free.Items[comboBoxR3Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR3Free.Text = value.ToString();
					if (comboBoxR3Free.Text == "")
					{
						comboBoxR3Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR3Free.SelectedIndex = 0;
				}
			}
		}

		public bool UseDinR6
		{
			get {return this.checkBoxDinR6.Checked;}
			set {this.checkBoxDinR6.Checked = value;}
		}

		/// <summary>
		/// Enabled by checkBoxDinR6; returns 0 when nothing is selected or the item text is not a
		/// byte.
		/// </summary>
		public byte R4Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR4Free.Items[comboBoxR4Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR4Free.Text = value.ToString();
					if (comboBoxR4Free.Text == "")
					{
						comboBoxR4Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR4Free.SelectedIndex = 0;
				}
			}
		}

		public bool UseDinR7
		{
			get {return this.checkBoxDinR7.Checked;}
			set {this.checkBoxDinR7.Checked = value;}
		}

		/// <summary>
		/// Enabled by checkBoxDinR7; a value with no matching item selects the first item.
		/// </summary>
		public byte R5Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR5Free.Items[comboBoxR5Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR5Free.Text = value.ToString();
					if (comboBoxR5Free.Text == "")
					{
						comboBoxR5Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR5Free.SelectedIndex = 0;
				}
			}
		}

		public bool UseDinR8
		{
			get {return this.checkBoxDinR8.Checked;}
			set {this.checkBoxDinR8.Checked = value;}
		}

		/// <summary>
		/// Enabled by checkBoxDinR8, the last relay pair; handled like the other Free combos.
		/// </summary>
		public byte R6Free
		{
			get 
			{
				try
				{
					return byte.Parse((string)comboBoxR6Free.Items[comboBoxR6Free.SelectedIndex]);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				try
				{
					comboBoxR6Free.Text = value.ToString();
					if (comboBoxR6Free.Text == "")
					{
						comboBoxR6Free.SelectedIndex = 0;
					}
				}
				catch
				{												
					comboBoxR6Free.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// The text is passed through unchanged and may be empty; nothing here checks whether relay
		/// R3 is in use.
		/// </summary>
		public string DinR3On
		{
			get {return this.textBoxExDinR3On.Text;}
			set {this.textBoxExDinR3On.Text = value;}
		}

		public string DinR3Off
		{
			get {return this.textBoxExDinR3Off.Text;}
			set {this.textBoxExDinR3Off.Text = value;}
		}

		public string DinR4On
		{
			get {return this.textBoxExDinR4On.Text;}
			set {this.textBoxExDinR4On.Text = value;}
		}

		public string DinR4Off
		{
			get {return this.textBoxExDinR4Off.Text;}
			set {this.textBoxExDinR4Off.Text = value;}
		}

		public string DinR5On
		{
			get {return this.textBoxExDinR5On.Text;}
			set {this.textBoxExDinR5On.Text = value;}
		}

		public string DinR5Off
		{
			get {return this.textBoxExDinR5Off.Text;}
			set {this.textBoxExDinR5Off.Text = value;}
		}

		public string DinR6On
		{
			get {return this.textBoxExDinR6On.Text;}
			set {this.textBoxExDinR6On.Text = value;}
		}

		public string DinR6Off
		{
			get {return this.textBoxExDinR6Off.Text;}
			set {this.textBoxExDinR6Off.Text = value;}
		}

		public string DinR7On
		{
			get {return this.textBoxExDinR7On.Text;}
			set {this.textBoxExDinR7On.Text = value;}
		}

		public string DinR7Off
		{
			get {return this.textBoxExDinR7Off.Text;}
			set {this.textBoxExDinR7Off.Text = value;}
		}

		public string DinR8On
		{
			get {return this.textBoxExDinR8On.Text;}
			set {this.textBoxExDinR8On.Text = value;}
		}

		public string DinR8Off
		{
			get {return this.textBoxExDinR8Off.Text;}
			set {this.textBoxExDinR8Off.Text = value;}
		}

		/// <summary>
		/// Each relay handler calls InitRelay, which reapplies the enabled state of every relay
		/// input.
		/// </summary>
		private void checkBoxDinR3_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		private void checkBoxDinR4_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		private void checkBoxDinR5_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		private void checkBoxDinR6_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		private void checkBoxDinR7_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		private void checkBoxDinR8_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

		/// <summary>
		/// M04 uses InitRelay as well, because that method also enables or disables comboBoxM04.
		/// </summary>
		private void checkBoxM04_CheckedChanged(object sender, System.EventArgs e)
		{
			InitRelay();
		}

	}
}
