// Stand-in for Divelements.WizardFramework (Wizard, WizardPage, IntroductionPage, FinishPage,
// InformationBox): a wizard with Back / Next / Finish / Cancel on plain Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Divelements.WizardFramework
{
    /// <summary>Handles a move away from a page; setting Cancel keeps the page.</summary>
    public delegate void WizardPageEventHandler(object sender, CancelEventArgs e);

    /// <summary>The system icon an information box shows.</summary>
    public enum SystemIconType { None, Information, Warning, Error, Exclamation, Question }

    /// <summary>Whether the margin image of the introduction and finish pages is shown.</summary>
    public enum MarginImageAppearance { Hidden, Visible }

    /// <summary>A page of a wizard: NextPage / PreviousPage link the pages, AllowMoveNext enables Next.</summary>
    public abstract class WizardPageBase : Panel
    {
        private bool myAllowMoveNext = true;
        private string myDescription = "";

        public WizardPageBase()
        {
            Visible = false;
        }

        public WizardPageBase NextPage { get; set; }
        public WizardPageBase PreviousPage { get; set; }

        public bool AllowMoveNext
        {
            get { return myAllowMoveNext; }
            set
            {
                myAllowMoveNext = value;
                Wizard w = Parent as Wizard;
                if (w != null) w.UpdateButtons();
            }
        }

        /// <summary>The line under the title in the banner.</summary>
        public string Description
        {
            get { return myDescription; }
            set
            {
                myDescription = value ?? "";
                if (Parent != null) Parent.Invalidate();
            }
        }

        /// <summary>Raised just before the page is shown.</summary>
        public event EventHandler BeforeDisplay;
        /// <summary>Raised when Next is pressed on this page.</summary>
        public event WizardPageEventHandler BeforeMoveNext;
        /// <summary>Raised when Back is pressed on this page.</summary>
        public event WizardPageEventHandler BeforeMoveBack;

        internal void RaiseBeforeDisplay()
        {
            if (BeforeDisplay != null) BeforeDisplay(this, EventArgs.Empty);
        }

        internal bool RaiseBeforeMoveNext()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeMoveNext != null) BeforeMoveNext(this, e);
            return !e.Cancel;
        }

        internal bool RaiseBeforeMoveBack()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforeMoveBack != null) BeforeMoveBack(this, e);
            return !e.Cancel;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Parent != null) Parent.Invalidate();
        }

        /// <summary>True for the introduction and finish pages, which show the margin image and no banner.</summary>
        internal virtual bool IsExterior { get { return false; } }
    }

    /// <summary>An inner page: the wizard shows its Text and Description in the banner above it.</summary>
    public class WizardPage : WizardPageBase { }

    /// <summary>A page beside the margin image that shows its Text as a heading.</summary>
    public abstract class ExteriorPage : WizardPageBase
    {
        internal const int C_HeadingHeight = 44;

        public ExteriorPage()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        internal override bool IsExterior { get { return true; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font heading = new Font(Font.FontFamily, 12f, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, Text, heading, new Rectangle(8, 8, Math.Max(0, Width - 16), C_HeadingHeight - 8), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>The first page.</summary>
    public class IntroductionPage : ExteriorPage { }

    /// <summary>The last page: its Next button reads Finish and closes the owner form with OK.</summary>
    public class FinishPage : ExteriorPage { }

    /// <summary>The wizard: shows one page at a time with a banner (inner pages) or the margin image
    /// (introduction and finish pages), and Back / Next / Finish / Cancel under it. Finish closes
    /// OwnerForm with DialogResult.OK, Cancel with DialogResult.Cancel.</summary>
    public class Wizard : Control
    {
        private const int C_BannerHeight = 58;
        private const int C_ButtonAreaHeight = 46;
        private const int C_MarginWidth = 164;
        private readonly Button myBack = new Button();
        private readonly Button myNext = new Button();
        private readonly Button myCancel = new Button();
        private WizardPageBase mySelectedPage;
        private Image myBannerImage;
        private Image myMarginImage;
        private MarginImageAppearance myMarginImageAppearance = MarginImageAppearance.Visible;
        private bool myShown;

        public Wizard()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Dock = DockStyle.Fill;
            myBack.Text = "< Back";
            myNext.Text = "Next >";
            myCancel.Text = "Cancel";
            myBack.Click += delegate { MoveBack(); };
            myNext.Click += delegate { MoveNext(); };
            myCancel.Click += delegate { CloseOwner(DialogResult.Cancel); };
            Controls.Add(myBack);
            Controls.Add(myNext);
            Controls.Add(myCancel);
        }

        /// <summary>The form that Finish and Cancel close.</summary>
        public Form OwnerForm { get; set; }
        /// <summary>Time of the page change; pages change at once here.</summary>
        public int AnimationTime { get; set; }
        public Image BannerImage { get { return myBannerImage; } set { myBannerImage = value; Invalidate(); } }
        public Image MarginImage { get { return myMarginImage; } set { myMarginImage = value; PerformLayout(); Invalidate(); } }
        public MarginImageAppearance MarginImageAppearance
        {
            get { return myMarginImageAppearance; }
            set { myMarginImageAppearance = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>The page shown: at first the first introduction page added, else the first page added.</summary>
        public WizardPageBase SelectedPage { get { return mySelectedPage; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            WizardPageBase page = e.Control as WizardPageBase;
            if (page == null) return;
            if (mySelectedPage == null || (page is IntroductionPage && !(mySelectedPage is IntroductionPage) && !myShown))
                ShowPage(page, false);
            else
                page.Visible = false;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control == mySelectedPage)
            {
                mySelectedPage = null;
                UpdateButtons();
            }
        }

        /// <summary>The first page gets its BeforeDisplay when the wizard is first shown.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && !myShown && mySelectedPage != null && IsHandleCreated)
            {
                myShown = true;
                mySelectedPage.RaiseBeforeDisplay();
                UpdateButtons();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnVisibleChanged(EventArgs.Empty);
        }

        private void ShowPage(WizardPageBase aPage, bool aRaise)
        {
            if (aRaise) aPage.RaiseBeforeDisplay();
            WizardPageBase old = mySelectedPage;
            mySelectedPage = aPage;
            aPage.Visible = true;
            if (old != null && old != aPage) old.Visible = false;
            PerformLayout();
            Invalidate();
            UpdateButtons();
        }

        private void MoveNext()
        {
            WizardPageBase page = mySelectedPage;
            if (page == null || !page.AllowMoveNext) return;
            if (!page.RaiseBeforeMoveNext()) return;
            if (page.NextPage != null) ShowPage(page.NextPage, true);
            else if (page is FinishPage) CloseOwner(DialogResult.OK);
        }

        private void MoveBack()
        {
            WizardPageBase page = mySelectedPage;
            if (page == null || page.PreviousPage == null) return;
            if (!page.RaiseBeforeMoveBack()) return;
            ShowPage(page.PreviousPage, true);
        }

        private void CloseOwner(DialogResult aResult)
        {
            Form form = OwnerForm ?? FindForm();
            if (form == null) return;
            form.DialogResult = aResult;
            form.Close();
        }

        internal void UpdateButtons()
        {
            WizardPageBase page = mySelectedPage;
            bool finish = page is FinishPage && page.NextPage == null;
            myBack.Enabled = page != null && page.PreviousPage != null;
            myNext.Text = finish ? "Finish" : "Next >";
            myNext.Enabled = page != null && page.AllowMoveNext && (page.NextPage != null || finish);
        }

        /// <summary>Where the selected page lies.</summary>
        private Rectangle PageBounds
        {
            get
            {
                Rectangle r = new Rectangle(0, 0, Width, Math.Max(0, Height - C_ButtonAreaHeight));
                if (mySelectedPage != null && mySelectedPage.IsExterior)
                {
                    if (myMarginImageAppearance == MarginImageAppearance.Visible)
                    {
                        int margin = myMarginImage != null ? myMarginImage.Width : C_MarginWidth;
                        r.X += margin;
                        r.Width = Math.Max(0, r.Width - margin);
                    }
                }
                else
                {
                    r.Y += C_BannerHeight;
                    r.Height = Math.Max(0, r.Height - C_BannerHeight);
                }
                return r;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (mySelectedPage != null)
            {
                if (mySelectedPage.Dock != DockStyle.None) mySelectedPage.Dock = DockStyle.None;
                mySelectedPage.Bounds = PageBounds;
            }
            int y = Height - C_ButtonAreaHeight + 11;
            int w = 75, h = 24, x = Width - 12 - w;
            myCancel.SetBounds(x, y, w, h);
            x -= w + 12;
            myNext.SetBounds(x, y, w, h);
            x -= w;
            myBack.SetBounds(x, y, w, h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int lineY = Height - C_ButtonAreaHeight;
            g.DrawLine(SystemPens.ControlDark, 0, lineY, Width, lineY);
            g.DrawLine(SystemPens.ControlLightLight, 0, lineY + 1, Width, lineY + 1);
            if (mySelectedPage == null) return;
            if (mySelectedPage.IsExterior)
            {
                if (myMarginImageAppearance == MarginImageAppearance.Visible)
                {
                    Rectangle margin = new Rectangle(0, 0, myMarginImage != null ? myMarginImage.Width : C_MarginWidth, lineY);
                    if (myMarginImage != null) g.DrawImage(myMarginImage, margin.X, margin.Y, myMarginImage.Width, myMarginImage.Height);
                    else g.FillRectangle(SystemBrushes.ActiveCaption, margin);
                }
                return;
            }
            Rectangle banner = new Rectangle(0, 0, Width, C_BannerHeight);
            g.FillRectangle(SystemBrushes.Window, banner);
            g.DrawLine(SystemPens.ControlDark, 0, C_BannerHeight - 1, Width, C_BannerHeight - 1);
            int textRight = Width - 8;
            if (myBannerImage != null)
            {
                int ih = Math.Min(myBannerImage.Height, C_BannerHeight - 2);
                int iw = ih == myBannerImage.Height ? myBannerImage.Width : myBannerImage.Width * ih / Math.Max(1, myBannerImage.Height);
                g.DrawImage(myBannerImage, Width - iw - 4, (C_BannerHeight - ih) / 2, iw, ih);
                textRight = Width - iw - 12;
            }
            using (Font title = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, mySelectedPage.Text, title, new Rectangle(16, 8, Math.Max(0, textRight - 16), 18), SystemColors.WindowText, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, mySelectedPage.Description, Font, new Rectangle(32, 28, Math.Max(0, textRight - 32), C_BannerHeight - 30), SystemColors.WindowText,
                TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>A note with a system icon at its left and the text wrapped beside it.</summary>
    public class InformationBox : Control
    {
        private SystemIconType myIcon = SystemIconType.Information;

        public InformationBox()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        public SystemIconType Icon { get { return myIcon; } set { myIcon = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        private Icon SystemIcon
        {
            get
            {
                switch (myIcon)
                {
                    case SystemIconType.Information: return SystemIcons.Information;
                    case SystemIconType.Warning: return SystemIcons.Warning;
                    case SystemIconType.Error: return SystemIcons.Error;
                    case SystemIconType.Exclamation: return SystemIcons.Exclamation;
                    case SystemIconType.Question: return SystemIcons.Question;
                    default: return null;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            Icon icon = SystemIcon;
            if (icon != null)
            {
                e.Graphics.DrawIcon(icon, new Rectangle(0, 0, 32, 32));
                r.X += 40;
                r.Width = Math.Max(0, r.Width - 40);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.WordBreak);
        }
    }
}
