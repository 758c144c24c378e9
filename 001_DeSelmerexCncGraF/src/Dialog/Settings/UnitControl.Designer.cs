namespace De.Selmerex.CncGraF.Dialog.Settings
 {
  partial class UnitControl
   {
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose (bool disposing)
     {
      if ( disposing && ( components != null ) )
       {
        components.Dispose ();
       }
      base.Dispose (disposing);
     }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent ()
     {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UnitControl));
        this.TextBoxExUnitFreeDev = new De.Selmerex.TextBox.TextBoxEx();
        this.myRadioButtonFreeDev = new System.Windows.Forms.RadioButton();
        this.myRadioButton1_1000 = new System.Windows.Forms.RadioButton();
        this.myRadioButton1_100 = new System.Windows.Forms.RadioButton();
        this.myRadioButton1_40 = new System.Windows.Forms.RadioButton();
        this.myRadioButton1mil = new System.Windows.Forms.RadioButton();
        this.SuspendLayout();
        // 
        // TextBoxExUnitFreeDev
        // 
        this.TextBoxExUnitFreeDev.AccessibleDescription = null;
        this.TextBoxExUnitFreeDev.AccessibleName = null;
        resources.ApplyResources(this.TextBoxExUnitFreeDev, "TextBoxExUnitFreeDev");
        this.TextBoxExUnitFreeDev.BackgroundImage = null;
        this.TextBoxExUnitFreeDev.DecimalOnly = true;
        this.TextBoxExUnitFreeDev.DefaultText = true;
        this.TextBoxExUnitFreeDev.DigitOnly = false;
        this.TextBoxExUnitFreeDev.Font = null;
        this.TextBoxExUnitFreeDev.Name = "TextBoxExUnitFreeDev";
        this.TextBoxExUnitFreeDev.SignDecimalOnly = false;
        // 
        // myRadioButtonFreeDev
        // 
        this.myRadioButtonFreeDev.AccessibleDescription = null;
        this.myRadioButtonFreeDev.AccessibleName = null;
        resources.ApplyResources(this.myRadioButtonFreeDev, "myRadioButtonFreeDev");
        this.myRadioButtonFreeDev.BackgroundImage = null;
        this.myRadioButtonFreeDev.Font = null;
        this.myRadioButtonFreeDev.Name = "myRadioButtonFreeDev";
        this.myRadioButtonFreeDev.CheckedChanged += new System.EventHandler(this.myRadioButtonFreeDev_CheckedChanged);
        // 
        // myRadioButton1_1000
        // 
        this.myRadioButton1_1000.AccessibleDescription = null;
        this.myRadioButton1_1000.AccessibleName = null;
        resources.ApplyResources(this.myRadioButton1_1000, "myRadioButton1_1000");
        this.myRadioButton1_1000.BackgroundImage = null;
        this.myRadioButton1_1000.Font = null;
        this.myRadioButton1_1000.Name = "myRadioButton1_1000";
        // 
        // myRadioButton1_100
        // 
        this.myRadioButton1_100.AccessibleDescription = null;
        this.myRadioButton1_100.AccessibleName = null;
        resources.ApplyResources(this.myRadioButton1_100, "myRadioButton1_100");
        this.myRadioButton1_100.BackgroundImage = null;
        this.myRadioButton1_100.Font = null;
        this.myRadioButton1_100.Name = "myRadioButton1_100";
        // 
        // myRadioButton1_40
        // 
        this.myRadioButton1_40.AccessibleDescription = null;
        this.myRadioButton1_40.AccessibleName = null;
        resources.ApplyResources(this.myRadioButton1_40, "myRadioButton1_40");
        this.myRadioButton1_40.BackgroundImage = null;
        this.myRadioButton1_40.Font = null;
        this.myRadioButton1_40.Name = "myRadioButton1_40";
        // 
        // myRadioButton1mil
        // 
        this.myRadioButton1mil.AccessibleDescription = null;
        this.myRadioButton1mil.AccessibleName = null;
        resources.ApplyResources(this.myRadioButton1mil, "myRadioButton1mil");
        this.myRadioButton1mil.BackgroundImage = null;
        this.myRadioButton1mil.Font = null;
        this.myRadioButton1mil.Name = "myRadioButton1mil";
        // 
        // UnitControl
        // 
        this.AccessibleDescription = null;
        this.AccessibleName = null;
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackgroundImage = null;
        this.Controls.Add(this.TextBoxExUnitFreeDev);
        this.Controls.Add(this.myRadioButtonFreeDev);
        this.Controls.Add(this.myRadioButton1mil);
        this.Controls.Add(this.myRadioButton1_1000);
        this.Controls.Add(this.myRadioButton1_40);
        this.Controls.Add(this.myRadioButton1_100);
        this.Font = null;
        this.Name = "UnitControl";
        this.ResumeLayout(false);
        this.PerformLayout();

     }

    #endregion

    private global::De.Selmerex.TextBox.TextBoxEx TextBoxExUnitFreeDev;
    private System.Windows.Forms.RadioButton myRadioButtonFreeDev;
    private System.Windows.Forms.RadioButton myRadioButton1_1000;
    private System.Windows.Forms.RadioButton myRadioButton1_100;
    private System.Windows.Forms.RadioButton myRadioButton1_40;
    private System.Windows.Forms.RadioButton myRadioButton1mil;
   }
 }
