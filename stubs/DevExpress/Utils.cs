// Stand-in for DevExpress.Utils (AppearanceObject, FormatInfo, Frames.NotePanel) and
// DevExpress.LookAndFeel (UserLookAndFeel), built on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    /// <summary>Which appearance values are used instead of the editor's own.</summary>
    public class AppearanceOptions
    {
        private bool myUseBackColor;
        private bool myUseFont;
        internal event EventHandler Changed;

        public bool UseBackColor { get { return myUseBackColor; } set { myUseBackColor = value; OnChanged(); } }
        public bool UseFont { get { return myUseFont; } set { myUseFont = value; OnChanged(); } }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Colours and font of an editor; a value counts once its Options.UseX is set.</summary>
    public class AppearanceObject
    {
        private Color myBackColor = Color.Empty;
        private Font myFont;
        private readonly AppearanceOptions myOptions = new AppearanceOptions();
        internal event EventHandler Changed;

        public AppearanceObject()
        {
            myOptions.Changed += delegate { OnChanged(); };
        }

        public Color BackColor { get { return myBackColor; } set { myBackColor = value; OnChanged(); } }
        public Font Font { get { return myFont; } set { myFont = value; OnChanged(); } }
        public AppearanceOptions Options { get { return myOptions; } }

        /// <summary>Puts the used values on the control.</summary>
        internal void ApplyTo(Control aControl)
        {
            if (myOptions.UseBackColor && !myBackColor.IsEmpty) aControl.BackColor = myBackColor;
            if (myOptions.UseFont && myFont != null) aControl.Font = myFont;
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Display or edit format of a value.</summary>
    public class FormatInfo
    {
        /// <summary>Numeric: the value is edited as a number.</summary>
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.Utils.Frames
{
    /// <summary>A note: an arrow picture at the left, the text wrapped beside it, an optional frame.</summary>
    public class NotePanel : Control
    {
        private Image myArrowImage;
        private BorderStyles myBorderStyle = BorderStyles.Default;

        public NotePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        public Image ArrowImage { get { return myArrowImage; } set { myArrowImage = value; Invalidate(); } }

        public BorderStyles BorderStyle { get { return myBorderStyle; } set { myBorderStyle = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            if (myBorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            r.Inflate(-3, -3);
            if (myArrowImage != null)
            {
                e.Graphics.DrawImage(myArrowImage, r.X, r.Y, myArrowImage.Width, myArrowImage.Height);
                r.X += myArrowImage.Width + 3;
                r.Width -= myArrowImage.Width + 3;
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The skin a form asks for. Windows Forms draws its own style, so the name is only kept.</summary>
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
    }
}

namespace DevExpress.XtraBars
{
    // The program imports this namespace (Dialog/Video/XtraFormVideoMarker.cs) but uses none of its
    // types; this keeps that using directive resolving.
    internal static class NamespaceAnchor { }
}
