// Stand-in for Divelements.Navisight (ButtonBar, NavigationButton): a bar of image-and-text buttons
// on plain Windows Forms; pressing one raises its Activate event.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.Navisight
{
    /// <summary>One entry of a button bar.</summary>
    public class NavigationButton : Component
    {
        private string myText = "";
        private Image myImage;
        private bool myEnabled = true;
        internal event EventHandler Changed;

        public string Text { get { return myText; } set { myText = value ?? ""; OnChanged(); } }
        public Image Image { get { return myImage; } set { myImage = value; OnChanged(); } }
        public bool Enabled { get { return myEnabled; } set { myEnabled = value; OnChanged(); } }

        /// <summary>Raised when the button is pressed.</summary>
        public event EventHandler Activate;

        internal void PerformActivate()
        {
            if (myEnabled && Activate != null) Activate(this, EventArgs.Empty);
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>The buttons of a bar.</summary>
    public class NavigationButtonCollection : CollectionBase
    {
        private readonly ButtonBar myBar;

        internal NavigationButtonCollection(ButtonBar aBar) { myBar = aBar; }

        public NavigationButton this[int aIndex] { get { return (NavigationButton)List[aIndex]; } }

        public void AddRange(NavigationButton[] aButtons)
        {
            foreach (NavigationButton b in aButtons) List.Add(b);
        }

        protected override void OnInsertComplete(int index, object value) { myBar.Rebuild(); }
        protected override void OnRemoveComplete(int index, object value) { myBar.Rebuild(); }
        protected override void OnClearComplete() { myBar.Rebuild(); }
    }

    /// <summary>A vertical bar of flat buttons, one per NavigationButton, each with its image left of its text.</summary>
    public class ButtonBar : Panel
    {
        private readonly NavigationButtonCollection myButtons;

        public ButtonBar()
        {
            myButtons = new NavigationButtonCollection(this);
            AutoScroll = true;
        }

        public NavigationButtonCollection Buttons { get { return myButtons; } }

        internal void Rebuild()
        {
            SuspendLayout();
            while (Controls.Count > 0)
            {
                Control c = Controls[0];
                Controls.RemoveAt(0);
                c.Dispose();
            }
            // Docked to the top in reverse order, so the first button is at the top.
            for (int i = myButtons.Count - 1; i >= 0; i--)
            {
                NavigationButton nb = myButtons[i];
                Button b = new Button();
                b.FlatStyle = FlatStyle.Flat;
                b.FlatAppearance.BorderSize = 0;
                b.TextAlign = ContentAlignment.MiddleLeft;
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextImageRelation = TextImageRelation.ImageBeforeText;
                b.Dock = DockStyle.Top;
                b.Click += delegate { nb.PerformActivate(); };
                Show(nb, b);
                EventHandler changed = delegate { Show(nb, b); };
                nb.Changed += changed;
                b.Disposed += delegate { nb.Changed -= changed; };
                Controls.Add(b);
            }
            ResumeLayout(true);
        }

        private static void Show(NavigationButton aButton, Button aControl)
        {
            aControl.Text = aButton.Text;
            aControl.Image = aButton.Image;
            aControl.Enabled = aButton.Enabled;
            aControl.Height = Math.Max(28, (aButton.Image != null ? aButton.Image.Height : 0) + 8);
        }
    }
}
