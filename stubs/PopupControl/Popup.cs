// Stand-in for PopupControl.Popup: shows a control as a drop-down under another control; it closes
// when the user clicks elsewhere, and its content is disposed with it. Plain Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    public class Popup : ToolStripDropDown
    {
        private readonly Control myContent;

        public Popup(Control aContent)
        {
            if (aContent == null) throw new ArgumentNullException("aContent");
            myContent = aContent;
            ToolStripControlHost host = new ToolStripControlHost(aContent);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = aContent.Size;
            Padding = Padding.Empty;
            AutoSize = true;
            Items.Add(host);
            Opened += delegate { myContent.Focus(); };
            Closed += delegate { BeginInvokeDispose(); };
        }

        /// <summary>Shows the popup with its top left under the control's bottom left. It goes with the
        /// control, if it is still open when the control is disposed.</summary>
        public void Show(Control aControl)
        {
            if (aControl == null) throw new ArgumentNullException("aControl");
            EventHandler anchorGone = delegate { if (!IsDisposed) Dispose(); };
            aControl.Disposed += anchorGone;
            Disposed += delegate { aControl.Disposed -= anchorGone; };
            Show(aControl, new Point(0, aControl.Height));
        }

        private void BeginInvokeDispose()
        {
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Dispose);
            else Dispose();
        }
    }
}
