// Stand-in for photovec2.PhotoBox (the picture control of the photo vectoriser engine) on a plain
// PictureBox: it shows the picture scaled to fit, keeping its proportions, centred, and tells in
// PaintRect where the picture lies in the control, so that mouse positions map to pixels.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace photovec2
{
    public class PhotoBox : PictureBox
    {
        public PhotoBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// The rectangle the picture is drawn in, in control coordinates; empty without a picture.
        /// </summary>
        public Rectangle PaintRect
        {
            get
            {
                if (Image == null || Image.Width <= 0 || Image.Height <= 0)
                    return Rectangle.Empty;
                Rectangle client = ClientRectangle;
                float scale = Math.Min((float)client.Width / Image.Width, (float)client.Height / Image.Height);
                int w = (int)(Image.Width * scale);
                int h = (int)(Image.Height * scale);
                return new Rectangle(client.X + (client.Width - w) / 2, client.Y + (client.Height - h) / 2, w, h);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The picture goes exactly where PaintRect says, so the mapping stays true.
            pe.Graphics.Clear(BackColor);
            if (Image != null)
                pe.Graphics.DrawImage(Image, PaintRect);
        }
    }
}
