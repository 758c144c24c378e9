// Stand-in for System.Windows.Forms.LabelWithDivider: a label whose text is followed by an etched
// line to its right edge, on plain Windows Forms.
using System;
using System.Drawing;

namespace System.Windows.Forms
{
    public class LabelWithDivider : Label
    {
        public LabelWithDivider()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            AutoSize = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size text = TextRenderer.MeasureText(e.Graphics, Text, Font, ClientSize, TextFormatFlags.SingleLine | TextFormatFlags.NoPadding);
            int x = Text.Length == 0 ? 0 : text.Width + 4;
            if (x >= Width) return;
            int y = Math.Min(Height - 2, Math.Max(0, Height / 2));
            e.Graphics.DrawLine(SystemPens.ControlDark, x, y, Width, y);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, x, y + 1, Width, y + 1);
        }
    }
}
