/*
 * A tool window that starts and aborts a sequencing run handled by its subscribers and shows
 * status text. Start and Abort each raise their own parameterless event and then swap which of the
 * two buttons is enabled, so only one of them can be pressed at a time. SetDefaultButtons returns
 * to the idle state with Start enabled. The text shown is pushed in through the write-only
 * InformationBox property.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace De.Selmerex.Editor.Dialogs
{
    public partial class DlgWorkPolylineSequencing : Form
    {
        private System.ComponentModel.IContainer components;

        public DlgWorkPolylineSequencing()
        {
            InitializeComponent();
        }

        public DlgWorkPolylineSequencing(string aTitle)
        {
            InitializeComponent();
            this.Text = aTitle;
        }

        /// <summary>
        /// Puts the buttons in the same state as after an abort, without raising any event.
        /// </summary>
        public void SetDefaultButtons()
        {
            buttonAbort.Enabled = false;
            buttonStart.Enabled = true;
        }

        public string InformationBox
        {
            set { informationBoxInfo.Text = value; }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        public delegate void AbortedEventHandler();
        private StartedEventHandler mOnAbortedEventHandler;

        public event StartedEventHandler OnAbortedEventHandler
        {
            add { mOnAbortedEventHandler += value; }
            remove { mOnAbortedEventHandler -= value; }
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            if (mOnAbortedEventHandler != null)
            {
                mOnAbortedEventHandler();
            }
            buttonAbort.Enabled = false;
            buttonStart.Enabled = true;
        }

        public delegate void StartedEventHandler();
        private StartedEventHandler mOnStartedEventHandler;

        public event StartedEventHandler OnStartedEventHandler
        {
            add { mOnStartedEventHandler += value; }
            remove { mOnStartedEventHandler -= value; }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (mOnStartedEventHandler != null)
            {
                mOnStartedEventHandler();
            }
            // The subscribers run before the buttons are switched, so while they run Start is
            // still enabled.
            buttonAbort.Enabled = true;
            buttonStart.Enabled = false;
        }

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

        /// <summary>
        /// Sizes, positions and texts come from the form's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgWorkPolylineSequencing));
            this.informationBoxInfo = new Divelements.WizardFramework.InformationBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // informationBoxInfo
            //
            this.informationBoxInfo.AccessibleDescription = null;
            this.informationBoxInfo.AccessibleName = null;
            resources.ApplyResources(this.informationBoxInfo, "informationBoxInfo");
            this.informationBoxInfo.BackgroundImage = null;
            this.informationBoxInfo.Font = null;
            this.informationBoxInfo.Name = "informationBoxInfo";
            //
            // buttonClose
            //
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // buttonStart
            //
            this.buttonStart.AccessibleDescription = null;
            this.buttonStart.AccessibleName = null;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.BackgroundImage = null;
            this.buttonStart.Font = null;
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            //
            // buttonAbort
            //
            this.buttonAbort.AccessibleDescription = null;
            this.buttonAbort.AccessibleName = null;
            resources.ApplyResources(this.buttonAbort, "buttonAbort");
            this.buttonAbort.BackgroundImage = null;
            this.buttonAbort.Font = null;
            this.buttonAbort.Name = "buttonAbort";
            this.buttonAbort.UseVisualStyleBackColor = true;
            this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
            //
            // this
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.informationBoxInfo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "DlgWorkPolylineSequencing";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private Divelements.WizardFramework.InformationBox informationBoxInfo;
        private Button buttonClose;
        private Button buttonStart;
        private Button buttonAbort;
    }
}
