/*
 * A small tool window that lets the user mark the start and the end of a line and choose whether
 * it is built as a line or a curve. Each of the two mark buttons first raises its own
 * parameterless event. It then gives itself image 0 of the shared image list and the other button
 * image 1, so the icons show which mark was set last. The caller reads AsLine, AsCurve and
 * StartEndOnly whenever it needs the choice.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace De.Selmerex.Editor.Dialogs
{
    public partial class DlgSetInOut : Form
    {
        public DlgSetInOut()
        {
            InitializeComponent();
        }

        public delegate void StartLineEventHandler();

        private StartLineEventHandler mOnStartLineEventHandler;

        public event StartLineEventHandler OnStartLineEventHandler
        {
            add { mOnStartLineEventHandler += value; }
            remove { mOnStartLineEventHandler -= value; }
        }

        private void buttonStartLine_Click(object sender, EventArgs e)
        {
            // The delegate field is null while nobody is subscribed, so it is tested before the
            // call.
            if (mOnStartLineEventHandler != null)
            {
                mOnStartLineEventHandler();
            }
            buttonStartLine.ImageIndex = 0;
            buttonEndLine.ImageIndex = 1;
            // The start-and-end-only option is shown after a start mark and hidden again by
            // buttonEndLine_Click.
            checkBoxStartEndOnly.Visible = true;
        }
        public delegate void AbortEventHandler();
        private AbortEventHandler mOnAbortEventHandler;

        public event AbortEventHandler OnAbortEventHandler
        {
            add { mOnAbortEventHandler += value; }
            remove { mOnAbortEventHandler -= value; }
        }
        private void buttonAbort_Click(object sender, EventArgs e)
        {
            if (mOnAbortEventHandler != null)
            {
                mOnAbortEventHandler();
            }
        }

        public delegate void EndLineEventHandler();
        private EndLineEventHandler mOnEndLineEventHandler;

        public event EndLineEventHandler OnEndLineEventHandler
        {
            add { mOnEndLineEventHandler += value; }
            remove { mOnEndLineEventHandler -= value; }
        }

        private void buttonEndLine_Click(object sender, EventArgs e)
        {
            if (mOnEndLineEventHandler != null)
            {
                mOnEndLineEventHandler();
            }
            buttonEndLine.ImageIndex = 0;
            buttonStartLine.ImageIndex = 1;
            checkBoxStartEndOnly.Visible = false;
        }

        public bool AsLine
        {
            get { return radioButtonLine.Checked; }
        }

        public bool AsCurve
        {
            get { return radioButtonCurve.Checked; }
        }

        /// <summary>
        /// Reads the check box directly, so the value is kept even while the box is hidden; the box
        /// starts checked.
        /// </summary>
        public bool StartEndOnly
        {
            get { return checkBoxStartEndOnly.Checked; }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
