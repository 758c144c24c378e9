// Stand-in for the camera SDK's ICImagingControl (the camera control of BRARERIX.Imaging) on plain
// Windows Forms. It reaches no camera hardware: its device list holds only the cameras a caller
// (a test) attached with AttachCamera, so normally it reports no camera. A selected camera shows
// a blank (black) live frame.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRARERIX.Imaging
{
    /// <summary>Thread on which the control raises its image events.</summary>
    public enum EventExecutionMode
    {
        Invoke,
        AsyncInvoke,
        MultiThreaded
    }

    public class ICImagingControl : Control, ISupportInitialize
    {
        private static readonly List<string> theCameras = new List<string>();

        // Formats every stand-in camera offers: name, width, height, bits per pixel.
        private static readonly object[][] theFormats =
        {
            new object[] { "RGB24 (160x120)", 160, 120, 24u },
            new object[] { "RGB24 (320x240)", 320, 240, 24u },
            new object[] { "RGB24 (640x480)", 640, 480, 24u },
            new object[] { "Y800 (640x480)", 640, 480, 8u },
        };

        private string myDevice = "";
        private string myVideoFormat = "";
        private EventExecutionMode myImageAvailableExecutionMode = EventExecutionMode.Invoke;
        private Point myLiveDisplayPosition = Point.Empty;

        public ICImagingControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>Plugs a camera in; controls list it among their Devices from then on.</summary>
        public static void AttachCamera(string aName)
        {
            lock (theCameras)
            {
                if (!theCameras.Contains(aName))
                    theCameras.Add(aName);
            }
        }

        public static void DetachCamera(string aName)
        {
            lock (theCameras)
            {
                theCameras.Remove(aName);
            }
        }

        /// <summary>The cameras present; empty when none is attached.</summary>
        [Browsable(false)]
        public Device[] Devices
        {
            get
            {
                lock (theCameras)
                {
                    Device[] result = new Device[theCameras.Count];
                    for (int i = 0; i < result.Length; i++)
                        result[i] = new Device(theCameras[i], i);
                    return result;
                }
            }
        }

        /// <summary>Name of the open camera, "" when none; setting an absent name throws.</summary>
        [Browsable(false)]
        public string Device
        {
            get { return myDevice; }
            set
            {
                lock (theCameras)
                {
                    if (!theCameras.Contains(value))
                        throw new ArgumentException("Device \"" + value + "\" is not present.", "value");
                }
                myDevice = value;
                myVideoFormat = (string)theFormats[0][0];
                Invalidate();
            }
        }

        [Browsable(false)]
        public bool DeviceValid
        {
            get
            {
                lock (theCameras)
                {
                    return myDevice.Length > 0 && theCameras.Contains(myDevice);
                }
            }
        }

        /// <summary>The formats of the open camera; reading it without an open camera throws.</summary>
        [Browsable(false)]
        public VideoFormat[] VideoFormats
        {
            get
            {
                checkDevice();
                VideoFormat[] result = new VideoFormat[theFormats.Length];
                for (int i = 0; i < result.Length; i++)
                    result[i] = new VideoFormat((string)theFormats[i][0], (int)theFormats[i][1], (int)theFormats[i][2], (uint)theFormats[i][3]);
                return result;
            }
        }

        [Browsable(false)]
        public string VideoFormat
        {
            get { return myVideoFormat; }
            set
            {
                checkDevice();
                foreach (object[] f in theFormats)
                {
                    if ((string)f[0] == value)
                    {
                        myVideoFormat = value;
                        Invalidate();
                        return;
                    }
                }
                throw new ArgumentException("Video format \"" + value + "\" is not supported by " + myDevice + ".", "value");
            }
        }

        public EventExecutionMode ImageAvailableExecutionMode
        {
            get { return myImageAvailableExecutionMode; }
            set { myImageAvailableExecutionMode = value; }
        }

        /// <summary>Top left corner of the live picture within the control.</summary>
        public Point LiveDisplayPosition
        {
            get { return myLiveDisplayPosition; }
            set { myLiveDisplayPosition = value; Invalidate(); }
        }

        /// <summary>Lets the user choose the video format of the open camera.</summary>
        public void ShowPropertyDialog()
        {
            checkDevice();
            using (Form dlg = new Form())
            {
                dlg.Text = myDevice;
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.MinimizeBox = false;
                dlg.MaximizeBox = false;
                dlg.ClientSize = new Size(260, 80);
                ComboBox formats = new ComboBox();
                formats.DropDownStyle = ComboBoxStyle.DropDownList;
                formats.SetBounds(10, 10, 240, 21);
                foreach (object[] f in theFormats)
                    formats.Items.Add(f[0]);
                formats.SelectedItem = myVideoFormat;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(94, 45, 75, 23);
                Button cancel = new Button();
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(175, 45, 75, 23);
                dlg.Controls.AddRange(new Control[] { formats, ok, cancel });
                dlg.AcceptButton = ok;
                dlg.CancelButton = cancel;
                if (dlg.ShowDialog(this) == DialogResult.OK && formats.SelectedItem != null)
                    VideoFormat = (string)formats.SelectedItem;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (!DeviceValid)
                return;
            // The live picture of a stand-in camera is a blank frame of the format's size.
            foreach (object[] f in theFormats)
            {
                if ((string)f[0] == myVideoFormat)
                    e.Graphics.FillRectangle(Brushes.Black, myLiveDisplayPosition.X, myLiveDisplayPosition.Y, (int)f[1], (int)f[2]);
            }
        }

        private void checkDevice()
        {
            if (!DeviceValid)
                throw new InvalidOperationException("No video capture device is open.");
        }
    }
}
