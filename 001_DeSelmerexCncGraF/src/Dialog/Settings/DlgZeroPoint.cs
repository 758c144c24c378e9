/*
 * Lets the user tick any of the axes X, Y, Z and A. The matching bool properties read and write
 * the check boxes directly, so a caller can preset them before showing the dialog and read them
 * after it closes. The OK button closes the dialog with DialogResult.Yes rather than OK, so
 * callers must test for Yes.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	/// <summary>
	/// Zusammenfassung für DlgZeroPoint.
	/// </summary>
	public class DlgZeroPoint : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxX;
		private System.Windows.Forms.CheckBox checkBoxY;
		private System.Windows.Forms.CheckBox checkBoxZ;
		private System.Windows.Forms.CheckBox checkBoxA;
		private System.Windows.Forms.Label labelOverride;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DlgZeroPoint()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
            // Set after InitializeComponent so it replaces any title the resources applied to the
            // form.
            this.Text =   "NC-EAS(Y)"; 
		}

		//
		// Properties
		//
		public bool X
		{
			get
			{
				return checkBoxX.Checked;
			}
			set
			{
				// There is no separate backing field, so setting the property while the dialog is
				// open updates the check box at once.
				checkBoxX.Checked = value;
			}
		}
		public bool Y
		{
			get
			{
				return checkBoxY.Checked;
			}
			set
			{
				checkBoxY.Checked = value;
			}
		}
		public bool Z
		{
			get
			{
				return checkBoxZ.Checked;
			}
			set
			{
				checkBoxZ.Checked = value;
			}
		}
		public bool A
		{
			get
			{
				return checkBoxA.Checked;
			}
			set
			{
				checkBoxA.Checked = value;
			}
		}

		//
		// Dispose
		//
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

		#region Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgZeroPoint));
			this.labelText = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxX = new System.Windows.Forms.CheckBox();
			this.checkBoxY = new System.Windows.Forms.CheckBox();
			this.checkBoxZ = new System.Windows.Forms.CheckBox();
			this.checkBoxA = new System.Windows.Forms.CheckBox();
			this.labelOverride = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.AccessibleDescription = null;
			this.labelText.AccessibleName = null;
			resources.ApplyResources(this.labelText, "labelText");
			this.labelText.Font = null;
			this.labelText.Name = "labelText";
			// 
			// buttonOK
			// 
			this.buttonOK.AccessibleDescription = null;
			this.buttonOK.AccessibleName = null;
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.BackgroundImage = null;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.buttonOK.Font = null;
			this.buttonOK.Name = "buttonOK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = null;
			this.buttonCancel.AccessibleName = null;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.BackgroundImage = null;
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Font = null;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// checkBoxX
			// 
			this.checkBoxX.AccessibleDescription = null;
			this.checkBoxX.AccessibleName = null;
			resources.ApplyResources(this.checkBoxX, "checkBoxX");
			this.checkBoxX.BackgroundImage = null;
			this.checkBoxX.Font = null;
			this.checkBoxX.Name = "checkBoxX";
			// 
			// checkBoxY
			// 
			this.checkBoxY.AccessibleDescription = null;
			this.checkBoxY.AccessibleName = null;
			resources.ApplyResources(this.checkBoxY, "checkBoxY");
			this.checkBoxY.BackgroundImage = null;
			this.checkBoxY.Font = null;
			this.checkBoxY.Name = "checkBoxY";
			// 
			// checkBoxZ
			// 
			this.checkBoxZ.AccessibleDescription = null;
			this.checkBoxZ.AccessibleName = null;
			resources.ApplyResources(this.checkBoxZ, "checkBoxZ");
			this.checkBoxZ.BackgroundImage = null;
			this.checkBoxZ.Font = null;
			this.checkBoxZ.Name = "checkBoxZ";
			// 
			// checkBoxA
			// 
			this.checkBoxA.AccessibleDescription = null;
			this.checkBoxA.AccessibleName = null;
			resources.ApplyResources(this.checkBoxA, "checkBoxA");
			this.checkBoxA.BackgroundImage = null;
			this.checkBoxA.Font = null;
			this.checkBoxA.Name = "checkBoxA";
			// 
			// labelOverride
			// 
			this.labelOverride.AccessibleDescription = null;
			this.labelOverride.AccessibleName = null;
			resources.ApplyResources(this.labelOverride, "labelOverride");
			this.labelOverride.Font = null;
			this.labelOverride.Name = "labelOverride";
			// 
			// DlgZeroPoint
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.labelOverride);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.checkBoxX);
			this.Controls.Add(this.checkBoxY);
			this.Controls.Add(this.checkBoxZ);
			this.Controls.Add(this.checkBoxA);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgZeroPoint";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
