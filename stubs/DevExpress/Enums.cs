// Stand-in for the DevExpress editor enumerations (mask kinds, editor button kinds, border styles,
// text edit styles, format types, unbound column types) that the designers set.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>How an editor's EditMask is read.</summary>
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>Completion while typing into a masked editor.</summary>
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The picture of an editor button.</summary>
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown, Search, Clear }

    /// <summary>The border drawn round an editor or panel.</summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>Whether the text part of a drop-down editor can be typed into.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.Utils
{
    /// <summary>How a value is formatted for display or editing.</summary>
    public enum FormatType { None, Numeric, DateTime, Custom }
}

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>Value type of a tree list column that is not bound to a data source.</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
