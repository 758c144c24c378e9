/*
 * Borderless, top-most form centred on screen with a background image from resources and a wait
 * cursor, shown and closed through the I_Entry interface.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
	/// <summary>
	/// Zusammenfassung für EntryOuplan.
	/// </summary>
	public class EntryOuplan : System.Windows.Forms.Form, I_Entry
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public EntryOuplan()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();

			// The caption is set again after InitializeComponent, to the same text, so it holds
			// even if the designer value changes.
			Text = "NC-EAS(Y)";
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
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

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryOuplan));
			this.SuspendLayout();
			// 
			// EntryOuplan
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(380, 180);
			this.ControlBox = false;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EntryOuplan";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NC-EAS(Y)";
			this.TopMost = true;
			this.UseWaitCursor = true;
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The explicit I_Entry members forward to the Form's own Show and Close.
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
