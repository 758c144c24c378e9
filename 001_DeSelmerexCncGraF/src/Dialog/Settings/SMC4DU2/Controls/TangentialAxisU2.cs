/*
 * Settings panel for a tangential knife axis inside the owning settings dialog. The panel exposes
 * its fields as string and bool properties for the dialog to load and save, and keeps the enabled
 * state of its own controls in step with sibling controls on that dialog. The constructor builds
 * the controls, then calls SetTG, which picks SetTGOn or SetTGOff from whether the dialog's A axis
 * is in use. Checkbox handlers run SetTGOn again. Turning the knife on switches off the dialog's
 * rotate axis and Z2 and locks the A-axis step and way fields.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion Using

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
	/// <summary>
	/// Beschreibung für Taangentialachse.
	/// </summary>
	public class TangentialAxisU2 : UserControl
	{
		/// <summary>
		/// Owning dialog, read for its Axis, RotateAxis, Z2 and Pins controls. It must be assigned
		/// before SetTG runs, and no method here checks it for null.
		/// </summary>
		DlgSMCSettingsU2 myParent;

		#region Windows Form-Designer generierter Code

		private System.Windows.Forms.GroupBox groupBoxTangentialAxis;
		private De.Selmerex.TextBox.TextBoxEx textBoxExTGKnifeStepsTurn;
		private De.Selmerex.TextBox.TextBoxEx textBoxExTGKnifeCorrectionAngle;
		private System.Windows.Forms.Label labelCorrectionAngle;
		private System.Windows.Forms.CheckBox checkBoxTGKnifeOn;
		private System.Windows.Forms.Label labelGrad;
		private System.Windows.Forms.Label labelTGKnifeStepsTurn;
		private LabelGradient.LabelGradient labelGradientTangentialAxis;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAngleTo;
		private System.Windows.Forms.Label labelGrad2;
		private System.Windows.Forms.Label labelGradTo;
		private System.Windows.Forms.RadioButton radioButtonDoubleEdged;
		private System.Windows.Forms.RadioButton radioButtonSingleEdged;
		private System.Windows.Forms.Label labelKnifeType;
		private System.Windows.Forms.LabelWithDivider labelWithDividerMaterial;
		private System.Windows.Forms.CheckBox checkBoxEmbossingPen;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelZ2MM1;
		private System.Windows.Forms.Label labelOffsetZ2Y;
		private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetY;
		private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetX;
		private System.Windows.Forms.Label labelOffsetZ2X;
		private System.Windows.Forms.Panel panelEmbossingPen;
		/// <summary>
		/// Holds four entries loaded from resources; RelayForSpindleZ2 parses the selected entry's
		/// text as an integer.
		/// </summary>
		private System.Windows.Forms.ComboBox comboBoxRelayForEmbossingPen;
		private System.Windows.Forms.Label labelRelayForEmbossingPen;
		private System.Windows.Forms.CheckBox checkBoxSpeedFromTable;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label2;
		private De.Selmerex.TextBox.TextBoxEx textBoxHubgeschwindigkeit;
		private De.Selmerex.TextBox.TextBoxEx textBoxVorschubZ;
		private System.Windows.Forms.Label labelEditHubgeschwindigkeit;
		private System.Windows.Forms.Label labelEditVorschubZ;
		private System.Windows.Forms.Panel panelSpeeds;
		private System.Windows.Forms.Label labelAlignTan;
		private De.Selmerex.TextBox.TextBoxEx textBoxExAlignAfterReference;
		private System.Windows.Forms.Label label3;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TangentialAxisU2));
			this.groupBoxTangentialAxis = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.labelAlignTan = new System.Windows.Forms.Label();
			this.textBoxExAlignAfterReference = new De.Selmerex.TextBox.TextBoxEx();
			this.panelSpeeds = new System.Windows.Forms.Panel();
			this.labelEditHubgeschwindigkeit = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.labelEditVorschubZ = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxVorschubZ = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxHubgeschwindigkeit = new De.Selmerex.TextBox.TextBoxEx();
			this.checkBoxSpeedFromTable = new System.Windows.Forms.CheckBox();
			this.panelEmbossingPen = new System.Windows.Forms.Panel();
			this.textBoxExOffsetY = new De.Selmerex.TextBox.TextBoxEx();
			this.comboBoxRelayForEmbossingPen = new System.Windows.Forms.ComboBox();
			this.labelOffsetZ2X = new System.Windows.Forms.Label();
			this.textBoxExOffsetX = new De.Selmerex.TextBox.TextBoxEx();
			this.labelRelayForEmbossingPen = new System.Windows.Forms.Label();
			this.labelOffsetZ2Y = new System.Windows.Forms.Label();
			this.labelZ2MM1 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxEmbossingPen = new System.Windows.Forms.CheckBox();
			this.labelWithDividerMaterial = new System.Windows.Forms.LabelWithDivider();
			this.labelKnifeType = new System.Windows.Forms.Label();
			this.radioButtonDoubleEdged = new System.Windows.Forms.RadioButton();
			this.radioButtonSingleEdged = new System.Windows.Forms.RadioButton();
			this.labelGrad2 = new System.Windows.Forms.Label();
			this.labelGradTo = new System.Windows.Forms.Label();
			this.textBoxExAngleTo = new De.Selmerex.TextBox.TextBoxEx();
			this.textBoxExTGKnifeStepsTurn = new De.Selmerex.TextBox.TextBoxEx();
			this.labelGrad = new System.Windows.Forms.Label();
			this.textBoxExTGKnifeCorrectionAngle = new De.Selmerex.TextBox.TextBoxEx();
			this.labelCorrectionAngle = new System.Windows.Forms.Label();
			this.labelTGKnifeStepsTurn = new System.Windows.Forms.Label();
			this.checkBoxTGKnifeOn = new System.Windows.Forms.CheckBox();
			this.labelGradientTangentialAxis = new LabelGradient.LabelGradient();
			this.groupBoxTangentialAxis.SuspendLayout();
			this.panelSpeeds.SuspendLayout();
			this.panelEmbossingPen.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTangentialAxis
			// 
			this.groupBoxTangentialAxis.AccessibleDescription = null;
			this.groupBoxTangentialAxis.AccessibleName = null;
			resources.ApplyResources(this.groupBoxTangentialAxis, "groupBoxTangentialAxis");
			this.groupBoxTangentialAxis.BackgroundImage = null;
			this.groupBoxTangentialAxis.Controls.Add(this.label3);
			this.groupBoxTangentialAxis.Controls.Add(this.labelAlignTan);
			this.groupBoxTangentialAxis.Controls.Add(this.textBoxExAlignAfterReference);
			this.groupBoxTangentialAxis.Controls.Add(this.panelSpeeds);
			this.groupBoxTangentialAxis.Controls.Add(this.checkBoxSpeedFromTable);
			this.groupBoxTangentialAxis.Controls.Add(this.panelEmbossingPen);
			this.groupBoxTangentialAxis.Controls.Add(this.checkBoxEmbossingPen);
			this.groupBoxTangentialAxis.Controls.Add(this.labelWithDividerMaterial);
			this.groupBoxTangentialAxis.Controls.Add(this.labelKnifeType);
			this.groupBoxTangentialAxis.Controls.Add(this.radioButtonDoubleEdged);
			this.groupBoxTangentialAxis.Controls.Add(this.radioButtonSingleEdged);
			this.groupBoxTangentialAxis.Controls.Add(this.labelGrad2);
			this.groupBoxTangentialAxis.Controls.Add(this.labelGradTo);
			this.groupBoxTangentialAxis.Controls.Add(this.textBoxExAngleTo);
			this.groupBoxTangentialAxis.Controls.Add(this.textBoxExTGKnifeStepsTurn);
			this.groupBoxTangentialAxis.Controls.Add(this.labelGrad);
			this.groupBoxTangentialAxis.Controls.Add(this.textBoxExTGKnifeCorrectionAngle);
			this.groupBoxTangentialAxis.Controls.Add(this.labelCorrectionAngle);
			this.groupBoxTangentialAxis.Controls.Add(this.labelTGKnifeStepsTurn);
			this.groupBoxTangentialAxis.Controls.Add(this.checkBoxTGKnifeOn);
			this.groupBoxTangentialAxis.Font = null;
			this.groupBoxTangentialAxis.Name = "groupBoxTangentialAxis";
			this.groupBoxTangentialAxis.TabStop = false;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// labelAlignTan
			// 
			this.labelAlignTan.AccessibleDescription = null;
			this.labelAlignTan.AccessibleName = null;
			resources.ApplyResources(this.labelAlignTan, "labelAlignTan");
			this.labelAlignTan.Font = null;
			this.labelAlignTan.Name = "labelAlignTan";
			// 
			// textBoxExAlignAfterReference
			// 
			this.textBoxExAlignAfterReference.AccessibleDescription = null;
			this.textBoxExAlignAfterReference.AccessibleName = null;
			resources.ApplyResources(this.textBoxExAlignAfterReference, "textBoxExAlignAfterReference");
			this.textBoxExAlignAfterReference.BackgroundImage = null;
			this.textBoxExAlignAfterReference.DecimalOnly = false;
			this.textBoxExAlignAfterReference.DefaultText = true;
			this.textBoxExAlignAfterReference.DigitOnly = false;
			this.textBoxExAlignAfterReference.Font = null;
			this.textBoxExAlignAfterReference.Name = "textBoxExAlignAfterReference";
			this.textBoxExAlignAfterReference.SignDecimalOnly = true;
			// 
			// panelSpeeds
			// 
			this.panelSpeeds.AccessibleDescription = null;
			this.panelSpeeds.AccessibleName = null;
			resources.ApplyResources(this.panelSpeeds, "panelSpeeds");
			this.panelSpeeds.BackgroundImage = null;
			this.panelSpeeds.Controls.Add(this.labelEditHubgeschwindigkeit);
			this.panelSpeeds.Controls.Add(this.label6);
			this.panelSpeeds.Controls.Add(this.labelEditVorschubZ);
			this.panelSpeeds.Controls.Add(this.label2);
			this.panelSpeeds.Controls.Add(this.textBoxVorschubZ);
			this.panelSpeeds.Controls.Add(this.textBoxHubgeschwindigkeit);
			this.panelSpeeds.Font = null;
			this.panelSpeeds.Name = "panelSpeeds";
			// 
			// labelEditHubgeschwindigkeit
			// 
			this.labelEditHubgeschwindigkeit.AccessibleDescription = null;
			this.labelEditHubgeschwindigkeit.AccessibleName = null;
			resources.ApplyResources(this.labelEditHubgeschwindigkeit, "labelEditHubgeschwindigkeit");
			this.labelEditHubgeschwindigkeit.Font = null;
			this.labelEditHubgeschwindigkeit.Name = "labelEditHubgeschwindigkeit";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// labelEditVorschubZ
			// 
			this.labelEditVorschubZ.AccessibleDescription = null;
			this.labelEditVorschubZ.AccessibleName = null;
			resources.ApplyResources(this.labelEditVorschubZ, "labelEditVorschubZ");
			this.labelEditVorschubZ.Font = null;
			this.labelEditVorschubZ.Name = "labelEditVorschubZ";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// textBoxVorschubZ
			// 
			this.textBoxVorschubZ.AccessibleDescription = null;
			this.textBoxVorschubZ.AccessibleName = null;
			resources.ApplyResources(this.textBoxVorschubZ, "textBoxVorschubZ");
			this.textBoxVorschubZ.BackgroundImage = null;
			this.textBoxVorschubZ.DecimalOnly = true;
			this.textBoxVorschubZ.DefaultText = true;
			this.textBoxVorschubZ.DigitOnly = false;
			this.textBoxVorschubZ.Font = null;
			this.textBoxVorschubZ.Name = "textBoxVorschubZ";
			this.textBoxVorschubZ.SignDecimalOnly = false;
			// 
			// textBoxHubgeschwindigkeit
			// 
			this.textBoxHubgeschwindigkeit.AccessibleDescription = null;
			this.textBoxHubgeschwindigkeit.AccessibleName = null;
			resources.ApplyResources(this.textBoxHubgeschwindigkeit, "textBoxHubgeschwindigkeit");
			this.textBoxHubgeschwindigkeit.BackgroundImage = null;
			this.textBoxHubgeschwindigkeit.DecimalOnly = true;
			this.textBoxHubgeschwindigkeit.DefaultText = true;
			this.textBoxHubgeschwindigkeit.DigitOnly = false;
			this.textBoxHubgeschwindigkeit.Font = null;
			this.textBoxHubgeschwindigkeit.Name = "textBoxHubgeschwindigkeit";
			this.textBoxHubgeschwindigkeit.SignDecimalOnly = false;
			// 
			// checkBoxSpeedFromTable
			// 
			this.checkBoxSpeedFromTable.AccessibleDescription = null;
			this.checkBoxSpeedFromTable.AccessibleName = null;
			resources.ApplyResources(this.checkBoxSpeedFromTable, "checkBoxSpeedFromTable");
			this.checkBoxSpeedFromTable.BackgroundImage = null;
			this.checkBoxSpeedFromTable.Font = null;
			this.checkBoxSpeedFromTable.Name = "checkBoxSpeedFromTable";
			this.checkBoxSpeedFromTable.UseVisualStyleBackColor = true;
			this.checkBoxSpeedFromTable.CheckedChanged += new System.EventHandler(this.checkBoxSpeedFromTable_CheckedChanged);
			// 
			// panelEmbossingPen
			// 
			this.panelEmbossingPen.AccessibleDescription = null;
			this.panelEmbossingPen.AccessibleName = null;
			resources.ApplyResources(this.panelEmbossingPen, "panelEmbossingPen");
			this.panelEmbossingPen.BackgroundImage = null;
			this.panelEmbossingPen.Controls.Add(this.textBoxExOffsetY);
			this.panelEmbossingPen.Controls.Add(this.comboBoxRelayForEmbossingPen);
			this.panelEmbossingPen.Controls.Add(this.labelOffsetZ2X);
			this.panelEmbossingPen.Controls.Add(this.textBoxExOffsetX);
			this.panelEmbossingPen.Controls.Add(this.labelRelayForEmbossingPen);
			this.panelEmbossingPen.Controls.Add(this.labelOffsetZ2Y);
			this.panelEmbossingPen.Controls.Add(this.labelZ2MM1);
			this.panelEmbossingPen.Controls.Add(this.label1);
			this.panelEmbossingPen.Font = null;
			this.panelEmbossingPen.Name = "panelEmbossingPen";
			// 
			// textBoxExOffsetY
			// 
			this.textBoxExOffsetY.AccessibleDescription = null;
			this.textBoxExOffsetY.AccessibleName = null;
			resources.ApplyResources(this.textBoxExOffsetY, "textBoxExOffsetY");
			this.textBoxExOffsetY.BackgroundImage = null;
			this.textBoxExOffsetY.DecimalOnly = false;
			this.textBoxExOffsetY.DefaultText = true;
			this.textBoxExOffsetY.DigitOnly = false;
			this.textBoxExOffsetY.Font = null;
			this.textBoxExOffsetY.Name = "textBoxExOffsetY";
			this.textBoxExOffsetY.SignDecimalOnly = true;
			// 
			// comboBoxRelayForEmbossingPen
			// 
			this.comboBoxRelayForEmbossingPen.AccessibleDescription = null;
			this.comboBoxRelayForEmbossingPen.AccessibleName = null;
			resources.ApplyResources(this.comboBoxRelayForEmbossingPen, "comboBoxRelayForEmbossingPen");
			this.comboBoxRelayForEmbossingPen.BackgroundImage = null;
			this.comboBoxRelayForEmbossingPen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRelayForEmbossingPen.Font = null;
			this.comboBoxRelayForEmbossingPen.FormattingEnabled = true;
			this.comboBoxRelayForEmbossingPen.Items.AddRange(new object[] {
				resources.GetString("comboBoxRelayForEmbossingPen.Items"),
				resources.GetString("comboBoxRelayForEmbossingPen.Items1"),
				resources.GetString("comboBoxRelayForEmbossingPen.Items2"),
				resources.GetString("comboBoxRelayForEmbossingPen.Items3")});
			this.comboBoxRelayForEmbossingPen.Name = "comboBoxRelayForEmbossingPen";
			// 
			// labelOffsetZ2X
			// 
			this.labelOffsetZ2X.AccessibleDescription = null;
			this.labelOffsetZ2X.AccessibleName = null;
			resources.ApplyResources(this.labelOffsetZ2X, "labelOffsetZ2X");
			this.labelOffsetZ2X.Font = null;
			this.labelOffsetZ2X.Name = "labelOffsetZ2X";
			// 
			// textBoxExOffsetX
			// 
			this.textBoxExOffsetX.AccessibleDescription = null;
			this.textBoxExOffsetX.AccessibleName = null;
			resources.ApplyResources(this.textBoxExOffsetX, "textBoxExOffsetX");
			this.textBoxExOffsetX.BackgroundImage = null;
			this.textBoxExOffsetX.DecimalOnly = false;
			this.textBoxExOffsetX.DefaultText = true;
			this.textBoxExOffsetX.DigitOnly = false;
			this.textBoxExOffsetX.Font = null;
			this.textBoxExOffsetX.Name = "textBoxExOffsetX";
			this.textBoxExOffsetX.SignDecimalOnly = true;
			// 
			// labelRelayForEmbossingPen
			// 
			this.labelRelayForEmbossingPen.AccessibleDescription = null;
			this.labelRelayForEmbossingPen.AccessibleName = null;
			resources.ApplyResources(this.labelRelayForEmbossingPen, "labelRelayForEmbossingPen");
			this.labelRelayForEmbossingPen.Font = null;
			this.labelRelayForEmbossingPen.Name = "labelRelayForEmbossingPen";
			// 
			// labelOffsetZ2Y
			// 
			this.labelOffsetZ2Y.AccessibleDescription = null;
			this.labelOffsetZ2Y.AccessibleName = null;
			resources.ApplyResources(this.labelOffsetZ2Y, "labelOffsetZ2Y");
			this.labelOffsetZ2Y.Font = null;
			this.labelOffsetZ2Y.Name = "labelOffsetZ2Y";
			// 
			// labelZ2MM1
			// 
			this.labelZ2MM1.AccessibleDescription = null;
			this.labelZ2MM1.AccessibleName = null;
			resources.ApplyResources(this.labelZ2MM1, "labelZ2MM1");
			this.labelZ2MM1.Font = null;
			this.labelZ2MM1.Name = "labelZ2MM1";
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// checkBoxEmbossingPen
			// 
			this.checkBoxEmbossingPen.AccessibleDescription = null;
			this.checkBoxEmbossingPen.AccessibleName = null;
			resources.ApplyResources(this.checkBoxEmbossingPen, "checkBoxEmbossingPen");
			this.checkBoxEmbossingPen.BackgroundImage = null;
			this.checkBoxEmbossingPen.Font = null;
			this.checkBoxEmbossingPen.Name = "checkBoxEmbossingPen";
			this.checkBoxEmbossingPen.UseVisualStyleBackColor = true;
			this.checkBoxEmbossingPen.CheckedChanged += new System.EventHandler(this.checkBoxEmbossingPen_CheckedChanged);
			// 
			// labelWithDividerMaterial
			// 
			this.labelWithDividerMaterial.AccessibleDescription = null;
			this.labelWithDividerMaterial.AccessibleName = null;
			resources.ApplyResources(this.labelWithDividerMaterial, "labelWithDividerMaterial");
			this.labelWithDividerMaterial.Font = null;
			this.labelWithDividerMaterial.Name = "labelWithDividerMaterial";
			// 
			// labelKnifeType
			// 
			this.labelKnifeType.AccessibleDescription = null;
			this.labelKnifeType.AccessibleName = null;
			resources.ApplyResources(this.labelKnifeType, "labelKnifeType");
			this.labelKnifeType.Font = null;
			this.labelKnifeType.Name = "labelKnifeType";
			// 
			// radioButtonDoubleEdged
			// 
			this.radioButtonDoubleEdged.AccessibleDescription = null;
			this.radioButtonDoubleEdged.AccessibleName = null;
			resources.ApplyResources(this.radioButtonDoubleEdged, "radioButtonDoubleEdged");
			this.radioButtonDoubleEdged.BackgroundImage = null;
			this.radioButtonDoubleEdged.Font = null;
			this.radioButtonDoubleEdged.Name = "radioButtonDoubleEdged";
			this.radioButtonDoubleEdged.TabStop = true;
			this.radioButtonDoubleEdged.UseVisualStyleBackColor = true;
			// 
			// radioButtonSingleEdged
			// 
			this.radioButtonSingleEdged.AccessibleDescription = null;
			this.radioButtonSingleEdged.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSingleEdged, "radioButtonSingleEdged");
			this.radioButtonSingleEdged.BackgroundImage = null;
			this.radioButtonSingleEdged.Font = null;
			this.radioButtonSingleEdged.Name = "radioButtonSingleEdged";
			this.radioButtonSingleEdged.TabStop = true;
			this.radioButtonSingleEdged.UseVisualStyleBackColor = true;
			// 
			// labelGrad2
			// 
			this.labelGrad2.AccessibleDescription = null;
			this.labelGrad2.AccessibleName = null;
			resources.ApplyResources(this.labelGrad2, "labelGrad2");
			this.labelGrad2.Font = null;
			this.labelGrad2.Name = "labelGrad2";
			// 
			// labelGradTo
			// 
			this.labelGradTo.AccessibleDescription = null;
			this.labelGradTo.AccessibleName = null;
			resources.ApplyResources(this.labelGradTo, "labelGradTo");
			this.labelGradTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelGradTo.Font = null;
			this.labelGradTo.Name = "labelGradTo";
			// 
			// textBoxExAngleTo
			// 
			this.textBoxExAngleTo.AccessibleDescription = null;
			this.textBoxExAngleTo.AccessibleName = null;
			resources.ApplyResources(this.textBoxExAngleTo, "textBoxExAngleTo");
			this.textBoxExAngleTo.BackgroundImage = null;
			this.textBoxExAngleTo.DecimalOnly = true;
			this.textBoxExAngleTo.DefaultText = true;
			this.textBoxExAngleTo.DigitOnly = false;
			this.textBoxExAngleTo.Font = null;
			this.textBoxExAngleTo.Name = "textBoxExAngleTo";
			this.textBoxExAngleTo.SignDecimalOnly = false;
			// 
			// textBoxExTGKnifeStepsTurn
			// 
			this.textBoxExTGKnifeStepsTurn.AccessibleDescription = null;
			this.textBoxExTGKnifeStepsTurn.AccessibleName = null;
			resources.ApplyResources(this.textBoxExTGKnifeStepsTurn, "textBoxExTGKnifeStepsTurn");
			this.textBoxExTGKnifeStepsTurn.BackgroundImage = null;
			this.textBoxExTGKnifeStepsTurn.DecimalOnly = false;
			this.textBoxExTGKnifeStepsTurn.DefaultText = true;
			this.textBoxExTGKnifeStepsTurn.DigitOnly = true;
			this.textBoxExTGKnifeStepsTurn.Font = null;
			this.textBoxExTGKnifeStepsTurn.Name = "textBoxExTGKnifeStepsTurn";
			this.textBoxExTGKnifeStepsTurn.SignDecimalOnly = false;
			// 
			// labelGrad
			// 
			this.labelGrad.AccessibleDescription = null;
			this.labelGrad.AccessibleName = null;
			resources.ApplyResources(this.labelGrad, "labelGrad");
			this.labelGrad.Font = null;
			this.labelGrad.Name = "labelGrad";
			// 
			// textBoxExTGKnifeCorrectionAngle
			// 
			this.textBoxExTGKnifeCorrectionAngle.AccessibleDescription = null;
			this.textBoxExTGKnifeCorrectionAngle.AccessibleName = null;
			resources.ApplyResources(this.textBoxExTGKnifeCorrectionAngle, "textBoxExTGKnifeCorrectionAngle");
			this.textBoxExTGKnifeCorrectionAngle.BackgroundImage = null;
			this.textBoxExTGKnifeCorrectionAngle.DecimalOnly = true;
			this.textBoxExTGKnifeCorrectionAngle.DefaultText = true;
			this.textBoxExTGKnifeCorrectionAngle.DigitOnly = false;
			this.textBoxExTGKnifeCorrectionAngle.Font = null;
			this.textBoxExTGKnifeCorrectionAngle.Name = "textBoxExTGKnifeCorrectionAngle";
			this.textBoxExTGKnifeCorrectionAngle.SignDecimalOnly = false;
			// 
			// labelCorrectionAngle
			// 
			this.labelCorrectionAngle.AccessibleDescription = null;
			this.labelCorrectionAngle.AccessibleName = null;
			resources.ApplyResources(this.labelCorrectionAngle, "labelCorrectionAngle");
			this.labelCorrectionAngle.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelCorrectionAngle.Font = null;
			this.labelCorrectionAngle.Name = "labelCorrectionAngle";
			// 
			// labelTGKnifeStepsTurn
			// 
			this.labelTGKnifeStepsTurn.AccessibleDescription = null;
			this.labelTGKnifeStepsTurn.AccessibleName = null;
			resources.ApplyResources(this.labelTGKnifeStepsTurn, "labelTGKnifeStepsTurn");
			this.labelTGKnifeStepsTurn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labelTGKnifeStepsTurn.Font = null;
			this.labelTGKnifeStepsTurn.Name = "labelTGKnifeStepsTurn";
			// 
			// checkBoxTGKnifeOn
			// 
			this.checkBoxTGKnifeOn.AccessibleDescription = null;
			this.checkBoxTGKnifeOn.AccessibleName = null;
			resources.ApplyResources(this.checkBoxTGKnifeOn, "checkBoxTGKnifeOn");
			this.checkBoxTGKnifeOn.BackgroundImage = null;
			this.checkBoxTGKnifeOn.Font = null;
			this.checkBoxTGKnifeOn.Name = "checkBoxTGKnifeOn";
			this.checkBoxTGKnifeOn.CheckedChanged += new System.EventHandler(this.checkBoxTGKnifeOn_CheckedChanged);
			// 
			// labelGradientTangentialAxis
			// 
			this.labelGradientTangentialAxis.AccessibleDescription = null;
			this.labelGradientTangentialAxis.AccessibleName = null;
			resources.ApplyResources(this.labelGradientTangentialAxis, "labelGradientTangentialAxis");
			this.labelGradientTangentialAxis.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.labelGradientTangentialAxis.Font = null;
			this.labelGradientTangentialAxis.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.labelGradientTangentialAxis.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientTangentialAxis.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
			this.labelGradientTangentialAxis.Name = "labelGradientTangentialAxis";
			// 
			// TangentialAxisU2
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.labelGradientTangentialAxis);
			this.Controls.Add(this.groupBoxTangentialAxis);
			this.Font = null;
			this.Name = "TangentialAxisU2";
			this.groupBoxTangentialAxis.ResumeLayout(false);
			this.groupBoxTangentialAxis.PerformLayout();
			this.panelSpeeds.ResumeLayout(false);
			this.panelSpeeds.PerformLayout();
			this.panelEmbossingPen.ResumeLayout(false);
			this.panelEmbossingPen.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Construction und Destruction

		/// <summary>
		/// Standardkonstruktor
		/// </summary>
		public TangentialAxisU2(DlgSMCSettingsU2 aParent)
		{
			// Diese Zeile ist für den Windows Form-Designer erforderlich.
			myParent = aParent;
			// The controls must exist before SetTG touches their Enabled and Checked state, so
			// this order matters.
			InitializeComponent();
      SetTG();
		}


		/// <summary> 
		/// Dispose überschrieben zum Bereinigen verwendeter Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true.
			base.Dispose( disposing );
		}
		#endregion

		#region Properties

    /// <summary>
    /// Passes the raw text through with no parsing or validation; the caller converts it. The other
    /// string properties below behave the same way.
    /// </summary>
    public string SpeedOfZ {
      get { return textBoxHubgeschwindigkeit.Text; }
      set { textBoxHubgeschwindigkeit.Text = value; }
    }

    public string SpeedZ {
      get { return textBoxVorschubZ.Text; }
      set { textBoxVorschubZ.Text = value; }
    }

    /// <summary>
    /// Setting a different value raises CheckedChanged, which re-evaluates whether panelSpeeds is
    /// enabled.
    /// </summary>
    public bool SpeedFromTable {
      get { return checkBoxSpeedFromTable.Checked; }
      set { checkBoxSpeedFromTable.Checked = value; }
    }

		public string AlignAfterReference 
		{
			get { return textBoxExAlignAfterReference.Text; }
			set { textBoxExAlignAfterReference.Text = value; }
		}

		public string OffsetX
		{
			get { return textBoxExOffsetX.Text; }
			set { textBoxExOffsetX.Text = value; }
		}

		public string OffsetY
		{
			get { return textBoxExOffsetY.Text; }
			set { textBoxExOffsetY.Text = value; }
		}

		/// <summary>
		/// Changing the value raises checkBoxTGKnifeOn_CheckedChanged. Setting true therefore also
		/// turns off the dialog's rotate axis and Z2 and refreshes its pins.
		/// </summary>
		public bool TGKnifeOn
		{
			get { return checkBoxTGKnifeOn.Checked; }
			set { checkBoxTGKnifeOn.Checked = value; }
		}

		public string TGKnifeStepsTurn
		{
			get { return this.textBoxExTGKnifeStepsTurn.Text; }
			set { this.textBoxExTGKnifeStepsTurn.Text = value; }
		}

		public string TGKnifeCorrectionAngle
		{
			get { return this.textBoxExTGKnifeCorrectionAngle.Text; }
			set { this.textBoxExTGKnifeCorrectionAngle.Text = value; }
		}

		public string TGSpeedAngleTo 
		{
      get { return this.textBoxExAngleTo.Text; }
      set { textBoxExAngleTo.Text = value; }
		}

		/// <summary>
		/// Only the double-edged button is read. Setting false checks the single-edged button, and
		/// because both share the group box, the double-edged button unchecks itself.
		/// </summary>
		public bool DoubleEdged 
		{
			get { return radioButtonDoubleEdged.Checked; }
			set { if(value == true) radioButtonDoubleEdged.Checked = true;
						else radioButtonSingleEdged.Checked = true;
			}
		}

		/// <summary>
		/// Changing the value runs SetTGOn through the CheckedChanged handler.
		/// </summary>
		public bool EmbossingPen
		{
			get { return checkBoxEmbossingPen.Checked; }
			set { checkBoxEmbossingPen.Checked = value; }
		}

		/// <summary>
		/// Relays 1 to 4 map to combo indexes 0 to 3.
		/// </summary>
		public int RelayForSpindleZ2
		{
			get
			{
				try
				{
					// With no selection, the index is -1 and the indexer throws. A non-numeric
					// entry makes Parse throw. Either way the catch returns 0.
					return int.Parse(this.comboBoxRelayForEmbossingPen.Items[this.comboBoxRelayForEmbossingPen.SelectedIndex]as string);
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
					switch(value)
					{
						case 1: this.comboBoxRelayForEmbossingPen.SelectedIndex = 0; break;
						case 2: this.comboBoxRelayForEmbossingPen.SelectedIndex = 1; break;
						case 3: this.comboBoxRelayForEmbossingPen.SelectedIndex = 2; break;
						case 4: this.comboBoxRelayForEmbossingPen.SelectedIndex = 3; break;
						// Any value outside 1 to 4, for example 0 or 7, falls back to the first
						// entry. Reading the property back then gives that entry's number, not the
						// value that was set.
						default: this.comboBoxRelayForEmbossingPen.SelectedIndex = 0; break;
					}
				}
				catch
				{
					this.comboBoxRelayForEmbossingPen.SelectedIndex = 0;
				}
			}
		}
		#endregion

		#region private funktions

		/// <summary>
		/// aktiviert die Tangentialansteuerung
		/// </summary>
		private void SetTGOn()
		{
			if ( this.checkBoxTGKnifeOn.Checked ) 
			{
				// The knife excludes the rotate axis and Z2, so both are switched off on the
				// dialog.
				myParent.RotateAxis.RotateOn = false;
				myParent.Z2.On = false;

				this.textBoxExTGKnifeStepsTurn.Enabled = true;
				this.textBoxExTGKnifeCorrectionAngle.Enabled = true;
        textBoxExAngleTo.Enabled = true;

				// Checked is always true inside this branch, so each of these lines simply enables
				// its control.
				this.labelTGKnifeStepsTurn.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.labelCorrectionAngle.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.labelGrad.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.labelGrad2.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.labelGradTo.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.labelKnifeType.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.radioButtonSingleEdged.Enabled = this.checkBoxTGKnifeOn.Checked;
				this.radioButtonDoubleEdged.Enabled = this.checkBoxTGKnifeOn.Checked;
        this.checkBoxSpeedFromTable.Enabled = checkBoxTGKnifeOn.Checked;
				label3.Enabled = checkBoxTGKnifeOn.Checked;
				textBoxExAlignAfterReference.Enabled = this.checkBoxTGKnifeOn.Checked;
				labelAlignTan.Enabled = checkBoxTGKnifeOn.Checked;

        // The speed fields are editable only while the table checkbox is both enabled and checked.
        if(checkBoxSpeedFromTable.Enabled == true)
          panelSpeeds.Enabled = checkBoxSpeedFromTable.Checked;
        else panelSpeeds.Enabled = false;
		
        // The knife drives the A axis, so A is marked used and its step and way fields are locked.
        myParent.Axis.AUsed = true;
				myParent.Axis.StepsTurnA.Enabled = false;
				myParent.Axis.WayTurnA.Enabled = false;
		
				this.checkBoxEmbossingPen.Enabled = true;
				// The embossing-pen fields follow their own checkbox, which is enabled only while
				// the knife is on.
				panelEmbossingPen.Enabled = checkBoxEmbossingPen.Checked;
			}
			else 
			{
				// SetTGOff assigns Checked = false, which is already false here, so no further
				// CheckedChanged event fires and the handler does not recurse.
				this.SetTGOff();
				checkBoxTGKnifeOn.Enabled = true; //Schneidmesser ist immer einschaltbar
			}
		}

		/// <summary>
		/// abschalten der Tangentialansteuerung
		/// </summary>
		private void SetTGOff()
		{
			#region Setze Steuerung und grafische Elemete
			// If the box was checked, this assignment raises the CheckedChanged handler. That
			// handler runs SetTGOn, which takes the else branch and calls SetTGOff again. The
			// second assignment causes no change, which ends the cycle.
			this.checkBoxTGKnifeOn.Checked = false;

			this.textBoxExTGKnifeStepsTurn.Enabled = false;
			this.textBoxExTGKnifeCorrectionAngle.Enabled = false;
			this.textBoxExAngleTo.Enabled = false;
			textBoxExAlignAfterReference.Enabled = false;
			labelAlignTan.Enabled = false;
			this.labelTGKnifeStepsTurn.Enabled = false;
			this.labelCorrectionAngle.Enabled = false;
			this.labelGrad.Enabled = false;
			this.labelGrad2.Enabled = false;
			this.labelGradTo.Enabled = false;
			this.labelKnifeType.Enabled = false;
			this.radioButtonSingleEdged.Enabled = false;
			this.radioButtonDoubleEdged.Enabled = false;
      checkBoxSpeedFromTable.Enabled = false;
      this.panelSpeeds.Enabled = false;
			label3.Enabled = false;
			
			// The A-axis fields are unlocked only if A is still used and the rotate axis does not
			// own them.
			if (myParent.Axis.AUsed && !myParent.RotateAxis.RotateOn)
			{
				myParent.Axis.StepsTurnA.Enabled = true;
				myParent.Axis.WayTurnA.Enabled = true;
			}

			// Embossing-pen options are disabled together with the knife.
			panelEmbossingPen.Enabled = false;
			checkBoxEmbossingPen.Enabled = false;
			#endregion Setze Steuerung und grafische Elemete
		}
		#endregion

    /// <summary>
    /// aktuelle Tangentialansteuerung setzen
    /// </summary>
    public void SetTG()
    {
      // The dialog can call this again to resync the panel after A-axis usage changes.
      if (myParent.Axis.AUsed)
        SetTGOn();
      else
      {
        SetTGOff();
        // Without an A axis the knife cannot be switched on at all. This is the only place its
        // checkbox is disabled.
        checkBoxTGKnifeOn.Enabled = false;
      }
    }

		#region Event handling
		private void checkBoxTGKnifeOn_CheckedChanged(object sender, EventArgs e) 
		{
			// Refreshes the dialog's pin assignment before re-applying the enable state.
			myParent.Pins.SetPins();
			this.SetTGOn();
		}

		private void checkBoxEmbossingPen_CheckedChanged(object sender, EventArgs e)
		{
      // Re-running the whole SetTGOn keeps panelEmbossingPen consistent with both checkboxes.
      SetTGOn();
		}

    private void checkBoxSpeedFromTable_CheckedChanged(object sender, EventArgs e)
    {
      // Uses the same rule as in SetTGOn, so toggling the table checkbox alone gives the same
      // panelSpeeds state.
      if (checkBoxSpeedFromTable.Enabled == true)
        panelSpeeds.Enabled = checkBoxSpeedFromTable.Checked;
      else panelSpeeds.Enabled = false;
    }
		#endregion Event handling
	}
}
