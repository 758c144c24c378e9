/*
 * Modal dialog that collects mirror options: X or Y axis, which objects to affect (selected, all,
 * drills or vectors) and a material checkbox. The caller presets and reads the choices through
 * properties. The four scope buttons are exposed as controls, so their Enabled and Checked states
 * can be set before the dialog is shown. OK is disabled at creation when all, drills and vectors
 * are all disabled. F1 and the Help button open the same help page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// Zusammenfassung für DlgMirror.
	/// </summary>
	public class DlgMirror : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only to open the help page.
		/// </summary>
		private CncGraFDoc myDocument;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton radioButtonXAchse;
    private System.Windows.Forms.RadioButton radioButtonYAchse;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton radioButtonAll;
    private System.Windows.Forms.RadioButton radioButtonDrills;
    private System.Windows.Forms.RadioButton radioButtonVektors;
    private System.Windows.Forms.RadioButton radioButtonSelected;
    private System.Windows.Forms.Button buttonHelp;
    private System.Windows.Forms.CheckBox checkBoxMaterial;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Konstruktor für DlgMirror
		/// </summary>
		public DlgMirror(CncGraFDoc aDocument)
		{
			myDocument = aDocument;
			InitializeComponent();
		}

		/// <summary>
		/// Laden der Controls
		/// </summary>
		protected override void OnCreateControl()
		{
			// Runs when the form is first created, at show time, so Enabled states the caller set
			// on the exposed radio buttons after construction are already in place.
			this.InitButtonOK();
			base.OnCreateControl();
		}

		/// <summary>
		/// Init OK
		/// </summary>
		private void InitButtonOK()
		{
			// Selected is not considered: with all, drills and vectors disabled, OK is disabled
			// even if Selected is enabled, and nothing here enables it again.
			if(!radioButtonAll.Enabled && !radioButtonDrills.Enabled && !radioButtonVektors.Enabled)
			{
				buttonOK.Enabled = false;
			}
		}

    /// <summary>
    /// Returns the control itself rather than a bool, so callers can set Enabled as well as read
    /// Checked; All, Drills and Vektors work the same way.
    /// </summary>
    public RadioButton Selected
    {
      get
      {
        return radioButtonSelected;
      }
    }

    public RadioButton All
    {
      get
      {
        return radioButtonAll;
      }
    }

    public RadioButton Drills
    {
      get
      {
        return radioButtonDrills;
      }
    }

    /// <summary>
    /// Vektors is the scope that the designer checks by default.
    /// </summary>
    public RadioButton Vektors
    {
      get
      {
        return radioButtonVektors;
      }
    }

    /// <summary>
    /// The designer checks neither axis button, so XAchse and YAchse both read false until one is
    /// set or clicked.
    /// </summary>
    public bool XAchse
    {
      get
      {
        return radioButtonXAchse.Checked;
      }
      set
      {
        radioButtonXAchse.Checked = value;
      }
    }

    public bool YAchse
    {
      get
      {
        return radioButtonYAchse.Checked;
      }
      set
      {
        radioButtonYAchse.Checked = value;
      }
    }

    public bool Material
    {
      get
      {
        return checkBoxMaterial.Checked;
      }
      set
      {
        checkBoxMaterial.Checked = value;
      }
    }

		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMirror));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.radioButtonYAchse = new System.Windows.Forms.RadioButton();
      this.radioButtonXAchse = new System.Windows.Forms.RadioButton();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.radioButtonSelected = new System.Windows.Forms.RadioButton();
      this.radioButtonAll = new System.Windows.Forms.RadioButton();
      this.radioButtonDrills = new System.Windows.Forms.RadioButton();
      this.radioButtonVektors = new System.Windows.Forms.RadioButton();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.checkBoxMaterial = new System.Windows.Forms.CheckBox();
      this.groupBox1.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.checkBoxMaterial);
      this.groupBox1.Controls.Add(this.radioButtonYAchse);
      this.groupBox1.Controls.Add(this.radioButtonXAchse);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // radioButtonYAchse
      // 
      resources.ApplyResources(this.radioButtonYAchse, "radioButtonYAchse");
      this.radioButtonYAchse.Name = "radioButtonYAchse";
      // 
      // radioButtonXAchse
      // 
      resources.ApplyResources(this.radioButtonXAchse, "radioButtonXAchse");
      this.radioButtonXAchse.Name = "radioButtonXAchse";
      // 
      // buttonOK
      // 
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.radioButtonSelected);
      this.groupBox2.Controls.Add(this.radioButtonAll);
      this.groupBox2.Controls.Add(this.radioButtonDrills);
      this.groupBox2.Controls.Add(this.radioButtonVektors);
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // radioButtonSelected
      // 
      resources.ApplyResources(this.radioButtonSelected, "radioButtonSelected");
      this.radioButtonSelected.Name = "radioButtonSelected";
      // 
      // radioButtonAll
      // 
      resources.ApplyResources(this.radioButtonAll, "radioButtonAll");
      this.radioButtonAll.Name = "radioButtonAll";
      // 
      // radioButtonDrills
      // 
      resources.ApplyResources(this.radioButtonDrills, "radioButtonDrills");
      this.radioButtonDrills.Name = "radioButtonDrills";
      // 
      // radioButtonVektors
      // 
      this.radioButtonVektors.Checked = true;
      resources.ApplyResources(this.radioButtonVektors, "radioButtonVektors");
      this.radioButtonVektors.Name = "radioButtonVektors";
      this.radioButtonVektors.TabStop = true;
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // checkBoxMaterial
      // 
      resources.ApplyResources(this.checkBoxMaterial, "checkBoxMaterial");
      this.checkBoxMaterial.Name = "checkBoxMaterial";
      this.checkBoxMaterial.UseVisualStyleBackColor = true;
      // 
      // DlgMirror
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.buttonHelp);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.buttonCancel);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgMirror";
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// buttonOK carries DialogResult.OK, so ShowDialog returns OK after this Close; buttonCancel
    /// likewise returns Cancel.
    /// </summary>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void buttonCancel_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    private void buttonHelp_Click(object sender, System.EventArgs e)
    {
      myDocument.ShowHelp("DrawEditing.htm",this);
    }

    /// <summary>
    /// KeyPreview is set, so F1 reaches the form even while a child control has focus; the key is
    /// still passed to the base handler.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if(e.KeyCode == Keys.F1)
      {
        myDocument.ShowHelp("DrawEditing.htm",this);
      }
      base.OnKeyDown (e);
    }

	}
}
