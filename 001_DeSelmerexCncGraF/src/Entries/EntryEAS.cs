/*
 * Borderless, top-most start-up window, centred and with a wait cursor, that sets its caption to
 * "NC-EAS(Y)". It is shown and closed through an explicit I_Entry implementation that forwards to
 * the Form's own Show and Close.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Entries
{
    public class EntryEAS: Form, I_Entry
    {
        private System.ComponentModel.Container components = null;

        public EntryEAS()
        {
            InitializeComponent();
            this.Text = "NC-EAS(Y)";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEAS));
            this.SuspendLayout();
            // 
            // EntryEAS
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(400, 145);
            this.ControlBox = false;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EntryEAS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NC-EAS(Y)";
            this.TopMost = true;
            this.UseWaitCursor = true;
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Explicit members are reachable only through I_Entry.
        /// </summary>
        void I_Entry.Show()
        {
            base.Show();
        }
        void I_Entry.Close()
        {
            // Resolves to Form.Close, because the explicit I_Entry.Close cannot be called by its
            // simple name.
            this.Close();
        }
    }
}
