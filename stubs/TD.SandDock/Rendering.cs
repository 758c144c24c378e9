// Stand-in for TD.SandDock.Rendering (the look of the docking windows): the border styles and the
// renderers the main window picks (Office2003Renderer for the XP style, EverettRenderer for the
// classic style). A renderer here is only the set of colours the containers and tabs paint with.
using System.Drawing;

namespace TD.SandDock.Rendering
{
    /// <summary>Border drawn around the content of a docking window.</summary>
    public enum BorderStyle
    {
        None,
        Flat,
        SunkenThin
    }

    /// <summary>Colours of captions, tabs and bars.</summary>
    public abstract class RendererBase
    {
        internal abstract Color Background { get; }
        internal abstract Color CaptionActive { get; }
        internal abstract Color CaptionActive2 { get; }
        internal abstract Color CaptionInactive { get; }
        internal abstract Color CaptionInactive2 { get; }
        internal abstract Color CaptionTextActive { get; }
        internal abstract Color CaptionTextInactive { get; }
        internal abstract Color TabSelected { get; }
        internal abstract Color TabNormal { get; }
        internal abstract Color TabText { get; }
        internal abstract Color Border { get; }
    }

    /// <summary>Blue Office 2003 look.</summary>
    public class Office2003Renderer : RendererBase
    {
        public Office2003Renderer()
        {
        }

        internal override Color Background { get { return Color.FromArgb(196, 218, 250); } }
        internal override Color CaptionActive { get { return Color.FromArgb(255, 213, 140); } }
        internal override Color CaptionActive2 { get { return Color.FromArgb(255, 173, 85); } }
        internal override Color CaptionInactive { get { return Color.FromArgb(227, 239, 255); } }
        internal override Color CaptionInactive2 { get { return Color.FromArgb(135, 173, 228); } }
        internal override Color CaptionTextActive { get { return Color.Black; } }
        internal override Color CaptionTextInactive { get { return Color.Black; } }
        internal override Color TabSelected { get { return Color.White; } }
        internal override Color TabNormal { get { return Color.FromArgb(214, 228, 252); } }
        internal override Color TabText { get { return Color.Black; } }
        internal override Color Border { get { return Color.FromArgb(0, 45, 150); } }
    }

    /// <summary>Classic Visual Studio 2003 look in the system colours.</summary>
    public class EverettRenderer : RendererBase
    {
        public EverettRenderer()
        {
        }

        internal override Color Background { get { return SystemColors.Control; } }
        internal override Color CaptionActive { get { return SystemColors.ActiveCaption; } }
        internal override Color CaptionActive2 { get { return SystemColors.ActiveCaption; } }
        internal override Color CaptionInactive { get { return SystemColors.Control; } }
        internal override Color CaptionInactive2 { get { return SystemColors.Control; } }
        internal override Color CaptionTextActive { get { return SystemColors.ActiveCaptionText; } }
        internal override Color CaptionTextInactive { get { return SystemColors.ControlText; } }
        internal override Color TabSelected { get { return SystemColors.Window; } }
        internal override Color TabNormal { get { return SystemColors.Control; } }
        internal override Color TabText { get { return SystemColors.ControlText; } }
        internal override Color Border { get { return SystemColors.ControlDark; } }
    }
}
