// Stand-in for ActiproSoftware.SyntaxEditor.SyntaxEditor: the text editor control of the main window
// (G-code / HPGL text). It shows its Document in one view, or in two or four views when split
// horizontally and/or vertically; the selected view is the one that last had the focus. It reports
// caret moves through SelectionChanged (line and column from 1), shows line numbers and the current
// line in the margin when asked, prints the text, and offers the code snippets of a folder at the caret.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>A position for display: line and character, both counted from 1.</summary>
    public struct DocumentPosition
    {
        private readonly int myLine;
        private readonly int myCharacter;

        public DocumentPosition(int line, int character)
        {
            myLine = line;
            myCharacter = character;
        }

        public int Line
        {
            get { return myLine; }
        }

        public int Character
        {
            get { return myCharacter; }
        }
    }

    public class SelectionEventArgs : EventArgs
    {
        private readonly DocumentPosition myPosition;
        private readonly int myColumn;

        internal SelectionEventArgs(DocumentPosition aPosition, int aColumn)
        {
            myPosition = aPosition;
            myColumn = aColumn;
        }

        /// <summary>Caret line and character, from 1.</summary>
        public DocumentPosition DisplayCaretDocumentPosition
        {
            get { return myPosition; }
        }

        /// <summary>Caret column on screen (tabs expanded), from 1.</summary>
        public int DisplayCaretCharacterColumn
        {
            get { return myColumn; }
        }
    }

    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    /// <summary>The caret of the selected view.</summary>
    public class Caret
    {
        private readonly SyntaxEditor myEditor;

        internal Caret(SyntaxEditor aEditor)
        {
            myEditor = aEditor;
        }

        public int Offset
        {
            get { return myEditor.SelectedView.CaretOffset; }
        }

        public DocumentPosition DisplayDocumentPosition
        {
            get
            {
                int line, character, column;
                myEditor.SelectedView.GetCaretDisplay(out line, out character, out column);
                return new DocumentPosition(line, character);
            }
        }
    }

    /// <summary>Printing of the editor's text: a title on each page, the lines, page numbers.</summary>
    public class PrintSettings
    {
        private readonly SyntaxEditor myEditor;
        private readonly PrintDocument myPrintDocument = new PrintDocument();
        private string myDocumentTitle = "";
        private int myNextLine;
        private int myPage;

        internal PrintSettings(SyntaxEditor aEditor)
        {
            myEditor = aEditor;
            myPrintDocument.BeginPrint += new PrintEventHandler(BeginPrint);
            myPrintDocument.PrintPage += new PrintPageEventHandler(PrintPage);
        }

        public string DocumentTitle
        {
            get { return myDocumentTitle; }
            set { myDocumentTitle = value ?? ""; }
        }

        public PrintDocument PrintDocument
        {
            get { return myPrintDocument; }
        }

        private void BeginPrint(object sender, PrintEventArgs e)
        {
            myNextLine = 0;
            myPage = 0;
            myPrintDocument.DocumentName = myDocumentTitle;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Document doc = myEditor.Document;
            Rectangle area = e.MarginBounds;
            myPage++;
            // Pages print as plain black text: a 9-point monospace font, a bold title and a
            // centred page number. The stub leaves out syntax colouring and the line number
            // margin, which the Actipro control can print.
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            using (Font header = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold))
            {
                float lineHeight = font.GetHeight(e.Graphics);
                float y = area.Top;
                e.Graphics.DrawString(myDocumentTitle, header, Brushes.Black, area.Left, y);
                y += header.GetHeight(e.Graphics) * 2;
                float bottom = area.Bottom - lineHeight * 2;
                StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
                format.Trimming = StringTrimming.None;
                while (myNextLine < doc.myLines.Count && y + lineHeight <= bottom)
                {
                    string text = doc.myLines[myNextLine].Text.Replace("\t", "        ");
                    e.Graphics.DrawString(text, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, lineHeight), format);
                    y += lineHeight;
                    myNextLine++;
                }
                e.Graphics.DrawString(myPage.ToString(), font, Brushes.Black, area.Left + area.Width / 2f, area.Bottom - lineHeight);
            }
            e.HasMorePages = myNextLine < doc.myLines.Count;
        }
    }

    /// <summary>The pop-ups of the editor: here the code snippets.</summary>
    public class IntelliPrompt
    {
        /// <summary>
        /// Only code snippets are offered here. The Actipro IntelliPrompt also has member list,
        /// quick info and parameter info pop-ups.
        /// </summary>
        private readonly IntelliPromptCodeSnippets myCodeSnippets;

        internal IntelliPrompt(SyntaxEditor aEditor)
        {
            myCodeSnippets = new IntelliPromptCodeSnippets(aEditor);
        }

        public IntelliPromptCodeSnippets CodeSnippets
        {
            get { return myCodeSnippets; }
        }
    }

    public class SyntaxEditor : Control
    {
        private Document myDocument;
        private readonly List<EditorView> myViews = new List<EditorView>();
        private EditorView mySelectedView;
        private Control myContent;
        private bool myHasHorizontalSplit;
        private bool myHasVerticalSplit;
        private bool myLineNumberMarginVisible;
        private bool myCurrentLineHighlightingVisible;
        private bool myDefaultContextMenuEnabled = true;
        private bool myUnicodeEnabled = true;
        private readonly Caret myCaret;
        private readonly PrintSettings myPrintSettings;
        private readonly IntelliPrompt myIntelliPrompt;
        private readonly Timer myTimer = new Timer();
        private ContextMenuStrip myDefaultMenu;
        private ContextMenuStrip myNoMenu;
        private int myLastStart = -1;
        private int myLastEnd = -1;
        private int myLastLineCount = -1;

        public event SelectionEventHandler SelectionChanged;

        public SyntaxEditor()
        {
            myCaret = new Caret(this);
            myPrintSettings = new PrintSettings(this);
            myIntelliPrompt = new IntelliPrompt(this);
            base.Font = new Font(FontFamily.GenericMonospace, 9.75f);
            Document = new Document();
            mySelectedView = AddView();
            BuildLayout();
            myTimer.Interval = 150;
            myTimer.Tick += new EventHandler(TimerTick);
        }

        #region properties

        public Document Document
        {
            get { return myDocument; }
            set
            {
                if (myDocument != null)
                {
                    myDocument.Changing -= new EventHandler(DocumentChanging);
                    myDocument.Changed -= new EventHandler<DocumentChangedEventArgs>(DocumentChanged);
                    myDocument.ReadOnlyChanged -= new EventHandler(DocumentReadOnlyChanged);
                    myDocument.LinesChanged -= new EventHandler(DocumentLinesChanged);
                }
                myDocument = value ?? new Document();
                myDocument.Changing += new EventHandler(DocumentChanging);
                myDocument.Changed += new EventHandler<DocumentChangedEventArgs>(DocumentChanged);
                myDocument.ReadOnlyChanged += new EventHandler(DocumentReadOnlyChanged);
                myDocument.LinesChanged += new EventHandler(DocumentLinesChanged);
                foreach (EditorView view in myViews)
                {
                    view.myTextBox.ReadOnly = myDocument.ReadOnly;
                    view.RefreshFromDocument(0, 0);
                }
                CheckSelection();
            }
        }

        /// <summary>The view that last had the focus.</summary>
        public EditorView SelectedView
        {
            get { return mySelectedView; }
        }

        public Caret Caret
        {
            get { return myCaret; }
        }

        public PrintSettings PrintSettings
        {
            get { return myPrintSettings; }
        }

        public IntelliPrompt IntelliPrompt
        {
            get { return myIntelliPrompt; }
        }

        /// <summary>Two views, one above the other.</summary>
        public bool HasHorizontalSplit
        {
            get { return myHasHorizontalSplit; }
            set
            {
                if (myHasHorizontalSplit == value)
                    return;
                myHasHorizontalSplit = value;
                BuildLayout();
            }
        }

        /// <summary>Two views side by side.</summary>
        public bool HasVerticalSplit
        {
            get { return myHasVerticalSplit; }
            set
            {
                if (myHasVerticalSplit == value)
                    return;
                myHasVerticalSplit = value;
                BuildLayout();
            }
        }

        public bool LineNumberMarginVisible
        {
            get { return myLineNumberMarginVisible; }
            set
            {
                myLineNumberMarginVisible = value;
                foreach (EditorView view in myViews)
                {
                    view.myMargin.UpdateWidth();
                    view.myMargin.Invalidate();
                }
            }
        }

        /// <summary>Marks the caret's line in the margin.</summary>
        public bool CurrentLineHighlightingVisible
        {
            get { return myCurrentLineHighlightingVisible; }
            set
            {
                myCurrentLineHighlightingVisible = value;
                foreach (EditorView view in myViews)
                    view.myMargin.Invalidate();
            }
        }

        /// <summary>Whether a right click offers undo, redo, cut, copy, paste, delete and select all.</summary>
        public bool DefaultContextMenuEnabled
        {
            get { return myDefaultContextMenuEnabled; }
            set
            {
                myDefaultContextMenuEnabled = value;
                foreach (EditorView view in myViews)
                    ApplyContextMenu(view);
            }
        }

        /// <summary>Kept for the designer; the text box takes any character.</summary>
        public bool UnicodeEnabled
        {
            get { return myUnicodeEnabled; }
            set { myUnicodeEnabled = value; }
        }

        /// <summary>The whole text; setting it replaces the document's text and starts the undo history afresh.</summary>
        public override string Text
        {
            get { return myDocument == null ? base.Text : myDocument.Text; }
            set
            {
                if (myDocument == null)
                    base.Text = value;
                else
                    myDocument.SetText(value ?? "");
            }
        }

        #endregion

        #region views

        private EditorView AddView()
        {
            EditorView view = new EditorView(this);
            view.Dock = DockStyle.Fill;
            view.myTextBox.ReadOnly = myDocument.ReadOnly;
            ApplyContextMenu(view);
            myViews.Add(view);
            view.RefreshFromDocument(0, 0);
            return view;
        }

        /// <summary>Lays out one, two or four views as the split flags ask.</summary>
        private void BuildLayout()
        {
            int wanted = (myHasHorizontalSplit ? 2 : 1) * (myHasVerticalSplit ? 2 : 1);
            SuspendLayout();
            foreach (EditorView view in myViews)
                if (view.Parent != null)
                    view.Parent.Controls.Remove(view);
            if (myContent != null && !(myContent is EditorView))
            {
                Controls.Remove(myContent);
                myContent.Dispose();
            }
            myContent = null;
            while (myViews.Count > wanted)
            {
                EditorView view = myViews[myViews.Count - 1];
                myViews.RemoveAt(myViews.Count - 1);
                if (view == mySelectedView)
                    mySelectedView = myViews[0];
                view.Dispose();
            }
            while (myViews.Count < wanted)
            {
                EditorView view = AddView();
                int start = mySelectedView.SelectionStartOffset;
                view.RefreshFromDocument(start, start);
            }
            if (wanted == 1)
                myContent = myViews[0];
            else if (myHasHorizontalSplit && !myHasVerticalSplit)
                myContent = Split(Orientation.Horizontal, myViews[0], myViews[1]);
            else if (!myHasHorizontalSplit)
                myContent = Split(Orientation.Vertical, myViews[0], myViews[1]);
            else
                myContent = Split(Orientation.Horizontal, Split(Orientation.Vertical, myViews[0], myViews[1]),
                    Split(Orientation.Vertical, myViews[2], myViews[3]));
            myContent.Dock = DockStyle.Fill;
            Controls.Add(myContent);
            ResumeLayout(true);
            HalveSplits(myContent);
        }

        private static SplitContainer Split(Orientation aOrientation, Control aFirst, Control aSecond)
        {
            SplitContainer split = new SplitContainer();
            split.Orientation = aOrientation;
            split.Dock = DockStyle.Fill;
            aFirst.Dock = DockStyle.Fill;
            aSecond.Dock = DockStyle.Fill;
            split.Panel1.Controls.Add(aFirst);
            split.Panel2.Controls.Add(aSecond);
            return split;
        }

        private static void HalveSplits(Control aControl)
        {
            SplitContainer split = aControl as SplitContainer;
            if (split == null)
                return;
            int length = split.Orientation == Orientation.Horizontal ? split.Height : split.Width;
            try
            {
                if (length > 2 * split.Panel1MinSize + split.SplitterWidth)
                    split.SplitterDistance = (length - split.SplitterWidth) / 2;
            }
            catch (ArgumentException)
            {
            }
            foreach (Control c in split.Panel1.Controls)
                HalveSplits(c);
            foreach (Control c in split.Panel2.Controls)
                HalveSplits(c);
        }

        private void ApplyContextMenu(EditorView aView)
        {
            if (myDefaultContextMenuEnabled)
            {
                if (myDefaultMenu == null)
                {
                    myDefaultMenu = new ContextMenuStrip();
                    myDefaultMenu.Items.Add("Undo", null, delegate { myDocument.UndoRedo.Undo(); });
                    myDefaultMenu.Items.Add("Redo", null, delegate { myDocument.UndoRedo.Redo(); });
                    myDefaultMenu.Items.Add(new ToolStripSeparator());
                    myDefaultMenu.Items.Add("Cut", null, delegate { mySelectedView.CutToClipboard(); });
                    myDefaultMenu.Items.Add("Copy", null, delegate { mySelectedView.CopyToClipboard(); });
                    myDefaultMenu.Items.Add("Paste", null, delegate { mySelectedView.PasteFromClipboard(); });
                    myDefaultMenu.Items.Add("Delete", null, delegate { mySelectedView.Delete(); });
                    myDefaultMenu.Items.Add(new ToolStripSeparator());
                    myDefaultMenu.Items.Add("Select All", null, delegate { mySelectedView.SetSelection(0, myDocument.Text.Length); });
                }
                aView.myTextBox.ContextMenuStrip = myDefaultMenu;
            }
            else
            {
                if (myNoMenu == null)
                {
                    // an empty menu that never opens keeps the text box's own menu away
                    myNoMenu = new ContextMenuStrip();
                    myNoMenu.Opening += delegate(object sender, CancelEventArgs e) { e.Cancel = true; };
                }
                aView.myTextBox.ContextMenuStrip = myNoMenu;
            }
        }

        internal void OnViewEntered(EditorView aView)
        {
            if (mySelectedView == aView)
                return;
            mySelectedView = aView;
            CheckSelection();
        }

        #endregion

        #region document events

        private void DocumentChanging(object sender, EventArgs e)
        {
            foreach (EditorView view in myViews)
                view.SaveSelection();
        }

        private void DocumentChanged(object sender, DocumentChangedEventArgs e)
        {
            foreach (EditorView view in myViews)
                view.OnDocumentChanged(e);
            if (e.Caret >= 0 && e.Source == null)
                mySelectedView.SetSelection(e.Caret, e.Caret);
            CheckSelection();
        }

        private void DocumentReadOnlyChanged(object sender, EventArgs e)
        {
            foreach (EditorView view in myViews)
                view.myTextBox.ReadOnly = myDocument.ReadOnly;
        }

        private void DocumentLinesChanged(object sender, EventArgs e)
        {
            foreach (EditorView view in myViews)
                view.myMargin.Invalidate();
        }

        #endregion

        /// <summary>Raises SelectionChanged when the selected view's selection or the line count moved since the last look.</summary>
        internal void CheckSelection()
        {
            if (mySelectedView == null || myDocument == null)
                return;
            int start = mySelectedView.SelectionStartOffset;
            int end = mySelectedView.SelectionEndOffset;
            int lines = myDocument.myLines.Count;
            if (start == myLastStart && end == myLastEnd && lines == myLastLineCount)
                return;
            myLastStart = start;
            myLastEnd = end;
            myLastLineCount = lines;
            foreach (EditorView view in myViews)
                view.myMargin.Invalidate();
            if (SelectionChanged != null)
            {
                int line, character, column;
                mySelectedView.GetCaretDisplay(out line, out character, out column);
                SelectionChanged(this, new SelectionEventArgs(new DocumentPosition(line, character), column));
            }
        }

        private void TimerTick(object sender, EventArgs e)
        {
            CheckSelection();
            foreach (EditorView view in myViews)
            {
                int first = view.FirstVisibleLine;
                if (first != view.myLastFirstLine)
                {
                    view.myLastFirstLine = first;
                    view.myMargin.Invalidate();
                }
            }
        }

        /// <summary>Prints the text, after the print dialog when asked.</summary>
        public void Print(bool showDialog)
        {
            if (showDialog)
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = myPrintSettings.PrintDocument;
                    dialog.UseEXDialog = true;
                    if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                        return;
                }
            }
            myPrintSettings.PrintDocument.Print();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            mySelectedView.myTextBox.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (EditorView view in myViews)
            {
                view.myMargin.UpdateWidth();
                view.myMargin.Invalidate();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            myTimer.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            myTimer.Stop();
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                myTimer.Dispose();
                myPrintSettings.PrintDocument.Dispose();
                if (myDefaultMenu != null)
                    myDefaultMenu.Dispose();
                if (myNoMenu != null)
                    myNoMenu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
