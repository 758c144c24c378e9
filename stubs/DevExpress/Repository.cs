// Stand-in for DevExpress.XtraEditors.Repository (the editors' Properties objects and the in-cell
// editors of a tree list) and DevExpress.XtraEditors.Controls (editor buttons, radio items),
// built on plain Windows Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button at the right of an editor.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Combo) { }
        public EditorButton(ButtonPredefines aKind) { Kind = aKind; }
        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>The buttons of an editor.</summary>
    public class EditorButtonCollection : CollectionBase
    {
        public void AddRange(EditorButton[] aButtons)
        {
            foreach (EditorButton b in aButtons) List.Add(b);
        }
    }

    /// <summary>One choice of a radio group: its value and the text shown.</summary>
    public class RadioGroupItem
    {
        private bool myEnabled = true;
        internal event EventHandler Changed;

        public RadioGroupItem(object aValue, string aDescription)
        {
            Value = aValue;
            Description = aDescription;
        }

        public object Value { get; set; }
        public string Description { get; set; }

        public bool Enabled
        {
            get { return myEnabled; }
            set
            {
                myEnabled = value;
                if (Changed != null) Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The choices of a radio group.</summary>
    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler Changed;

        public RadioGroupItem this[int aIndex] { get { return (RadioGroupItem)List[aIndex]; } }

        public void AddRange(RadioGroupItem[] aItems)
        {
            foreach (RadioGroupItem item in aItems)
            {
                item.Changed += ItemChanged;
                List.Add(item);
            }
            ItemChanged(this, EventArgs.Empty);
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>The entries of a combo box editor.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        public void AddRange(object[] aItems)
        {
            foreach (object o in aItems) List.Add(o);
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>What an editor lets be typed: Numeric masks take numbers only, RegEx masks text that
    /// matches EditMask; other kinds take any text.</summary>
    public class MaskProperties
    {
        private MaskType myMaskType = MaskType.None;
        private string myEditMask = "";
        internal event EventHandler Changed;

        public MaskType MaskType { get { return myMaskType; } set { myMaskType = value; OnChanged(); } }
        public string EditMask { get { return myEditMask; } set { myEditMask = value ?? ""; OnChanged(); } }
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>Decimal places of a numeric mask such as "n2", "f3" or "d" (0); -1 if the mask names none.</summary>
        internal int DecimalPlaces
        {
            get
            {
                if (myMaskType != MaskType.Numeric) return -1;
                Match m = Regex.Match(myEditMask, @"^[nNfFcCpP](\d+)$");
                if (m.Success) return int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
                if (Regex.IsMatch(myEditMask, @"^[dD]\d*$")) return 0;
                if (Regex.IsMatch(myEditMask, @"^[nNfF]$")) return 2;
                return -1;
            }
        }

        /// <summary>True when the text the editor would hold after a key stroke can still become a fitting
        /// text: for a numeric mask a sign, digits and at most the mask's decimal places.</summary>
        internal bool Accepts(string aNewText)
        {
            if (myMaskType != MaskType.Numeric || aNewText.Length == 0) return true;
            int places = DecimalPlaces;
            string sep = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            string frac = places == 0 ? "" : "(" + sep + @"\d" + (places > 0 ? "{0," + places + "}" : "*") + ")?";
            return Regex.IsMatch(aNewText, @"^[-+]?\d*" + frac + "$");
        }

        /// <summary>True when a finished text fits the mask: a RegEx mask must match it whole.</summary>
        internal bool Fits(string aText)
        {
            if ((myMaskType == MaskType.RegEx || myMaskType == MaskType.Regular) && myEditMask.Length > 0)
            {
                if (aText.Length == 0 && IgnoreMaskBlank) return true;
                try { return Regex.IsMatch(aText, "^(?:" + myEditMask + ")$"); }
                catch (ArgumentException) { return true; }
            }
            return Accepts(aText);
        }

        /// <summary>Key filter for a text box that carries this mask: refuses a key whose result would not fit.</summary>
        internal void FilterKey(TextBoxBase aBox, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) return;
            string text = aBox.Text;
            int start = Math.Min(aBox.SelectionStart, text.Length);
            int length = Math.Min(aBox.SelectionLength, text.Length - start);
            string next = text.Substring(0, start) + e.KeyChar + text.Substring(start + length);
            if (!Accepts(next))
            {
                e.Handled = true;
                if (BeepOnError) System.Media.SystemSounds.Beep.Play();
            }
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor (its Properties), also used alone as the editor of a tree list column.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject myAppearance = new AppearanceObject();
        private bool myReadOnly;
        private BorderStyles myBorderStyle = BorderStyles.Default;
        /// <summary>Raised when a setting changes that the editor shows.</summary>
        internal event EventHandler Changed;

        public RepositoryItem()
        {
            myAppearance.Changed += delegate { OnChanged(); };
        }

        public string Name { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get { return myAppearance; } }
        public bool ReadOnly { get { return myReadOnly; } set { myReadOnly = value; OnChanged(); } }
        public BorderStyles BorderStyle { get { return myBorderStyle; } set { myBorderStyle = value; OnChanged(); } }

        /// <summary>Raised by a tree list when the in-cell editor of this item loses the focus.</summary>
        public event EventHandler Leave;

        internal void RaiseLeave(object aSender, EventArgs e)
        {
            if (Leave != null) Leave(aSender, e);
        }

        // Each change is shown at once, so initialisation needs no deferring.
        public void BeginInit() { }

        public void EndInit() { OnChanged(); }

        protected void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings of a text editor: its mask, edit format and the prompt of an empty editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties myMask = new MaskProperties();
        private readonly FormatInfo myEditFormat = new FormatInfo();

        public RepositoryItemTextEdit()
        {
            myMask.Changed += delegate { OnChanged(); };
        }

        public MaskProperties Mask { get { return myMask; } }
        public FormatInfo EditFormat { get { return myEditFormat; } }
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly EditorButtonCollection myButtons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return myButtons; } }
        public TextEditStyles TextEditStyle { get; set; }
    }

    /// <summary>Settings of a combo box editor: the entries to choose from.</summary>
    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private readonly ComboBoxItemCollection myItems = new ComboBoxItemCollection();
        public ComboBoxItemCollection Items { get { return myItems; } }
    }

    /// <summary>Settings of a spin editor.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }

    /// <summary>Settings of a colour editor.</summary>
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }

    /// <summary>Settings of a multi-line text editor.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    /// <summary>Settings of a check box editor: its caption.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string myCaption = "";
        public string Caption { get { return myCaption; } set { myCaption = value ?? ""; OnChanged(); } }
    }

    /// <summary>Settings of a radio group: its choices and how many columns they are laid out in.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly RadioGroupItemCollection myItems = new RadioGroupItemCollection();
        private int myColumns;

        public RepositoryItemRadioGroup()
        {
            myItems.Changed += delegate { OnChanged(); };
        }

        public RadioGroupItemCollection Items { get { return myItems; } }
        /// <summary>Columns of the layout; 0 puts every item on a line of its own.</summary>
        public int Columns { get { return myColumns; } set { myColumns = value; OnChanged(); } }
    }

    /// <summary>Settings of a picture editor.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem { }

    /// <summary>Settings of a track bar: its range and ticks.</summary>
    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int myMinimum;
        private int myMaximum = 10;
        private TickStyle myTickStyle = TickStyle.BottomRight;

        public int Minimum { get { return myMinimum; } set { myMinimum = value; OnChanged(); } }
        public int Maximum { get { return myMaximum; } set { myMaximum = value; OnChanged(); } }
        public TickStyle TickStyle { get { return myTickStyle; } set { myTickStyle = value; OnChanged(); } }
    }

    /// <summary>The editors a tree list holds for its columns.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public void AddRange(RepositoryItem[] aItems)
        {
            foreach (RepositoryItem item in aItems) List.Add(item);
        }
    }
}
