// Stand-in for DevExpress.XtraEditors (XtraForm, SimpleButton, LabelControl, TextEdit, MemoEdit,
// SpinEdit, CheckEdit, ColorEdit, RadioGroup, PictureEdit, TrackBarControl, GroupControl,
// PanelControl), each built on its plain Windows Forms counterpart.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A form; LookAndFeel holds the skin asked for.</summary>
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel myLookAndFeel = new UserLookAndFeel();
        /// <summary>
        /// The skin kept here is never drawn: the form looks like a plain Windows Forms form,
        /// unlike DevExpress, where XtraForm paints itself in the skin its LookAndFeel names.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get { return myLookAndFeel; } }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button { }

    /// <summary>A label that sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>A one-line text editor; Properties.Mask limits what can be typed.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit myProperties;
        private string myLastFitting = "";

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit aProperties)
        {
            myProperties = aProperties;
            myProperties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemTextEdit Properties { get { return myProperties; } }

        /// <summary>The edited value, here the text.</summary>
        public object EditValue
        {
            get { return Text; }
            set { Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
        }

        private void ApplyProperties()
        {
            // Only ReadOnly and the appearance reach the text box, so NullValuePrompt and
            // EditFormat have no visible effect here, unlike DevExpress, which shows the prompt in
            // an empty editor.
            ReadOnly = myProperties.ReadOnly;
            myProperties.Appearance.ApplyTo(this);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            myProperties.Mask.FilterKey(this, e);
            base.OnKeyPress(e);
        }

        /// <summary>A text that does not fit the mask when the editor is left goes back to the last fitting one.</summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // A RegEx mask is checked only here, when the editor is left, and a non-matching text
            // is put back to the last fitting one, whereas DevExpress holds a RegEx mask while
            // each key is typed.
            if (myProperties.Mask.Fits(Text)) myLastFitting = Text;
            else Text = myLastFitting;
            base.OnValidating(e);
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            AcceptsReturn = true;
            WordWrap = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>A number editor with up/down buttons; EditValue is the number as a decimal. It has no
    /// limits of its own; a numeric mask such as "n2" sets the decimal places shown.</summary>
    public class SpinEdit : NumericUpDown
    {
        /// <summary>
        /// Values outside ±1e12 are clamped by EditValue (setting 2e12 gives 1e12), unlike
        /// DevExpress, whose SpinEdit has no range while its Properties give none.
        /// </summary>
        private const decimal C_Limit = 1000000000000m;
        private readonly RepositoryItemSpinEdit myProperties = new RepositoryItemSpinEdit();

        public SpinEdit()
        {
            Minimum = -C_Limit;
            Maximum = C_Limit;
            myProperties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemSpinEdit Properties { get { return myProperties; } }

        public object EditValue
        {
            get { return Value; }
            set
            {
                decimal d = value == null ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
        }

        public event EventHandler EditValueChanged;

        private void ApplyProperties()
        {
            int places = myProperties.Mask.DecimalPlaces;
            if (places >= 0) DecimalPlaces = Math.Min(places, 28);
            ReadOnly = myProperties.ReadOnly;
            InterceptArrowKeys = !myProperties.ReadOnly;
            myProperties.Appearance.ApplyTo(this);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    /// <summary>A check box; Properties.Caption is its text.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit myProperties = new RepositoryItemCheckEdit();
        private string myShownCaption = "";

        public CheckEdit()
        {
            myProperties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemCheckEdit Properties { get { return myProperties; } }

        private void ApplyProperties()
        {
            // Only a changed caption replaces the text, so a text set otherwise stays.
            if (myProperties.Caption != myShownCaption)
            {
                myShownCaption = myProperties.Caption;
                Text = myShownCaption;
            }
            AutoCheck = !myProperties.ReadOnly;
            myProperties.Appearance.ApplyTo(this);
        }
    }

    /// <summary>A colour editor: shows a swatch, the colour's name and a drop-down button; a click, F4,
    /// Enter or Alt+Down opens the colour dialog.</summary>
    public class ColorEdit : Control
    {
        private const int C_ButtonWidth = 17;
        private readonly RepositoryItemColorEdit myProperties = new RepositoryItemColorEdit();
        private Color myColor = Color.Empty;

        public ColorEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Size = new Size(100, 20);
            myProperties.Changed += delegate { myProperties.Appearance.ApplyTo(this); };
        }

        public RepositoryItemColorEdit Properties { get { return myProperties; } }

        public Color Color
        {
            get { return myColor; }
            set
            {
                if (value == myColor) return;
                myColor = value;
                Invalidate();
                if (ColorChanged != null) ColorChanged(this, EventArgs.Empty);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ColorChanged;
        public event EventHandler EditValueChanged;

        /// <summary>Opens the colour dialog on the current colour and takes the chosen one.</summary>
        private void ChooseColor()
        {
            if (!Enabled || myProperties.ReadOnly) return;
            Focus();
            // The standard Windows colour dialog opens as a modal window, unlike DevExpress, whose
            // ColorEdit drops down its own palette popup under the editor.
            using (ColorDialog dlg = new ColorDialog())
            {
                dlg.Color = myColor.IsEmpty ? Color.Black : myColor;
                dlg.FullOpen = true;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left) ChooseColor();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Enter || (e.Alt && e.KeyCode == Keys.Down))
            {
                e.Handled = true;
                ChooseColor();
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int areaWidth = Math.Max(0, Width - C_ButtonWidth - 1);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(areaWidth, 1, C_ButtonWidth, Math.Max(1, Height - 2)), Enabled ? ButtonState.Normal : ButtonState.Inactive);
            Rectangle swatch = new Rectangle(3, 3, Math.Max(0, Math.Min(24, areaWidth - 6)), Math.Max(0, Height - 7));
            if (!myColor.IsEmpty)
            {
                using (SolidBrush b = new SolidBrush(myColor)) e.Graphics.FillRectangle(b, swatch);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlText, swatch);
            Rectangle text = new Rectangle(swatch.Right + 4, 0, Math.Max(0, areaWidth - swatch.Right - 4), Height);
            string name = myColor.IsEmpty ? "" : myColor.IsNamedColor ? myColor.Name : myColor.R + ", " + myColor.G + ", " + myColor.B;
            TextRenderer.DrawText(e.Graphics, name, Font, text, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            if (Focused) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(text, -1, -2));
        }
    }

    /// <summary>A group of radio buttons made from Properties.Items, laid out in Properties.Columns;
    /// SelectedIndex is the chosen item (-1 for none).</summary>
    public class RadioGroup : Control
    {
        private readonly RepositoryItemRadioGroup myProperties = new RepositoryItemRadioGroup();
        private readonly List<RadioButton> myButtons = new List<RadioButton>();
        private int mySelectedIndex = -1;

        public RadioGroup()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            myProperties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemRadioGroup Properties { get { return myProperties; } }

        public int SelectedIndex
        {
            get { return mySelectedIndex; }
            set
            {
                if (value < -1 || value >= myProperties.Items.Count) value = -1;
                if (value == mySelectedIndex) return;
                mySelectedIndex = value;
                ShowSelection();
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedIndexChanged;

        private void ApplyProperties()
        {
            myProperties.Appearance.ApplyTo(this);
            int count = myProperties.Items.Count;
            while (myButtons.Count > count)
            {
                RadioButton rb = myButtons[myButtons.Count - 1];
                myButtons.RemoveAt(myButtons.Count - 1);
                Controls.Remove(rb);
                rb.Dispose();
            }
            while (myButtons.Count < count)
            {
                RadioButton rb = new RadioButton();
                rb.AutoCheck = false;
                rb.BackColor = Color.Transparent;
                int index = myButtons.Count;
                rb.Click += delegate { if (!myProperties.ReadOnly) SelectedIndex = index; };
                myButtons.Add(rb);
                Controls.Add(rb);
            }
            for (int i = 0; i < count; i++)
            {
                myButtons[i].Text = myProperties.Items[i].Description;
                myButtons[i].Enabled = myProperties.Items[i].Enabled;
            }
            if (mySelectedIndex >= count) SelectedIndex = -1;
            ShowSelection();
            PerformLayout();
            Invalidate();
        }

        private void ShowSelection()
        {
            for (int i = 0; i < myButtons.Count; i++) myButtons[i].Checked = i == mySelectedIndex;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int count = myButtons.Count;
            if (count == 0) return;
            int columns = myProperties.Columns > 0 ? Math.Min(myProperties.Columns, count) : 1;
            int rows = (count + columns - 1) / columns;
            Rectangle r = ClientRectangle;
            r.Inflate(-2, -2);
            int w = Math.Max(1, r.Width / columns);
            int h = Math.Max(1, r.Height / rows);
            for (int i = 0; i < count; i++)
                myButtons[i].Bounds = new Rectangle(r.X + (i % columns) * w, r.Y + (i / columns) * h, w, h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (myProperties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>A picture box.</summary>
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit myProperties = new RepositoryItemPictureEdit();
        /// <summary>
        /// None of these settings is applied to the picture box, which shows its Image as a plain
        /// PictureBox does, without the context menu for loading and saving that DevExpress gives a
        /// PictureEdit.
        /// </summary>
        public RepositoryItemPictureEdit Properties { get { return myProperties; } }
    }

    /// <summary>A track bar whose range and ticks come from Properties.</summary>
    public class TrackBarControl : TrackBar
    {
        private readonly RepositoryItemTrackBar myProperties = new RepositoryItemTrackBar();

        public TrackBarControl()
        {
            myProperties.Changed += delegate { ApplyProperties(); };
        }

        public RepositoryItemTrackBar Properties { get { return myProperties; } }

        public event EventHandler EditValueChanged;

        private void ApplyProperties()
        {
            SetRange(myProperties.Minimum, Math.Max(myProperties.Minimum, myProperties.Maximum));
            TickStyle = myProperties.TickStyle;
            myProperties.Appearance.ApplyTo(this);
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    /// <summary>A captioned group box.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel; ContentImage is drawn in its middle.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private Image myContentImage;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Image ContentImage { get { return myContentImage; } set { myContentImage = value; Invalidate(); } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (myContentImage != null)
                e.Graphics.DrawImage(myContentImage, (ClientSize.Width - myContentImage.Width) / 2, (ClientSize.Height - myContentImage.Height) / 2, myContentImage.Width, myContentImage.Height);
        }
    }
}
