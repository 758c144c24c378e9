/*
 * Borderless, top-most start-up window centred on screen, showing a background image from
 * resources and with no taskbar entry or control box. I_Entry is implemented explicitly, so its
 * Show and Close are reached only through the interface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Entries
{
    public class EntryBrainTechnology: Form, I_Entry
    {
        private System.ComponentModel.Container components = null;

        public EntryBrainTechnology()
        {
            InitializeComponent();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryBrainTechnology));
            this.SuspendLayout();
            // 
            // EntryBrainTechnology
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(395, 303);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EntryBrainTechnology";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "cncGraF";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #region I_Entry Member
        /// <summary>
        /// base.Show calls Form.Show, so this explicit member does not call itself.
        /// </summary>
        void I_Entry.Show()
        {
            base.Show();
        }
        void I_Entry.Close()
        {
            // this.Close binds to Form.Close, because the explicit interface member cannot be
            // named on the class.
            this.Close();
        }
        #endregion
    }
}
