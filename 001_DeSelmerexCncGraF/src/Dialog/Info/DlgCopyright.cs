using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Info
{
	public class DlgCopyright : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel linkLabelWebSite;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.LabelWithDivider labelWithDivider;
		private System.Windows.Forms.Label labelCopy;
		private System.Windows.Forms.Label labelNation;
		private System.Windows.Forms.Label labelReserved;
		private System.Windows.Forms.Label labelLizenz;
		private System.Windows.Forms.Label labelName;


		// Erforderliche Designervariable.
		private System.ComponentModel.Container components = null;

		public DlgCopyright()
		{
			InitializeComponent();
			// Appending an empty string leaves the resource-loaded licence text unchanged; it must
			// follow InitializeComponent, which creates the label.
			labelLizenz.Text += "";
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check keeps disposal from
				// dereferencing null.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgCopyright));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelWithDivider = new System.Windows.Forms.LabelWithDivider();
			this.labelLizenz = new System.Windows.Forms.Label();
			this.labelReserved = new System.Windows.Forms.Label();
			this.labelCopy = new System.Windows.Forms.Label();
			this.labelNation = new System.Windows.Forms.Label();
			this.linkLabelWebSite = new System.Windows.Forms.LinkLabel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelName);
			this.groupBox1.Controls.Add(this.labelWithDivider);
			this.groupBox1.Controls.Add(this.labelLizenz);
			this.groupBox1.Controls.Add(this.labelReserved);
			this.groupBox1.Controls.Add(this.labelCopy);
			this.groupBox1.Controls.Add(this.labelNation);
			this.groupBox1.Controls.Add(this.linkLabelWebSite);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			// 
			// labelWithDivider
			// 
			resources.ApplyResources(this.labelWithDivider, "labelWithDivider");
			this.labelWithDivider.Name = "labelWithDivider";
			// 
			// labelLizenz
			// 
			resources.ApplyResources(this.labelLizenz, "labelLizenz");
			this.labelLizenz.Name = "labelLizenz";
			// 
			// labelReserved
			// 
			resources.ApplyResources(this.labelReserved, "labelReserved");
			this.labelReserved.Name = "labelReserved";
			// 
			// labelCopy
			// 
			resources.ApplyResources(this.labelCopy, "labelCopy");
			this.labelCopy.Name = "labelCopy";
			// 
			// labelNation
			// 
			resources.ApplyResources(this.labelNation, "labelNation");
			this.labelNation.Name = "labelNation";
			// 
			// linkLabelWebSite
			// 
			resources.ApplyResources(this.linkLabelWebSite, "linkLabelWebSite");
			this.linkLabelWebSite.Name = "linkLabelWebSite";
			this.linkLabelWebSite.TabStop = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.Name = "buttonOK";
			// 
			// DlgCopyright
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgCopyright";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
