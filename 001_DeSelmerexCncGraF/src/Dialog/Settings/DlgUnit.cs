/*
 * Shows a modal dialog for choosing a unit and the scale factors for the axes. A timer polls the
 * controls every 50 ms. It enables OK only if the free unit field is filled whenever that option
 * is checked, and it enables the factor boxes that match the chosen radio button. It records that
 * choice in myFaktorType: 0 for no factor, 1 for one factor per axis, 2 for a common XYZ factor.
 * The FaktorType setter pushes a value into the radio buttons, and the getter returns what the
 * last tick recorded. On OK the free unit value is checked, and Help or F1 opens the help page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.TextBox;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
  public class DlgUnit : System.Windows.Forms.Form
  {
    /// <summary>
    /// Supplies Document.ShowHelp for help and ShowOK for the warning shown on OK.
    /// </summary>
    private CncGraFApp myParent;
    private System.Windows.Forms.GroupBox myGroupBoxUnit;
    private System.Windows.Forms.GroupBox myGroupBoxFactor;
    private System.Windows.Forms.Label label1;
    private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorY;
    private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorX;
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.RadioButton radioButtonXYZ;
    private System.Windows.Forms.RadioButton radioButtonXYZNone;
    private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorXYZ;
    private System.Windows.Forms.Label label3;
    private De.Selmerex.TextBox.TextBoxEx TextBoxExFactorZ;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.RadioButton radioButtonSingleXYZ;
    private De.Selmerex.TextBox.TextBoxEx textBoxExFactorA;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.Button buttonOK;
    private UnitControl unitControl;
    private System.Windows.Forms.Button buttonAbbort;
    
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Holds 0, 1 or 2, set by the FaktorType setter and then kept up to date by every timer tick.
    /// </summary>
    private int myFaktorType;

    public DlgUnit(CncGraFApp aParent, bool aAllowAbort)
    {
      InitializeComponent();
      myParent = aParent;
      // Passing false leaves the dialog with no enabled way out other than OK, because ControlBox
      // is also false.
      buttonAbbort.Enabled = aAllowAbort;
    }

    /// <summary>
    /// A value outside 0 to 2 leaves the radio buttons unchanged.
    /// </summary>
    private void InitRadio()
    {
      switch(myFaktorType)
      {
        case 0:
          radioButtonXYZNone.Checked = true;
          break;
        case 1:
          radioButtonSingleXYZ.Checked = true;
          break;
        case 2:
          radioButtonXYZ.Checked = true;
          break;
      }
    }

    public int FaktorType
    {
      set
      {
        myFaktorType = value;
        InitRadio();
      }
      get { return myFaktorType; }
    }

    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgUnit));
      this.myGroupBoxUnit = new System.Windows.Forms.GroupBox();
      this.unitControl = new De.Selmerex.CncGraF.Dialog.Settings.UnitControl();
      this.myGroupBoxFactor = new System.Windows.Forms.GroupBox();
      this.textBoxExFactorA = new De.Selmerex.TextBox.TextBoxEx();
      this.label4 = new System.Windows.Forms.Label();
      this.TextBoxExFactorZ = new De.Selmerex.TextBox.TextBoxEx();
      this.label3 = new System.Windows.Forms.Label();
      this.radioButtonXYZNone = new System.Windows.Forms.RadioButton();
      this.TextBoxExFactorXYZ = new De.Selmerex.TextBox.TextBoxEx();
      this.radioButtonXYZ = new System.Windows.Forms.RadioButton();
      this.radioButtonSingleXYZ = new System.Windows.Forms.RadioButton();
      this.label1 = new System.Windows.Forms.Label();
      this.TextBoxExFactorY = new De.Selmerex.TextBox.TextBoxEx();
      this.TextBoxExFactorX = new De.Selmerex.TextBox.TextBoxEx();
      this.label2 = new System.Windows.Forms.Label();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonAbbort = new System.Windows.Forms.Button();
      this.myGroupBoxUnit.SuspendLayout();
      this.myGroupBoxFactor.SuspendLayout();
      this.SuspendLayout();
      // 
      // myGroupBoxUnit
      // 
      this.myGroupBoxUnit.AccessibleDescription = null;
      this.myGroupBoxUnit.AccessibleName = null;
      resources.ApplyResources(this.myGroupBoxUnit, "myGroupBoxUnit");
      this.myGroupBoxUnit.BackgroundImage = null;
      this.myGroupBoxUnit.Controls.Add(this.unitControl);
      this.myGroupBoxUnit.Font = null;
      this.myGroupBoxUnit.Name = "myGroupBoxUnit";
      this.myGroupBoxUnit.TabStop = false;
      // 
      // unitControl
      // 
      this.unitControl.AccessibleDescription = null;
      this.unitControl.AccessibleName = null;
      resources.ApplyResources(this.unitControl, "unitControl");
      this.unitControl.BackgroundImage = null;
      this.unitControl.Font = null;
      this.unitControl.Name = "unitControl";
      this.unitControl.Unit = 1D;
      // 
      // myGroupBoxFactor
      // 
      this.myGroupBoxFactor.AccessibleDescription = null;
      this.myGroupBoxFactor.AccessibleName = null;
      resources.ApplyResources(this.myGroupBoxFactor, "myGroupBoxFactor");
      this.myGroupBoxFactor.BackgroundImage = null;
      this.myGroupBoxFactor.Controls.Add(this.textBoxExFactorA);
      this.myGroupBoxFactor.Controls.Add(this.label4);
      this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorZ);
      this.myGroupBoxFactor.Controls.Add(this.label3);
      this.myGroupBoxFactor.Controls.Add(this.radioButtonXYZNone);
      this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorXYZ);
      this.myGroupBoxFactor.Controls.Add(this.radioButtonXYZ);
      this.myGroupBoxFactor.Controls.Add(this.radioButtonSingleXYZ);
      this.myGroupBoxFactor.Controls.Add(this.label1);
      this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorY);
      this.myGroupBoxFactor.Controls.Add(this.TextBoxExFactorX);
      this.myGroupBoxFactor.Controls.Add(this.label2);
      this.myGroupBoxFactor.Font = null;
      this.myGroupBoxFactor.Name = "myGroupBoxFactor";
      this.myGroupBoxFactor.TabStop = false;
      // 
      // textBoxExFactorA
      // 
      this.textBoxExFactorA.AccessibleDescription = null;
      this.textBoxExFactorA.AccessibleName = null;
      resources.ApplyResources(this.textBoxExFactorA, "textBoxExFactorA");
      this.textBoxExFactorA.BackgroundImage = null;
      this.textBoxExFactorA.DecimalOnly = true;
      this.textBoxExFactorA.DefaultText = true;
      this.textBoxExFactorA.DigitOnly = false;
      this.textBoxExFactorA.Font = null;
      this.textBoxExFactorA.Name = "textBoxExFactorA";
      this.textBoxExFactorA.SignDecimalOnly = false;
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // TextBoxExFactorZ
      // 
      this.TextBoxExFactorZ.AccessibleDescription = null;
      this.TextBoxExFactorZ.AccessibleName = null;
      resources.ApplyResources(this.TextBoxExFactorZ, "TextBoxExFactorZ");
      this.TextBoxExFactorZ.BackgroundImage = null;
      this.TextBoxExFactorZ.DecimalOnly = true;
      this.TextBoxExFactorZ.DefaultText = true;
      this.TextBoxExFactorZ.DigitOnly = false;
      this.TextBoxExFactorZ.Font = null;
      this.TextBoxExFactorZ.Name = "TextBoxExFactorZ";
      this.TextBoxExFactorZ.SignDecimalOnly = false;
      // 
      // label3
      // 
      this.label3.AccessibleDescription = null;
      this.label3.AccessibleName = null;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Font = null;
      this.label3.Name = "label3";
      // 
      // radioButtonXYZNone
      // 
      this.radioButtonXYZNone.AccessibleDescription = null;
      this.radioButtonXYZNone.AccessibleName = null;
      resources.ApplyResources(this.radioButtonXYZNone, "radioButtonXYZNone");
      this.radioButtonXYZNone.BackgroundImage = null;
      this.radioButtonXYZNone.Font = null;
      this.radioButtonXYZNone.Name = "radioButtonXYZNone";
      // 
      // TextBoxExFactorXYZ
      // 
      this.TextBoxExFactorXYZ.AccessibleDescription = null;
      this.TextBoxExFactorXYZ.AccessibleName = null;
      resources.ApplyResources(this.TextBoxExFactorXYZ, "TextBoxExFactorXYZ");
      this.TextBoxExFactorXYZ.BackgroundImage = null;
      this.TextBoxExFactorXYZ.DecimalOnly = true;
      this.TextBoxExFactorXYZ.DefaultText = true;
      this.TextBoxExFactorXYZ.DigitOnly = false;
      this.TextBoxExFactorXYZ.Font = null;
      this.TextBoxExFactorXYZ.Name = "TextBoxExFactorXYZ";
      this.TextBoxExFactorXYZ.SignDecimalOnly = false;
      // 
      // radioButtonXYZ
      // 
      this.radioButtonXYZ.AccessibleDescription = null;
      this.radioButtonXYZ.AccessibleName = null;
      resources.ApplyResources(this.radioButtonXYZ, "radioButtonXYZ");
      this.radioButtonXYZ.BackgroundImage = null;
      this.radioButtonXYZ.Font = null;
      this.radioButtonXYZ.Name = "radioButtonXYZ";
      // 
      // radioButtonSingleXYZ
      // 
      this.radioButtonSingleXYZ.AccessibleDescription = null;
      this.radioButtonSingleXYZ.AccessibleName = null;
      resources.ApplyResources(this.radioButtonSingleXYZ, "radioButtonSingleXYZ");
      this.radioButtonSingleXYZ.BackgroundImage = null;
      this.radioButtonSingleXYZ.Font = null;
      this.radioButtonSingleXYZ.Name = "radioButtonSingleXYZ";
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // TextBoxExFactorY
      // 
      this.TextBoxExFactorY.AccessibleDescription = null;
      this.TextBoxExFactorY.AccessibleName = null;
      resources.ApplyResources(this.TextBoxExFactorY, "TextBoxExFactorY");
      this.TextBoxExFactorY.BackgroundImage = null;
      this.TextBoxExFactorY.DecimalOnly = true;
      this.TextBoxExFactorY.DefaultText = true;
      this.TextBoxExFactorY.DigitOnly = false;
      this.TextBoxExFactorY.Font = null;
      this.TextBoxExFactorY.Name = "TextBoxExFactorY";
      this.TextBoxExFactorY.SignDecimalOnly = false;
      // 
      // TextBoxExFactorX
      // 
      this.TextBoxExFactorX.AccessibleDescription = null;
      this.TextBoxExFactorX.AccessibleName = null;
      resources.ApplyResources(this.TextBoxExFactorX, "TextBoxExFactorX");
      this.TextBoxExFactorX.BackgroundImage = null;
      this.TextBoxExFactorX.DecimalOnly = true;
      this.TextBoxExFactorX.DefaultText = true;
      this.TextBoxExFactorX.DigitOnly = false;
      this.TextBoxExFactorX.Font = null;
      this.TextBoxExFactorX.Name = "TextBoxExFactorX";
      this.TextBoxExFactorX.SignDecimalOnly = false;
      // 
      // label2
      // 
      this.label2.AccessibleDescription = null;
      this.label2.AccessibleName = null;
      resources.ApplyResources(this.label2, "label2");
      this.label2.Font = null;
      this.label2.Name = "label2";
      // 
      // timer
      // 
      this.timer.Enabled = true;
      this.timer.Interval = 50;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // buttonHelp
      // 
      this.buttonHelp.AccessibleDescription = null;
      this.buttonHelp.AccessibleName = null;
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.BackgroundImage = null;
      this.buttonHelp.Font = null;
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.AccessibleDescription = null;
      this.buttonOK.AccessibleName = null;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.BackgroundImage = null;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Font = null;
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonAbbort
      // 
      this.buttonAbbort.AccessibleDescription = null;
      this.buttonAbbort.AccessibleName = null;
      resources.ApplyResources(this.buttonAbbort, "buttonAbbort");
      this.buttonAbbort.BackgroundImage = null;
      this.buttonAbbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
      this.buttonAbbort.Font = null;
      this.buttonAbbort.Name = "buttonAbbort";
      this.buttonAbbort.Click += new System.EventHandler(this.buttonAbbort_Click);
      // 
      // DlgUnit
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.buttonAbbort;
      this.ControlBox = false;
      this.Controls.Add(this.buttonAbbort);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.myGroupBoxFactor);
      this.Controls.Add(this.myGroupBoxUnit);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgUnit";
      this.ShowInTaskbar = false;
      this.myGroupBoxUnit.ResumeLayout(false);
      this.myGroupBoxFactor.ResumeLayout(false);
      this.myGroupBoxFactor.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Runs every 50 ms, because the timer is enabled in InitializeComponent.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
      // This only checks that the field is not empty. A value of zero is caught later, in
      // buttonOK_Click.
      if (unitControl.IsFreeDevChecked == true && unitControl.UnitFreeDev.Length== 0)
      {
        this.buttonOK.Enabled = false;
      }
      else
      {
        this.buttonOK.Enabled = true;
      }

      if (radioButtonXYZ.Checked == true)
      {
        TextBoxExFactorX.Enabled = false;
        TextBoxExFactorY.Enabled = false;
        TextBoxExFactorZ.Enabled = false;
        textBoxExFactorA.Enabled = false;
        TextBoxExFactorXYZ.Enabled = true;
        this.myFaktorType = 2;
      }
      else if (radioButtonXYZNone.Checked == true)
      {
        TextBoxExFactorX.Enabled = false;
        TextBoxExFactorY.Enabled = false;
        TextBoxExFactorZ.Enabled = false;
        textBoxExFactorA.Enabled = false;
        TextBoxExFactorXYZ.Enabled = false;
        this.myFaktorType = 0;
      }
      else
      {
        TextBoxExFactorX.Enabled = true;
        TextBoxExFactorY.Enabled = true;
        TextBoxExFactorZ.Enabled = true;
        textBoxExFactorA.Enabled = true;
        TextBoxExFactorXYZ.Enabled = false;
        this.myFaktorType = 1;
      }
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      this.myParent.Document.ShowHelp("Unit.htm", this); 
    }

    /// <summary>
    /// KeyPreview is true, so F1 reaches the form even when a child control has the focus.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
        myParent.Document.ShowHelp("Unit.htm", this); 

      base.OnKeyDown (e);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      if (unitControl.IsFreeDevChecked == true)
      {
        // The length test runs first so that an empty string is never parsed. float.Parse uses the
        // current culture, and text it cannot read raises its exception here. Text such as "0" or
        // "0.0" triggers the warning.
        if (unitControl.UnitFreeDev.Length== 0 || float.Parse(unitControl.UnitFreeDev) == 0.0f)
        {
          this.myParent.ShowOK("cncGraF_2", 2, System.Windows.Forms.MessageBoxIcon.Warning);
          // Setting the result to None stops buttonOK's OK result from closing the modal dialog,
          // and the return skips Close, so the user can correct the value.
          this.DialogResult = System.Windows.Forms.DialogResult.None;
          return;
        }
      }
      Close();
    }

    /// <summary>
    /// Passes straight through to unitControl, whose designer default is 1.
    /// </summary>
    public double Unit
    {
      get { return unitControl.Unit; }
      set { unitControl.Unit = value; }
    }


    /// <summary>
    /// The factor properties exchange the raw text of their boxes, and nothing here parses it.
    /// </summary>
    public String FactorXYZ
    {
      get { return TextBoxExFactorXYZ.Text; }
      set { TextBoxExFactorXYZ.Text = value; }
    }

    public String FactorX
    {
      get { return TextBoxExFactorX.Text; }
      set { TextBoxExFactorX.Text = value; }
    }
    public String FactorY
    {
      get { return TextBoxExFactorY.Text; }
      set { TextBoxExFactorY.Text = value; }
    }
    public String FactorZ
    {
      get { return TextBoxExFactorZ.Text; }
      set { TextBoxExFactorZ.Text = value; }
    }
    public String FactorA
    {
      get { return textBoxExFactorA.Text; }
      set { textBoxExFactorA.Text = value; }
    }

    /// <summary>
    /// The button's DialogResult of Abort is what the caller of ShowDialog receives.
    /// </summary>
    private void buttonAbbort_Click(object sender, EventArgs e)
    {
      Close();
    }
  }
}
