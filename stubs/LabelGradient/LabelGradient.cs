// Stand-in for LabelGradient.LabelGradient: a label drawn on a horizontal gradient from
// GradientColorOne to GradientColorTwo with a 3D border, on plain Windows Forms.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LabelGradient
{
    public class LabelGradient : Label
    {
        private Color myGradientColorOne = SystemColors.ActiveCaption;
        private Color myGradientColorTwo = SystemColors.Control;
        private Border3DStyle myBorderStyle = Border3DStyle.Etched;

        public LabelGradient()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color GradientColorOne { get { return myGradientColorOne; } set { myGradientColorOne = value; Invalidate(); } }
        public Color GradientColorTwo { get { return myGradientColorTwo; } set { myGradientColorTwo = value; Invalidate(); } }

        /// <summary>The 3D border drawn round the label.</summary>
        public new Border3DStyle BorderStyle { get { return myBorderStyle; } set { myBorderStyle = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Width <= 0 || Height <= 0) return;
            using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, myGradientColorOne, myGradientColorTwo, LinearGradientMode.Horizontal))
                e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, myBorderStyle);
        }
    }
}
