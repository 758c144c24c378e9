/*
 * Shows a modal dialog where the user ticks which of the X, Y, Z and A axes take part in a move,
 * and shows the given position's rounded coordinates for the ticked axes. The constructor keeps
 * the position and builds the controls. It then relabels A as Z2 when Z2 is on in the settings,
 * and ticks and shows X, Y and Z according to the settings. The label is built only when the
 * form's control is created, so any X, Y, Z or A values a caller sets before ShowMoveDialog are
 * reflected in it. After the dialog returns, callers read the choices through the boolean
 * properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
  public class DlgXYZA : System.Windows.Forms.Form, I_DlgXYZA
  {
    private System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox checkBoxX;
    private System.Windows.Forms.CheckBox checkBoxY;
    private System.Windows.Forms.CheckBox checkBoxZ;
    private System.Windows.Forms.CheckBox checkBoxA;
    private System.Windows.Forms.LabelWithDivider labelWithDividerMaterial;
    private System.Windows.Forms.Label labelPositionXYZA;

    private De.Selmerex.Utility.CNC.Position myPosition;
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public DlgXYZA(String aText, 
      De.Selmerex.SMC4D.Settings.SMCSettings aSettings,
      De.Selmerex.Utility.CNC.Position aPosition)
    {
      this.myPosition = aPosition;

      // Must run before InitZ2 and InitXYZ, because both write to check boxes that only exist
      // after this call.
      InitializeComponent();
      InitZ2(aSettings);
      InitXYZ(aSettings);

      this.Text = aText;

      MoveHelper aMoveHelper = new MoveHelper(aSettings);
      // MoveHelper receives the X, Y and A boxes but not Z, after InitXYZ has already set them
      // from the settings.
      aMoveHelper.SetAxis(this.checkBoxX, this.checkBoxY, this.checkBoxA);
    }

    /// <summary>
    /// Example: X and Z ticked, position text P1, X = 1.23456, Z = -2 gives "'P1'   X: 1.235   Z:
    /// -2   ".
    /// </summary>
    protected override void OnCreateControl()
    {
      String aHelpString = "";
      if (X) aHelpString += "X: " + Math.Round( myPosition.X,3) + "   ";
      if (Y) aHelpString += "Y: " + Math.Round( myPosition.Y,3) + "   ";
      if (Z) aHelpString += "Z: " + Math.Round( myPosition.Z,3) + "   ";
      if (A) aHelpString += "A: " + Math.Round( myPosition.A,3);

      // With no axis ticked, the label keeps the text it got from the resources.
      if (aHelpString.Length > 0)
      {
        aHelpString = aHelpString.Insert(0, "'" + myPosition.Text + "'   ");
        this.labelPositionXYZA.Text = aHelpString;
      }

      base.OnCreateControl ();
    }
    #region Init

    private void InitZ2(De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
    {
      if (aSettings.Z2.On)
      {
        this.checkBoxA.Text = "Z2";
      }
    }

    /// <summary>
    /// The A box is not touched here, so it keeps its designer default of checked and visible. A
    /// disabled axis is unchecked as well as hidden, so its property reads false and it stays out
    /// of the label.
    /// </summary>
    private void InitXYZ(De.Selmerex.SMC4D.Settings.SMCSettings aSettings)
    {
      this.checkBoxX.Checked = aSettings.AxisX.On;
      this.checkBoxX.Visible = aSettings.AxisX.On;

      this.checkBoxY.Checked = aSettings.AxisY.On;
      this.checkBoxY.Visible = aSettings.AxisY.On;

      this.checkBoxZ.Checked = aSettings.AxisZ.On;
      this.checkBoxZ.Visible = aSettings.AxisZ.On;

    }
    #endregion
    #region Property
    public bool X
    {
      set { this.checkBoxX.Checked = value; }
      get { return this.checkBoxX.Checked; }
    }
    public bool Y
    {
      set { this.checkBoxY.Checked = value; }
      get { return this.checkBoxY.Checked; }
    }
    public bool Z
    {
      set { this.checkBoxZ.Checked = value; }
      get { return this.checkBoxZ.Checked; }
    }
    /// <summary>
    /// The setter replaces only the field. The Z property and the label then follow the assigned
    /// box, not the one inside groupBox1.
    /// </summary>
    public CheckBox CheckBoxZ
    {
      get { return this.checkBoxZ; }
      set { this.checkBoxZ = value; }
    }
    public CheckBox CheckBoxA
    {
      get { return this.checkBoxA; }
      set { this.checkBoxA = value; }
    }
    public bool A
    {
      set { this.checkBoxA.Checked = value; }
      get { return this.checkBoxA.Checked; }
    }

    #endregion
    #region Methods


    /// <summary>
    /// The result comes from the DialogResult of the button that was pressed: OK for buttonOK,
    /// Cancel for buttonAbort. Escape also gives Cancel, because buttonAbort is the CancelButton.
    /// </summary>
    public System.Windows.Forms.DialogResult ShowMoveDialog(System.Windows.Forms.IWin32Window owner)
    {
      return this.ShowDialog(owner);
    }

    #endregion
    #region Vom Windows Form-Designer generierter Code
    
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


    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgXYZA));
      this.buttonAbort = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelPositionXYZA = new System.Windows.Forms.Label();
      this.checkBoxA = new System.Windows.Forms.CheckBox();
      this.checkBoxZ = new System.Windows.Forms.CheckBox();
      this.labelWithDividerMaterial = new System.Windows.Forms.LabelWithDivider();
      this.checkBoxY = new System.Windows.Forms.CheckBox();
      this.checkBoxX = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonAbort
      // 
      this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonAbort, "buttonAbort");
      this.buttonAbort.Name = "buttonAbort";
      this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.labelPositionXYZA);
      this.groupBox1.Controls.Add(this.checkBoxA);
      this.groupBox1.Controls.Add(this.checkBoxZ);
      this.groupBox1.Controls.Add(this.labelWithDividerMaterial);
      this.groupBox1.Controls.Add(this.checkBoxY);
      this.groupBox1.Controls.Add(this.checkBoxX);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // labelPositionXYZA
      // 
      resources.ApplyResources(this.labelPositionXYZA, "labelPositionXYZA");
      this.labelPositionXYZA.Name = "labelPositionXYZA";
      // 
      // checkBoxA
      // 
      this.checkBoxA.Checked = true;
      this.checkBoxA.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.checkBoxA, "checkBoxA");
      this.checkBoxA.Name = "checkBoxA";
      // 
      // checkBoxZ
      // 
      this.checkBoxZ.Checked = true;
      this.checkBoxZ.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
      this.checkBoxZ.Name = "checkBoxZ";
      // 
      // labelWithDividerMaterial
      // 
      resources.ApplyResources(this.labelWithDividerMaterial, "labelWithDividerMaterial");
      this.labelWithDividerMaterial.Name = "labelWithDividerMaterial";
      // 
      // checkBoxY
      // 
      this.checkBoxY.Checked = true;
      this.checkBoxY.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.checkBoxY, "checkBoxY");
      this.checkBoxY.Name = "checkBoxY";
      // 
      // checkBoxX
      // 
      this.checkBoxX.Checked = true;
      this.checkBoxX.CheckState = System.Windows.Forms.CheckState.Checked;
      resources.ApplyResources(this.checkBoxX, "checkBoxX");
      this.checkBoxX.Name = "checkBoxX";
      // 
      // DlgXYZA
      // 
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.buttonAbort;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.buttonAbort);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgXYZA";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// The button's DialogResult has already been set to Cancel, so Close only ends the dialog.
    /// </summary>
    private void buttonAbort_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      Close();
    }
  }
}
