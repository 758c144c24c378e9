using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
  /// <summary>
  /// Zusammenfassung für EntryTecGer.
  /// </summary>
  public class EntryTecGer : System.Windows.Forms.Form, I_Entry
  {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Borderless, topmost splash screen; layout, size and image all come from resources applied in
    /// InitializeComponent.
    /// </summary>
    public EntryTecGer()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung.
      //
      InitializeComponent();
    }

    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Designer components are disposed only on an explicit Dispose, not from the finalizer.
      if( disposing )
      {
        if(components != null)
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryTecGer));
      this.SuspendLayout();
      // 
      // EntryTecGer
      // 
      resources.ApplyResources(this, "$this");
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "EntryTecGer";
      this.ShowInTaskbar = false;
      this.TopMost = true;
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Explicit implementations let callers show and close the splash screen through I_Entry.
    /// </summary>
    void I_Entry.Show()
    {
      Show();
    }
    void I_Entry.Close()
    {
      Close();
    }

  }
}
