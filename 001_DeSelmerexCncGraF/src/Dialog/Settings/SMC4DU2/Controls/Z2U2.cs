/*
 * A WinForms panel for the second Z settings: one of three radio choices (off, A to Z2, Z2 to Z),
 * X/Y offsets, a relay toggle with a relay list, and an invert flag. The constructor keeps the
 * owning dialog, builds the controls, then calls SetZ2, which reads the dialog's Axis flags to
 * enable or reset choices. The public properties pass control states to and from the dialog, and
 * the CheckedChanged handlers keep the offset group and relay list enabled in step with their
 * radio buttons and checkbox.
 */
namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;

  using De.Selmerex.TextBox;


  public class Z2U2 : System.Windows.Forms.UserControl
  {
    private System.ComponentModel.IContainer components;
    private LabelGradient.LabelGradient labelGradientZ2;
    private System.Windows.Forms.GroupBox groupBoxZ2toA;
    private System.Windows.Forms.Label labelOffsetZ2X;
    private System.Windows.Forms.Label labelOffsetZ2Y;
    private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetY;
    private De.Selmerex.TextBox.TextBoxEx textBoxExOffsetX;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label labelZ2MM1;
    private System.Windows.Forms.ComboBox comboBoxRelayForSpindleZ2;
    private System.Windows.Forms.RadioButton radioButtonZ2Off;
    private System.Windows.Forms.RadioButton radioButtonAtoZ2;
    private System.Windows.Forms.RadioButton radioButtonZ2toZ;
    private System.Windows.Forms.CheckBox checkBoxRelayForSpindleZ2;
    private System.Windows.Forms.Label labelMode;
    private System.Windows.Forms.LabelWithDivider labelWithDividerMachineArea;
    private System.Windows.Forms.CheckBox checkBoxSpindleZ2Invert;
    /// <summary>
    /// Owning dialog whose Axis flags SetZ2 reads, so it must be set before SetZ2 runs.
    /// </summary>
    DlgSMCSettingsU2 myParent;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Only radioButtonZ2Off starts checked and has no CheckedChanged handler, so choosing it
    /// changes the offset group only through the other buttons' uncheck events.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z2U2));
      this.labelGradientZ2 = new LabelGradient.LabelGradient();
      this.groupBoxZ2toA = new System.Windows.Forms.GroupBox();
      this.checkBoxRelayForSpindleZ2 = new System.Windows.Forms.CheckBox();
      this.comboBoxRelayForSpindleZ2 = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.labelZ2MM1 = new System.Windows.Forms.Label();
      this.labelOffsetZ2Y = new System.Windows.Forms.Label();
      this.textBoxExOffsetY = new De.Selmerex.TextBox.TextBoxEx();
      this.textBoxExOffsetX = new De.Selmerex.TextBox.TextBoxEx();
      this.labelOffsetZ2X = new System.Windows.Forms.Label();
      this.radioButtonZ2toZ = new System.Windows.Forms.RadioButton();
      this.radioButtonAtoZ2 = new System.Windows.Forms.RadioButton();
      this.radioButtonZ2Off = new System.Windows.Forms.RadioButton();
      this.labelMode = new System.Windows.Forms.Label();
      this.labelWithDividerMachineArea = new System.Windows.Forms.LabelWithDivider();
      this.checkBoxSpindleZ2Invert = new System.Windows.Forms.CheckBox();
      this.groupBoxZ2toA.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelGradientZ2
      // 
      this.labelGradientZ2.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
      this.labelGradientZ2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.labelGradientZ2.GradientColorOne = System.Drawing.SystemColors.ActiveCaption;
      this.labelGradientZ2.GradientColorTwo = System.Drawing.SystemColors.ActiveCaption;
      resources.ApplyResources(this.labelGradientZ2, "labelGradientZ2");
      this.labelGradientZ2.Name = "labelGradientZ2";
      // 
      // groupBoxZ2toA
      // 
      this.groupBoxZ2toA.Controls.Add(this.checkBoxSpindleZ2Invert);
      this.groupBoxZ2toA.Controls.Add(this.checkBoxRelayForSpindleZ2);
      this.groupBoxZ2toA.Controls.Add(this.comboBoxRelayForSpindleZ2);
      this.groupBoxZ2toA.Controls.Add(this.label1);
      this.groupBoxZ2toA.Controls.Add(this.labelZ2MM1);
      this.groupBoxZ2toA.Controls.Add(this.labelOffsetZ2Y);
      this.groupBoxZ2toA.Controls.Add(this.textBoxExOffsetY);
      this.groupBoxZ2toA.Controls.Add(this.textBoxExOffsetX);
      this.groupBoxZ2toA.Controls.Add(this.labelOffsetZ2X);
      resources.ApplyResources(this.groupBoxZ2toA, "groupBoxZ2toA");
      this.groupBoxZ2toA.Name = "groupBoxZ2toA";
      this.groupBoxZ2toA.TabStop = false;
      // 
      // checkBoxRelayForSpindleZ2
      // 
      resources.ApplyResources(this.checkBoxRelayForSpindleZ2, "checkBoxRelayForSpindleZ2");
      this.checkBoxRelayForSpindleZ2.Name = "checkBoxRelayForSpindleZ2";
      this.checkBoxRelayForSpindleZ2.UseVisualStyleBackColor = true;
      this.checkBoxRelayForSpindleZ2.CheckedChanged += new System.EventHandler(this.checkBoxRelayForSpindleZ2_CheckedChanged);
      // 
      // comboBoxRelayForSpindleZ2
      // 
      this.comboBoxRelayForSpindleZ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxRelayForSpindleZ2.FormattingEnabled = true;
      this.comboBoxRelayForSpindleZ2.Items.AddRange(new object[] {
            resources.GetString("comboBoxRelayForSpindleZ2.Items"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items1"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items2"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items3"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items4"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items5"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items6"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items7"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items8"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items9"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items10"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items11"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items12"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items13"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items14"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items15"),
            resources.GetString("comboBoxRelayForSpindleZ2.Items16")});
      resources.ApplyResources(this.comboBoxRelayForSpindleZ2, "comboBoxRelayForSpindleZ2");
      this.comboBoxRelayForSpindleZ2.Name = "comboBoxRelayForSpindleZ2";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // labelZ2MM1
      // 
      resources.ApplyResources(this.labelZ2MM1, "labelZ2MM1");
      this.labelZ2MM1.Name = "labelZ2MM1";
      // 
      // labelOffsetZ2Y
      // 
      resources.ApplyResources(this.labelOffsetZ2Y, "labelOffsetZ2Y");
      this.labelOffsetZ2Y.Name = "labelOffsetZ2Y";
      // 
      // textBoxExOffsetY
      // 
      this.textBoxExOffsetY.DecimalOnly = false;
      this.textBoxExOffsetY.DefaultText = true;
      this.textBoxExOffsetY.DigitOnly = false;
      resources.ApplyResources(this.textBoxExOffsetY, "textBoxExOffsetY");
      this.textBoxExOffsetY.Name = "textBoxExOffsetY";
      this.textBoxExOffsetY.SignDecimalOnly = true;
      // 
      // textBoxExOffsetX
      // 
      this.textBoxExOffsetX.DecimalOnly = false;
      this.textBoxExOffsetX.DefaultText = true;
      this.textBoxExOffsetX.DigitOnly = false;
      resources.ApplyResources(this.textBoxExOffsetX, "textBoxExOffsetX");
      this.textBoxExOffsetX.Name = "textBoxExOffsetX";
      this.textBoxExOffsetX.SignDecimalOnly = true;
      // 
      // labelOffsetZ2X
      // 
      resources.ApplyResources(this.labelOffsetZ2X, "labelOffsetZ2X");
      this.labelOffsetZ2X.Name = "labelOffsetZ2X";
      // 
      // radioButtonZ2toZ
      // 
      resources.ApplyResources(this.radioButtonZ2toZ, "radioButtonZ2toZ");
      this.radioButtonZ2toZ.Name = "radioButtonZ2toZ";
      this.radioButtonZ2toZ.TabStop = true;
      this.radioButtonZ2toZ.UseVisualStyleBackColor = true;
      this.radioButtonZ2toZ.CheckedChanged += new System.EventHandler(this.radioButtonZ2toZ_CheckedChanged);
      // 
      // radioButtonAtoZ2
      // 
      resources.ApplyResources(this.radioButtonAtoZ2, "radioButtonAtoZ2");
      this.radioButtonAtoZ2.Name = "radioButtonAtoZ2";
      this.radioButtonAtoZ2.TabStop = true;
      this.radioButtonAtoZ2.UseVisualStyleBackColor = true;
      this.radioButtonAtoZ2.CheckedChanged += new System.EventHandler(this.radioButtonAtoZ2_CheckedChanged);
      // 
      // radioButtonZ2Off
      // 
      resources.ApplyResources(this.radioButtonZ2Off, "radioButtonZ2Off");
      this.radioButtonZ2Off.Checked = true;
      this.radioButtonZ2Off.Name = "radioButtonZ2Off";
      this.radioButtonZ2Off.TabStop = true;
      this.radioButtonZ2Off.UseVisualStyleBackColor = true;
      // 
      // labelMode
      // 
      resources.ApplyResources(this.labelMode, "labelMode");
      this.labelMode.Name = "labelMode";
      // 
      // labelWithDividerMachineArea
      // 
      resources.ApplyResources(this.labelWithDividerMachineArea, "labelWithDividerMachineArea");
      this.labelWithDividerMachineArea.Name = "labelWithDividerMachineArea";
      // 
      // checkBoxSpindleZ2Invert
      // 
      resources.ApplyResources(this.checkBoxSpindleZ2Invert, "checkBoxSpindleZ2Invert");
      this.checkBoxSpindleZ2Invert.Name = "checkBoxSpindleZ2Invert";
      // 
      // Z2U2
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.labelMode);
      this.Controls.Add(this.radioButtonZ2toZ);
      this.Controls.Add(this.radioButtonAtoZ2);
      this.Controls.Add(this.radioButtonZ2Off);
      this.Controls.Add(this.groupBoxZ2toA);
      this.Controls.Add(this.labelGradientZ2);
      this.Controls.Add(this.labelWithDividerMachineArea);
      this.Name = "Z2U2";
      this.groupBoxZ2toA.ResumeLayout(false);
      this.groupBoxZ2toA.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    public Z2U2(DlgSMCSettingsU2 aParent)
    {
      this.myParent = aParent;
      // Controls must exist before SetZ2 reads and changes them.
      this.InitializeComponent();
      this.SetZ2();
    }

    public bool On
    {
      get
      {
        return this.radioButtonZ2Off.Checked;
      }
      set
      {
        this.radioButtonZ2Off.Checked = value;
      }
    }

    public bool OnAtoZ2
    {
      get
      {
        return this.radioButtonAtoZ2.Checked;
      }
      set
      {
        this.radioButtonAtoZ2.Checked = value;
        // Set here as well as in the handler, because assigning an unchanged Checked value raises
        // no CheckedChanged.
        groupBoxZ2toA.Enabled = radioButtonAtoZ2.Checked;
      }
    }

    public bool OnZ2toZ
    {
      get
      {
        return this.radioButtonZ2toZ.Checked;
      }
      set
      {
        this.radioButtonZ2toZ.Checked = value;
      }
    }

    public string OffsetX
    {
      get
      {
        return this.textBoxExOffsetX.Text;
      }
      set
      {
        this.textBoxExOffsetX.Text = value;
      }
    }

    public string OffsetY
    {
      get
      {
        return this.textBoxExOffsetY.Text;
      }
      set
      {
        this.textBoxExOffsetY.Text = value;
      }
    }

    public bool RelayOnForSpindleZ2
    {
      get
      {
        return this.checkBoxRelayForSpindleZ2.Checked;
      }
      set
      {
        this.checkBoxRelayForSpindleZ2.Checked = value;
      }
    }

    /// <summary>
    /// The list holds 17 items, so values 1 to 17 map to indices 0 to 16.
    /// </summary>
    public int RelayForSpindleZ2
    {
      get
      {
        // Any failure, such as no selection (index -1) or item text that is not a number, yields
        // 0.
        try
        {
          return int.Parse((string)this.comboBoxRelayForSpindleZ2.Items[this.comboBoxRelayForSpindleZ2.SelectedIndex]);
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
          // Value 3 selects index 2; value 0 gives -1, which clears the selection; value 18 throws
          // and falls back to the first item.
          this.comboBoxRelayForSpindleZ2.SelectedIndex = value - 1;
        }
        catch
        {
          this.comboBoxRelayForSpindleZ2.SelectedIndex = 0;
        }
      }
    }

    public bool SpindleZ2Invert
    {
      get
      {
        return this.checkBoxSpindleZ2Invert.Checked;
      }
      set
      {
        this.checkBoxSpindleZ2Invert.Checked = value;
      }
    }

    public void SetZ2()
    {
      this.groupBoxZ2toA.Enabled = this.myParent.Axis.AUsed;
      this.radioButtonAtoZ2.Enabled = this.myParent.Axis.AUsed;
      // When A is used, the A to Z2 choice is kept; otherwise the selection falls back to off.
      if (!this.myParent.Axis.A2 && this.radioButtonAtoZ2.Checked)
      {
        if (this.myParent.Axis.AUsed)
        {
          this.radioButtonAtoZ2.Checked = true;
        }
        else
        {
          this.radioButtonZ2Off.Checked = true;
        }
      }
      this.radioButtonZ2toZ.Enabled = this.myParent.Axis.Z2toZ;
      // When Z2 to Z is unavailable but selected, the selection falls back to off.
      if (!this.myParent.Axis.Z2toZ && this.radioButtonZ2toZ.Checked)
      {
        if (this.myParent.Axis.Z2toZ)
        {
          this.radioButtonZ2toZ.Checked = this.myParent.Axis.Z2toZ;
        }
        else
        {
          this.radioButtonZ2Off.Checked = true;
        }
      }
      // Syncs the relay list with its checkbox, because the checkbox handler has not yet run at
      // construction.
      this.comboBoxRelayForSpindleZ2.Enabled = this.checkBoxRelayForSpindleZ2.Checked;
    }

    private void radioButtonAtoZ2_CheckedChanged(object sender, EventArgs e)
    {
      this.groupBoxZ2toA.Enabled = this.radioButtonAtoZ2.Checked;
    }

    private void radioButtonZ2toZ_CheckedChanged(object sender, EventArgs e)
    {
      // The offset group is enabled whenever either the A to Z2 or the Z2 to Z choice is active.
      this.groupBoxZ2toA.Enabled = this.radioButtonZ2toZ.Checked;
    }

    private void checkBoxRelayForSpindleZ2_CheckedChanged(object sender, EventArgs e)
    {
      this.comboBoxRelayForSpindleZ2.Enabled = this.checkBoxRelayForSpindleZ2.Checked;
    }
  }
}
