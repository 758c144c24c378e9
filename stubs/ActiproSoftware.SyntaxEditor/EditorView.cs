// Stand-in for ActiproSoftware.SyntaxEditor.EditorView and Selection: one view of the editor (there are
// more when the editor is split), a WinForms text box with a margin for line numbers, the current line
// and line marks. The view keeps its text box equal to the document: what the user types is taken
// into the document as an edit (with undo), and document changes are shown in every view. Offsets are
// document offsets (one character per line end), mapped to the text box by line and column.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>The selection of a view.</summary>
    public class Selection
    {
        private readonly EditorView myView;

        internal Selection(EditorView aView)
        {
            myView = aView;
        }

        internal int StartOffset
        {
            get { return myView.SelectionStartOffset; }
        }

        /// <summary>Offset after the last selected character (the caret when nothing is selected).</summary>
        public int EndOffset
        {
            get { return myView.SelectionEndOffset; }
        }

        /// <summary>Selects from the caret to the end of the caret's line.</summary>
        public void SelectToLineEnd()
        {
            Document doc = myView.Document;
            int caret = myView.CaretOffset;
            DocumentLine line = doc.myLines[doc.LineIndexOf(caret)];
            myView.SetSelection(caret, line.myStart + line.myLength);
        }
    }

    [ToolboxItem(false)]
    public class EditorView : Control
    {
        private readonly SyntaxEditor myEditor;
        internal readonly ViewTextBox myTextBox;
        internal readonly LineMargin myMargin;
        private readonly Selection mySelection;
        internal bool mySuppress;
        private int mySavedStart;
        private int mySavedEnd;
        internal int myLastFirstLine = -1;

        internal EditorView(SyntaxEditor aEditor)
        {
            myEditor = aEditor;
            mySelection = new Selection(this);
            myTextBox = new ViewTextBox(this);
            myTextBox.Multiline = true;
            myTextBox.WordWrap = false;
            myTextBox.ScrollBars = ScrollBars.Both;
            myTextBox.AcceptsTab = true;
            myTextBox.AcceptsReturn = true;
            myTextBox.HideSelection = false;
            myTextBox.MaxLength = int.MaxValue;
            myTextBox.BorderStyle = BorderStyle.None;
            myTextBox.BackColor = SystemColors.Window;
            myTextBox.Dock = DockStyle.Fill;
            myMargin = new LineMargin(this);
            myMargin.Dock = DockStyle.Left;
            Controls.Add(myTextBox);
            Controls.Add(myMargin);
        }

        internal SyntaxEditor Editor
        {
            get { return myEditor; }
        }

        internal Document Document
        {
            get { return myEditor.Document; }
        }

        public Selection Selection
        {
            get { return mySelection; }
        }

        #region offsets

        internal int ToTextBoxIndex(int aOffset)
        {
            Document doc = Document;
            aOffset = Math.Max(0, Math.Min(aOffset, doc.myText.Length));
            int line = doc.LineIndexOf(aOffset);
            int first = myTextBox.GetFirstCharIndexFromLine(line);
            if (first < 0)
                return myTextBox.TextLength;
            return Math.Min(first + aOffset - doc.myLines[line].myStart, myTextBox.TextLength);
        }

        /// <summary>
        /// Line of the text box that holds the index. Found from the lines' first indexes (the text
        /// box has the document's lines), since GetLineFromCharIndex counts from 1 under Mono.
        /// </summary>
        internal int LineOfIndex(int aIndex)
        {
            int lo = 0;
            int hi = Document.myLines.Count - 1;
            while (lo < hi)
            {
                int mid = (lo + hi + 1) / 2;
                int first = myTextBox.GetFirstCharIndexFromLine(mid);
                if (first >= 0 && first <= aIndex)
                    lo = mid;
                else
                    hi = mid - 1;
            }
            return lo;
        }

        internal int ToDocumentOffset(int aIndex)
        {
            Document doc = Document;
            int line = LineOfIndex(aIndex);
            int first = myTextBox.GetFirstCharIndexFromLine(line);
            if (first < 0)
                return doc.myText.Length;
            DocumentLine l = doc.myLines[line];
            return l.myStart + Math.Max(0, Math.Min(aIndex - first, l.myLength));
        }

        internal int SelectionStartOffset
        {
            get { return ToDocumentOffset(myTextBox.SelectionStart); }
        }

        internal int SelectionEndOffset
        {
            get { return ToDocumentOffset(myTextBox.SelectionStart + myTextBox.SelectionLength); }
        }

        internal int CaretOffset
        {
            get { return SelectionEndOffset; }
        }

        /// <summary>Selects between two document offsets (caret at aEnd) and scrolls it into view.</summary>
        internal void SetSelection(int aStart, int aEnd)
        {
            int s = ToTextBoxIndex(Math.Min(aStart, aEnd));
            int e = ToTextBoxIndex(Math.Max(aStart, aEnd));
            myTextBox.Select(e, 0);
            myTextBox.ScrollToCaret();
            myTextBox.Select(s, e - s);
            myMargin.Invalidate();
            myEditor.CheckSelection();
        }

        #endregion

        #region keeping the text box equal to the document

        /// <summary>Puts the document's text into the text box, keeping the selection where it can.</summary>
        internal void RefreshFromDocument(int aStart, int aEnd)
        {
            mySuppress = true;
            try
            {
                myTextBox.Text = Document.myText.Replace("\n", "\r\n");
            }
            finally
            {
                mySuppress = false;
            }
            int s = ToTextBoxIndex(aStart);
            int e = ToTextBoxIndex(aEnd);
            myTextBox.Select(s, Math.Max(0, e - s));
            myTextBox.ScrollToCaret();
            myLastFirstLine = -1;
            myMargin.UpdateWidth();
            myMargin.Invalidate();
        }

        /// <summary>Before a document change: where the selection is.</summary>
        internal void SaveSelection()
        {
            mySavedStart = SelectionStartOffset;
            mySavedEnd = SelectionEndOffset;
        }

        internal void OnDocumentChanged(DocumentChangedEventArgs e)
        {
            if (e.Source == this)
            {
                myMargin.UpdateWidth();
                myMargin.Invalidate();
                return;
            }
            int start = Shift(mySavedStart, e);
            int end = Shift(mySavedEnd, e);
            RefreshFromDocument(start, end);
        }

        private static int Shift(int aOffset, DocumentChangedEventArgs e)
        {
            if (aOffset >= e.Offset + e.RemovedLength)
                return aOffset + e.InsertedLength - e.RemovedLength;
            if (aOffset > e.Offset)
                return e.Offset;
            return aOffset;
        }

        /// <summary>The user changed the text box: take the difference into the document.</summary>
        internal void OnTextBoxChanged()
        {
            if (mySuppress)
                return;
            Document doc = Document;
            string now = Document.Normalize(myTextBox.Text);
            string old = doc.myText;
            if (doc.ReadOnly)
            {
                if (now != old)
                    RefreshFromDocument(SelectionStartOffset, SelectionEndOffset);
                return;
            }
            int max = Math.Min(now.Length, old.Length);
            int prefix = 0;
            while (prefix < max && now[prefix] == old[prefix])
                prefix++;
            int suffix = 0;
            while (suffix < max - prefix && now[now.Length - 1 - suffix] == old[old.Length - 1 - suffix])
                suffix++;
            int removed = old.Length - prefix - suffix;
            string inserted = now.Substring(prefix, now.Length - prefix - suffix);
            if (removed == 0 && inserted.Length == 0)
                return;
            doc.Replace(prefix, removed, inserted, this, true, -1);
        }

        #endregion

        #region editing commands

        /// <summary>Moves the caret to the start of the 0-based line and scrolls there.</summary>
        public void GoToLine(int line)
        {
            Document doc = Document;
            line = Math.Max(0, Math.Min(line, doc.myLines.Count - 1));
            int offset = doc.myLines[line].myStart;
            SetSelection(offset, offset);
        }

        /// <summary>Deletes the selection, or the character after the caret.</summary>
        public void Delete()
        {
            Document doc = Document;
            if (doc.ReadOnly)
                return;
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            if (end == start)
            {
                if (start >= doc.myText.Length)
                    return;
                end = start + 1;
            }
            doc.UndoRedo.myBarrier = true;
            doc.Replace(start, end - start, "", null, true, start);
        }

        /// <summary>Replaces the selection by the text on the clipboard.</summary>
        public void PasteFromClipboard()
        {
            Document doc = Document;
            if (doc.ReadOnly || !Clipboard.ContainsText())
                return;
            string text = Document.Normalize(Clipboard.GetText());
            if (text.Length == 0)
                return;
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            doc.UndoRedo.myBarrier = true;
            doc.Replace(start, end - start, text, null, true, start + text.Length);
            doc.UndoRedo.myBarrier = true;
        }

        /// <summary>Puts the selected text on the clipboard.</summary>
        public void CopyToClipboard()
        {
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            if (end > start)
                Clipboard.SetText(Document.myText.Substring(start, end - start).Replace("\n", Environment.NewLine));
        }

        /// <summary>Puts the selected text on the clipboard and deletes it.</summary>
        public void CutToClipboard()
        {
            Document doc = Document;
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            if (doc.ReadOnly || end <= start)
                return;
            CopyToClipboard();
            doc.UndoRedo.myBarrier = true;
            doc.Replace(start, end - start, "", null, true, start);
        }

        #endregion

        #region find and replace

        private static Regex BuildRegex(FindReplaceOptions aOptions, bool aBackwards)
        {
            string pattern = aOptions.SearchType == FindReplaceSearchType.RegularExpression ? aOptions.FindText : Regex.Escape(aOptions.FindText);
            if (aOptions.MatchWholeWord)
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            RegexOptions options = RegexOptions.Multiline | RegexOptions.CultureInvariant;
            if (!aOptions.MatchCase)
                options |= RegexOptions.IgnoreCase;
            if (aBackwards)
                options |= RegexOptions.RightToLeft;
            return new Regex(pattern, options);
        }

        private static string Replacement(FindReplaceOptions aOptions, Match aMatch)
        {
            string replace = Document.Normalize(aOptions.ReplaceText);
            return aOptions.SearchType == FindReplaceSearchType.RegularExpression ? aMatch.Result(replace) : replace;
        }

        /// <summary>Selects the next match after the selection (before it when searching up), wrapping round; false when there is none.</summary>
        public bool FindNext(FindReplaceOptions options)
        {
            if (options == null || string.IsNullOrEmpty(options.FindText))
                return false;
            string text = Document.myText;
            Regex regex = BuildRegex(options, options.SearchUp);
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            Match m;
            if (options.SearchUp)
            {
                m = regex.Match(text, 0, start);
                while (m.Success && m.Length == 0)
                    m = m.NextMatch();
                if (!m.Success)
                    m = regex.Match(text);
            }
            else
            {
                m = regex.Match(text, end);
                while (m.Success && m.Length == 0)
                    m = m.NextMatch();
                if (!m.Success)
                    m = regex.Match(text);
            }
            while (m.Success && m.Length == 0)
                m = m.NextMatch();
            if (!m.Success)
                return false;
            SetSelection(m.Index, m.Index + m.Length);
            return true;
        }

        /// <summary>Replaces the selection when it is a match, then finds the next match.</summary>
        public bool ReplaceNext(FindReplaceOptions options)
        {
            if (options == null || string.IsNullOrEmpty(options.FindText) || Document.ReadOnly)
                return false;
            Document doc = Document;
            int start = SelectionStartOffset;
            int end = SelectionEndOffset;
            if (end > start)
            {
                Match m = BuildRegex(options, false).Match(doc.myText, start, end - start);
                if (m.Success && m.Index == start && m.Length == end - start)
                {
                    string replacement = Replacement(options, m);
                    doc.UndoRedo.myBarrier = true;
                    doc.Replace(start, end - start, replacement, null, true, start + replacement.Length);
                    doc.UndoRedo.myBarrier = true;
                    if (options.SearchUp)
                        SetSelection(start, start);
                }
            }
            return FindNext(options);
        }

        /// <summary>Replaces every match in one edit (one undo step); returns how many.</summary>
        public int ReplaceAll(FindReplaceOptions options)
        {
            if (options == null || string.IsNullOrEmpty(options.FindText) || Document.ReadOnly)
                return 0;
            Document doc = Document;
            string text = doc.myText;
            Regex regex = BuildRegex(options, false);
            int count = 0;
            int first = -1;
            int last = -1;
            string replaced = regex.Replace(text, delegate(Match m)
            {
                if (m.Length == 0)
                    return m.Value;
                count++;
                if (first < 0)
                    first = m.Index;
                last = m.Index + m.Length;
                return Replacement(options, m);
            });
            if (count == 0)
                return 0;
            // the changed span: from the first match to the end of the last, in the new text
            int tail = text.Length - last;
            string middle = replaced.Substring(first, replaced.Length - tail - first);
            doc.UndoRedo.myBarrier = true;
            doc.Replace(first, last - first, middle, null, true, first + middle.Length);
            doc.UndoRedo.myBarrier = true;
            return count;
        }

        #endregion

        /// <summary>Shown line and column of the caret, both from 1; the column counts tabs to the next multiple of 8.</summary>
        internal void GetCaretDisplay(out int aLine, out int aCharacter, out int aColumn)
        {
            Document doc = Document;
            int caret = CaretOffset;
            int line = doc.LineIndexOf(caret);
            int start = doc.myLines[line].myStart;
            aLine = line + 1;
            aCharacter = caret - start + 1;
            int column = 0;
            for (int i = start; i < caret; i++)
                column = doc.myText[i] == '\t' ? (column / 8 + 1) * 8 : column + 1;
            aColumn = column + 1;
        }

        /// <summary>First line shown in the text box.</summary>
        internal int FirstVisibleLine
        {
            get
            {
                if (!myTextBox.IsHandleCreated)
                    return 0;
                return LineOfIndex(myTextBox.GetCharIndexFromPosition(new Point(1, 1)));
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            myTextBox.Focus();
        }
    }

    /// <summary>The text box of a view: passes the user's edits, undo/redo and paste to the document.</summary>
    [ToolboxItem(false)]
    internal sealed class ViewTextBox : TextBox
    {
        private const int WM_PASTE = 0x0302;
        private const int WM_UNDO = 0x0304;
        private const int EM_UNDO = 0x00C7;

        private readonly EditorView myView;

        public ViewTextBox(EditorView aView)
        {
            myView = aView;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            myView.OnTextBoxChanged();
        }

        /// <summary>
        /// Mono sets a multiline text box back to the height it had when Multiline was switched on
        /// (one line) when its handle is made; the view lays it out again to fill it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            myView.PerformLayout();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                myView.PasteFromClipboard();
                return;
            }
            if (m.Msg == WM_UNDO || m.Msg == EM_UNDO)
            {
                myView.Document.UndoRedo.Undo();
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Undo, redo and paste that reach the text box (no menu shortcut of the form took them) go
        /// to the document instead of the text box's own undo and paste.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            Keys key = e.KeyData;
            if (key == (Keys.Control | Keys.Z) || key == (Keys.Control | Keys.Y) || key == (Keys.Control | Keys.Shift | Keys.Z)
                || key == (Keys.Control | Keys.V) || key == (Keys.Shift | Keys.Insert))
            {
                if (key == (Keys.Control | Keys.Z))
                    myView.Document.UndoRedo.Undo();
                else if (key == (Keys.Control | Keys.V) || key == (Keys.Shift | Keys.Insert))
                    myView.PasteFromClipboard();
                else
                    myView.Document.UndoRedo.Redo();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Enter:
                    myView.Document.UndoRedo.myBarrier = true;
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            myView.Editor.CheckSelection();
            myView.myMargin.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            myView.Document.UndoRedo.myBarrier = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            myView.Editor.CheckSelection();
            myView.myMargin.Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            myView.Editor.OnViewEntered(myView);
        }
    }

    /// <summary>The margin left of a view's text: line numbers (when switched on), the current line, line back colours and modification marks.</summary>
    [ToolboxItem(false)]
    internal sealed class LineMargin : Control
    {
        private const int IndicatorWidth = 6;
        private readonly EditorView myView;

        public LineMargin(EditorView aView)
        {
            myView = aView;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Width = IndicatorWidth;
        }

        private int NumbersWidth
        {
            get
            {
                if (!myView.Editor.LineNumberMarginVisible)
                    return 0;
                int digits = Math.Max(2, myView.Document.myLines.Count.ToString().Length);
                return TextRenderer.MeasureText(new string('9', digits), myView.myTextBox.Font).Width + 6;
            }
        }

        internal void UpdateWidth()
        {
            int width = NumbersWidth + IndicatorWidth;
            if (Width != width)
                Width = width;
        }

        /// <summary>Top of a line in margin coordinates, or int.MinValue when the text box cannot tell.</summary>
        private int LineTop(int aLine)
        {
            TextBox tb = myView.myTextBox;
            int index = tb.GetFirstCharIndexFromLine(aLine);
            if (index < 0 || index >= tb.TextLength)
                return int.MinValue;
            return tb.GetPositionFromCharIndex(index).Y + tb.Top - Top;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Control, ClientRectangle);
            TextBox tb = myView.myTextBox;
            if (!tb.IsHandleCreated)
                return;
            Document doc = myView.Document;
            SyntaxEditor editor = myView.Editor;
            Font font = tb.Font;
            int lineHeight = font.Height;
            int numbers = Width - IndicatorWidth;
            int caretLine = doc.LineIndexOf(myView.CaretOffset);
            int first = myView.FirstVisibleLine;
            int firstTop = LineTop(first);
            if (firstTop == int.MinValue)
                firstTop = 0;
            int secondTop = first + 1 < doc.myLines.Count ? LineTop(first + 1) : int.MinValue;
            if (secondTop != int.MinValue && secondTop > firstTop)
                lineHeight = secondTop - firstTop;
            for (int i = first; i < doc.myLines.Count; i++)
            {
                int top = firstTop + (i - first) * lineHeight;
                if (top > Height)
                    break;
                DocumentLine line = doc.myLines[i];
                Rectangle row = new Rectangle(0, top, Width, lineHeight);
                if (!line.BackColor.IsEmpty)
                    using (SolidBrush b = new SolidBrush(line.BackColor))
                        g.FillRectangle(b, row);
                else if (i == caretLine && editor.CurrentLineHighlightingVisible)
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(255, 250, 205)))
                        g.FillRectangle(b, row);
                if (numbers > 0)
                    TextRenderer.DrawText(g, (i + 1).ToString(), font, new Rectangle(0, top, numbers - 2, lineHeight),
                        i == caretLine && editor.CurrentLineHighlightingVisible ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.Right | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine);
                if (line.myMark != LineMark.None)
                    g.FillRectangle(line.myMark == LineMark.Modified ? Brushes.Gold : Brushes.LimeGreen, Width - 4, top, 3, lineHeight);
            }
            g.DrawLine(SystemPens.ControlDark, Width - 1, 0, Width - 1, Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // a click on the margin selects that line
            TextBox tb = myView.myTextBox;
            int index = tb.GetCharIndexFromPosition(new Point(1, e.Y + Top - tb.Top));
            int line = myView.LineOfIndex(index);
            Document doc = myView.Document;
            if (line < 0 || line >= doc.myLines.Count)
                return;
            DocumentLine l = doc.myLines[line];
            int end = line + 1 < doc.myLines.Count ? doc.myLines[line + 1].myStart : l.myStart + l.myLength;
            myView.SetSelection(l.myStart, end);
            tb.Focus();
        }
    }
}
