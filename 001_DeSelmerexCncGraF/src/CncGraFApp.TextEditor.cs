/*
 * Runs the text-editor side of the main form. It loads syntax-highlighting definitions and saves
 * the program text, then reloads it into the CNC document while carrying a pause marker across the
 * reload. It switches the form between graphics mode and text-editing mode as focus moves, and
 * mirrors the caret line between the text and the graphic view. It also logs and prompts: each
 * ShowOK, ShowYesNo and ShowYesNoCancel variant resolves a resource string, may fill placeholders,
 * and writes the outcome to the message box. Dialogs and appends run through Invoke, so callers on
 * worker threads block until the UI thread has finished.
 */
using System;                           //String
using System.Windows.Forms;             //Form
using DevExpress.XtraEditors.Controls;  //DropDownRows
using De.Selmerex.Editor;                //CncEditor
using De.Selmerex.CncGraF.SMC4D;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace De.Selmerex.CncGraF {
  public partial class CncGraFApp : System.Windows.Forms.Form, I_Runtime {

    /// <summary>
    /// Din66025 and Hpgl load an XML definition named after the enum value from the startup folder,
    /// e.g. Language.Hpgl reads "&lt;startup&gt;\editor\languages\Hpgl.xml". Any other value clears
    /// the language. The three menu checks are kept mutually exclusive. If loading fails, the catch
    /// resets the language and checks None, so the menu still matches what the editor actually
    /// shows.
    /// </summary>
    public void LoadSyntaxEditorXmlLanguageDefinition(Language aLanguage) {
      try {
        switch (aLanguage) {
          case Language.Din66025:
            // The file name comes from the enum's ToString, so renaming an enum member also
            // renames the file it looks for.
            syntaxEditor.Document.LoadLanguageFromXml(Application.StartupPath + @"\editor\languages\" + aLanguage.ToString() + @".xml", 0);
            syntaxDin66025ToolStripMenuItem.Checked = true;
            syntaxHpglToolStripMenuItem.Checked = false;
            syntaxNoneToolStripMenuItem.Checked = false;
            break;
          case Language.Hpgl:
            syntaxEditor.Document.LoadLanguageFromXml(Application.StartupPath + @"\editor\languages\" + aLanguage.ToString() + @".xml", 0);
            syntaxDin66025ToolStripMenuItem.Checked = false;
            syntaxHpglToolStripMenuItem.Checked = true;
            syntaxNoneToolStripMenuItem.Checked = false;
            break;
          default:
            syntaxEditor.Document.ResetLanguage();
            syntaxDin66025ToolStripMenuItem.Checked = false;
            syntaxHpglToolStripMenuItem.Checked = false;
            syntaxNoneToolStripMenuItem.Checked = true;
            break;
        }

        // Runs only after a successful switch and leaves the editor read-only with the main menu
        // enabled until the editor regains focus.
        InitTextEditor(false);

      } catch (Exception ex) {
        MessageBox.Show(this, ex.Message, "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        syntaxEditor.Document.ResetLanguage();
        syntaxDin66025ToolStripMenuItem.Checked = false;
        syntaxHpglToolStripMenuItem.Checked = false;
        syntaxNoneToolStripMenuItem.Checked = true;
      }
    }

    /// <summary>
    /// Does nothing while the editor is read-only, i.e. outside edit mode. A document without a
    /// path falls through to SaveTextAs.
    /// </summary>
    private void saveTextToolStripMenuItem_Click(object sender, EventArgs e) {
      if (!syntaxEditor.Document.ReadOnly) {
        if (myDocument.FullPath.Length > 0) {
          try {
            // Written with bare newline terminators, while SaveTextAs writes carriage return plus
            // newline.
            syntaxEditor.Document.SaveFile(myDocument.FullPath, ActiproSoftware.SyntaxEditor.LineTerminator.Newline);
            //Save Pauselines
            int myPause = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().IsPause();

            // The pause index is read before the reload because the reload rebuilds the polygon
            // list. A value of -1 means no pause was set.
            myDocument.Reload(false);

            //Restore Pauselines
            if (myPause != -1) {
              // The pause is only re-applied and the view redrawn when a pause existed before the
              // reload.
              myDocument.CncEditor.Edit.Radius.GetMillPolygonList().SetPause(myPause);
              myDocument.CncEditor.View.Redraw();
            }
 
          } catch (Exception ex) {
            MessageBox.Show(this, ex.Message, "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
          }
        } else SaveTextAs();
      }
    }

    /// <summary>
    /// Ignored while read-only. Errors from the dialog, the write or the reload are shown as a stop
    /// message instead of propagating.
    /// </summary>
    private void saveTextAsToolStripMenuItem_Click(object sender, EventArgs e) {
      if (!syntaxEditor.Document.ReadOnly) {
        try {
          SaveTextAs();
        } catch (Exception ex) {
          MessageBox.Show(this, ex.Message, "NC-EAS(Y)", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
      }
    }

    /// <summary>
    /// If the dialog is cancelled, nothing is written or reloaded. The overwrite prompt guards
    /// existing files, and the filter lists the .nc type first, so it is the default choice.
    /// </summary>
    private void SaveTextAs() {
      SaveFileDialog dlg = new SaveFileDialog();
      dlg.OverwritePrompt = true;
      dlg.Filter = "Din 66025 file (*.nc)|*.nc|Hpgl file(*.plt)|*.plt";
      if (dlg.ShowDialog() == DialogResult.OK) {
        syntaxEditor.Document.SaveFile(dlg.FileName, ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturnNewline);

        //Save Pauselines
        int myPause = myDocument.CncEditor.Edit.Radius.GetMillPolygonList().IsPause();

        // Loads the document from the newly chosen file rather than reloading the old path, with
        // the same pause capture and restore as the plain save.
        myDocument.Load(dlg.FileName, true);


        //Restore Pauselines
        if (myPause != -1) {
          myDocument.CncEditor.Edit.Radius.GetMillPolygonList().SetPause(myPause);
          myDocument.CncEditor.View.Redraw();
        }
      }
    }

    /// <summary>
    /// Entering the editor switches to edit mode, and leaving it switches back, via InitTextEditor.
    /// </summary>
    private void syntaxEditor_Enter(object sender, EventArgs e) {
      InitTextEditor(true);
    }

    private void syntaxEditor_Leave(object sender, EventArgs e) {
      InitTextEditor(false);
    }

    /// <summary>
    /// Disables the key executor first so keystrokes reach the text instead of the graphics
    /// commands. It then pushes the document's current text into the editor before making it
    /// writable.
    /// </summary>
    private void dockableWindowEditor_Enter(object sender, EventArgs e) {
      myDocument.KeyExecutor.Enable = false;
      myDocument.LoadTextToSyntaxEditor();
      InitTextEditor(true);
    }

    /// <summary>
    /// Only re-enables the key executor. Read-only mode is restored separately by
    /// syntaxEditor_Leave.
    /// </summary>
    private void dockableWindowEditor_Leave(object sender, EventArgs e) {
      myDocument.KeyExecutor.Enable = true;
    }

    /// <summary>
    /// true enters edit mode: the main menu is disabled, the editor menu is enabled, the text
    /// becomes writable and the usual editing shortcuts are bound to the editor items. false
    /// reverses all of this and clears every shortcut, so these key combinations do not trigger
    /// editor commands outside edit mode.
    /// </summary>
    private void InitTextEditor(bool aTrue) {
      menuStrip.Enabled = !aTrue;
      menuStripEditor.Enabled = aTrue;

      syntaxEditor.Document.ReadOnly = !aTrue;

      if (aTrue) {
        saveTextToolStripMenuItem.ShortcutKeys = (Keys.S | Keys.Control);
        undoTextToolStripMenuItem.ShortcutKeys = (Keys.Z | Keys.Control);
        redoTextToolStripMenuItem.ShortcutKeys = (Keys.Y | Keys.Control);
        cutTextToolStripMenuItem.ShortcutKeys = (Keys.X | Keys.Control);
        copyTextToolStripMenuItem.ShortcutKeys = (Keys.C | Keys.Control);
        insertTextToolStripMenuItem.ShortcutKeys = (Keys.V | Keys.Control);
        InsertCommandToolStripMenuItem.ShortcutKeys = (Keys.Space | Keys.Control);
        delTextToolStripMenuItem.ShortcutKeys = (Keys.Delete);
      }
      else {
        saveTextToolStripMenuItem.ShortcutKeys = Keys.None;
        undoTextToolStripMenuItem.ShortcutKeys = Keys.None;
        redoTextToolStripMenuItem.ShortcutKeys = Keys.None;
        cutTextToolStripMenuItem.ShortcutKeys = Keys.None;
        copyTextToolStripMenuItem.ShortcutKeys = Keys.None;
        insertTextToolStripMenuItem.ShortcutKeys = Keys.None;
        InsertCommandToolStripMenuItem.ShortcutKeys = Keys.None;
        delTextToolStripMenuItem.ShortcutKeys = Keys.None;
      }

      // Both modes re-apply the stored highlight and line-number settings to the menu checks and
      // the editor, so the persisted state wins over any leftover control state.
      highlightCurrentLineToolStripMenuItem.Checked = myDocument.Settings.TextEditor.HighlightCurrentLine;
      syntaxEditor.CurrentLineHighlightingVisible = myDocument.Settings.TextEditor.HighlightCurrentLine;
      lineNumberToolStripMenuItem.Checked = myDocument.Settings.TextEditor.ShowLineNumbers;
      syntaxEditor.LineNumberMarginVisible = myDocument.Settings.TextEditor.ShowLineNumbers;

    }

    /// <summary>
    /// Delete, paste, copy and cut act on the currently selected view, so they follow that view's
    /// caret and selection.
    /// </summary>
    private void delTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.SelectedView.Delete();
    }

    private void insertTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.SelectedView.PasteFromClipboard();
    }

    private void copyTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.SelectedView.CopyToClipboard();
    }

    private void cutTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.SelectedView.CutToClipboard();
    }

    /// <summary>
    /// Flips the editor property, mirrors it to the check mark and stores it in settings, so
    /// InitTextEditor restores the same state on the next switch.
    /// </summary>
    private void highlightCurrentLineToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.CurrentLineHighlightingVisible = !syntaxEditor.CurrentLineHighlightingVisible;
      highlightCurrentLineToolStripMenuItem.Checked = syntaxEditor.CurrentLineHighlightingVisible;
      myDocument.Settings.TextEditor.HighlightCurrentLine = highlightCurrentLineToolStripMenuItem.Checked;
    }

    private void undoTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.Document.UndoRedo.Undo();
    }

    private void redoTextToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.Document.UndoRedo.Redo();
    }

    /// <summary>
    /// The dialog edits the editor's own print document, so the chosen page setup applies to
    /// printing from the editor.
    /// </summary>
    private void seiteEinrichtenToolStripMenuItem_Click(object sender, EventArgs e) {
      PageSetupDialog pageSetupDialog = new PageSetupDialog();
      pageSetupDialog.Document = syntaxEditor.PrintSettings.PrintDocument;
      pageSetupDialog.ShowDialog(this);
    }

    private void lineNumberToolStripMenuItem_Click(object sender, EventArgs e) {
      syntaxEditor.LineNumberMarginVisible = !syntaxEditor.LineNumberMarginVisible;
      lineNumberToolStripMenuItem.Checked = syntaxEditor.LineNumberMarginVisible;
      myDocument.Settings.TextEditor.ShowLineNumbers = lineNumberToolStripMenuItem.Checked;
    }

    /// <summary>
    /// Snippets are offered only when the active language key is "DIN66025". With Hpgl or no
    /// language, Ctrl+Space does nothing. The popup inserts at the caret offset from the DIN
    /// snippet folder.
    /// </summary>
    private void InsertCommandToolStripMenuItem_Click(object sender, EventArgs e) {
      switch (syntaxEditor.Document.Language.Key) {
        case "DIN66025":
          syntaxEditor.IntelliPrompt.CodeSnippets.ShowInsertSnippetPopup(syntaxEditor.Caret.Offset, "Insert command:", myDin66025CodeSnippetFolder, ActiproSoftware.SyntaxEditor.CodeSnippetTypes.Expansion);
          break;
      }
    }

    private void syntaxDin66025ToolStripMenuItem_Click(object sender, EventArgs e) {
      LoadSyntaxEditorXmlLanguageDefinition(Language.Din66025);
    }

    private void syntaxHpglToolStripMenuItem_Click(object sender, EventArgs e) {
      LoadSyntaxEditorXmlLanguageDefinition(Language.Hpgl);
    }

    private void syntaxNoneToolStripMenuItem_Click(object sender, EventArgs e) {
      LoadSyntaxEditorXmlLanguageDefinition(Language.None);
    }

    /// <summary>
    /// The editor window opens with the default method, while the path, edit and message windows
    /// use OnScreenSelect.
    /// </summary>
    private void toolStripButtonSyntaxBox_Click(object sender, EventArgs e) {
      dockableWindowEditor.Open();
    }

    private void pathToolStripMenuItem_Click(object sender, EventArgs e) {
      dockableWindowPath.Open(TD.SandDock.WindowOpenMethod.OnScreenSelect);
    }

    private void radiusToolStripMenuItem_Click(object sender, EventArgs e) {
      dockableWindowEdit.Open(TD.SandDock.WindowOpenMethod.OnScreenSelect);
    }

    /// <summary>
    /// Keeps one find/replace window. A new one is built when none exists or the last one is no
    /// longer visible, and it is owned by the main form. Otherwise the existing one is focused. The
    /// shared options object keeps search settings across new instances.
    /// </summary>
    private void findReplaceTextToolStripMenuItem_Click(object sender, EventArgs e) {
      if (myFindReplaceForm == null || !myFindReplaceForm.Visible) {
        myFindReplaceForm = new De.Selmerex.CncGraF.Dialog.TXTEditor.FindReplaceForm(this, syntaxEditor, myFindReplaceOptions);
        this.AddOwnedForm(myFindReplaceForm);
        myFindReplaceForm.Show();
      }
      else myFindReplaceForm.Select();
    }

    /// <summary>
    /// Modal go-to-line dialog working directly on the editor.
    /// </summary>
    private void gotoTextLineToolStripMenuItem_Click(object sender, EventArgs e) {
      De.Selmerex.CncGraF.Dialog.TXTEditor.DlgGoToLineForm dlg = new De.Selmerex.CncGraF.Dialog.TXTEditor.DlgGoToLineForm(syntaxEditor, this);
      dlg.ShowDialog(this);
    }

    private void syntaxEditor_SelectionChanged(object sender, ActiproSoftware.SyntaxEditor.SelectionEventArgs e) {
      if (glView != null) {
        ArrayList myLines = new ArrayList(1);
        myLines.Add(e.DisplayCaretDocumentPosition.Line - 1);
        glView.selectPolys(myLines);
      }
      toolStripStatusLabelEditorText.Text = "Ln " + e.DisplayCaretDocumentPosition.Line + " / " + syntaxEditor.Document.Lines.Count + "  Col " + e.DisplayCaretCharacterColumn;
    }

    /// <summary>
    /// aIndex is 0-based. Any exception, such as an index beyond the line count, is swallowed and
    /// null is returned, so callers must test for null.
    /// </summary>
    public String GetSyntaxEditorLine(int aIndex) {
      try {
        return syntaxEditor.Document.Lines[aIndex].Text;
      }
      catch { }
      return null;
    }

    public void SelectEntityinSyntaxEditor(int aLine) {
      try {
        if (myIsSelectedEntityInSyntaxEditor || myLastLineIn == -1) {
          if (myLastLineIn != -1 && myLastLineIn != aLine)
            syntaxEditor.Document.Lines[myLastLineIn].BackColor = System.Drawing.Color.Empty;
          if (aLine != -1 && syntaxEditor.Document.Lines.Count > aLine) {
            myLastLineIn = aLine;
            syntaxEditor.SelectedView.GoToLine(aLine);
            syntaxEditor.Document.Lines[aLine].BackColor = System.Drawing.Color.LightSkyBlue;
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Write-only switch that gates SelectEntityinSyntaxEditor once a first line has been marked.
    /// </summary>
    public bool IsSelectedEntityInSyntaxEditor {
      set { myIsSelectedEntityInSyntaxEditor = value; }
    }

    private void messageToolStripMenuItem_Click(object sender, EventArgs e) {
      dockableWindowMessage.Open(TD.SandDock.WindowOpenMethod.OnScreenSelect);
    }

    /// <summary>
    /// Invoke blocks the caller until the UI thread has appended the line. Each line is stamped
    /// with the current time and the message kind.
    /// </summary>
    public void AddTextLine(Message aMessage, String aText) {
      this.Invoke(new MethodInvoker(() => {
        richTextBoxMessage.AppendText(DateTime.Now.ToString() + "  " + aMessage.ToString() + ": " + aText + "\n");
      }));
    }
    /// <summary>
    /// Appends the text as-is, without timestamp or kind.
    /// </summary>
    public void AddTextLine(String aText) {
      this.Invoke(new MethodInvoker(() => {
        richTextBoxMessage.AppendText(aText + "\n");
      }));
    }
    private void delAllMessageToolStripMenuItem_Click(object sender, EventArgs e) {
      richTextBoxMessage.Clear();
    }

    /// <summary>
    /// Copies the whole log. The selection stays on all text afterwards.
    /// </summary>
    private void copyMessageToolStripMenuItem_Click(object sender, EventArgs e) {
      richTextBoxMessage.SelectAll();
      richTextBoxMessage.Copy();
    }

    /// <summary>
    /// aValue is shown literally, not looked up as a resource key. It is logged and shown
    /// regardless of the DisableMessageBoxes setting.
    /// </summary>
    public void ShowOK(String aValue, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      AddTextLine(Message.MESSAGE, " " + aValue + "( " + DialogResult.OK.ToString() + " )");
      this.Invoke(new MethodInvoker(() => {
        MessageBox.Show(this, aValue, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
      }));
    }

    /// <summary>
    /// Looks up aValue as a resource key and logs it with aValueInd in parentheses. The dialog is
    /// always shown.
    /// </summary>
    public void ShowOK(String aValue, int aValueInd, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      String myMessage = myDocument.GetResourceString(aValue);
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.OK.ToString() + " )");
      this.Invoke(new MethodInvoker(() => {
        MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
      }));
    }
    /// <summary>
    /// The body is the same as the overload above: the dialog is shown whatever the settings say.
    /// </summary>
    public void ShowOKAndIgnoreDisableMessageBoxes(String aValue, int aValueInd, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      String myMessage = myDocument.GetResourceString(aValue);
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.OK.ToString() + " )");
      this.Invoke(new MethodInvoker(() => {
        MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
      }));
    }
    /// <summary>
    /// aInsert is substituted into the resource text. aText is logged as its own line only when
    /// non-empty, so it must not be null. The dialog is suppressed by the parameter, not by
    /// settings.
    /// </summary>
    public void ShowOKWithExtraText(String aValue, int aValueInd, String aInsert, String aText, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, bool aDisableMessageBoxes) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      AddTextLine(Message.MESSAGE, "(" + aValueInd + ")-" + myMessage + "( " + DialogResult.OK.ToString() + ")");
      if (aText.Length > 0) AddTextLine(aText);
      if (!aDisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
        }));
      }
    }
    /// <summary>
    /// Same as the single-insert version, but passes an array of inserts to the placeholder
    /// substitution.
    /// </summary>
    public void ShowOKWithExtraText(String aValue, int aValueInd, String[] aInsert, String aText, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, bool aDisableMessageBoxes) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      AddTextLine(Message.MESSAGE, "(" + aValueInd + ")-" + myMessage + "( " + DialogResult.OK.ToString() + ")");
      if (aText.Length > 0) AddTextLine(aText);
      if (!aDisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
        }));
      }
    }

    /// <summary>
    /// The log line is written first, so even when settings disable message boxes the message is
    /// still recorded.
    /// </summary>
    public void ShowOK(String aValue, int aValueInd, String aInsert, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.OK.ToString() + " )");
      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
        }));
      }
    }
    public void ShowOK(String aValue, int aValueInd, String[] aInsert, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.OK.ToString() + " )");
      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
        }));
      }
    }
    /// <summary>
    /// aExtraValue follows the message on the same log line, but after a newline in the dialog.
    /// </summary>
    public void ShowOK(String aValue, int aValueInd, String aInsert, String aExtraValue, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + " " + aExtraValue);
      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          MessageBox.Show(this, myMessage + "\n" + aExtraValue, "NC-EAS(Y)", MessageBoxButtons.OK, aMessageBoxIcon);
        }));
      }
    }

    /// <summary>
    /// The preset result is the answer used when dialogs are disabled: Button1 gives Yes, Button2
    /// gives No, and anything else gives Cancel. Unattended runs therefore take the default button.
    /// Because Invoke waits, the lambda's assignment is visible when the result is logged.
    /// </summary>
    public DialogResult ShowYesNoCancel(String aValue, int aValueInd, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton aButton) {
      String myMessage = myDocument.GetResourceString(aValue);
      DialogResult myResult = DialogResult.Cancel;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button1) myResult = DialogResult.Yes;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button2) myResult = DialogResult.No;

      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          myResult = MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.YesNoCancel, aMessageBoxIcon, aButton);
        }));
      }
      if (myResult == DialogResult.Yes) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Yes.ToString() + " )");
      if (myResult == DialogResult.No) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.No.ToString() + " )");
      if (myResult == DialogResult.Cancel) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Cancel.ToString() + " )");
      return myResult;
    }

    /// <summary>
    /// Same flow as the overload above, with aInsert filled into the resource text before showing
    /// and logging.
    /// </summary>
    public DialogResult ShowYesNoCancel(String aValue, int aValueInd, String aInsert, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton aButton) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      DialogResult myResult = DialogResult.Cancel;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button1) myResult = DialogResult.Yes;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button2) myResult = DialogResult.No;

      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          myResult = MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.YesNoCancel, aMessageBoxIcon, aButton);
        }));
      }
      if (myResult == DialogResult.Yes) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Yes.ToString() + " )");
      if (myResult == DialogResult.No) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.No.ToString() + " )");
      if (myResult == DialogResult.Cancel) AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Cancel.ToString() + " )");
      return myResult;
    }

    /// <summary>
    /// Returns true only for Yes. With dialogs disabled, Button1 yields Yes and any other default
    /// yields No. aExtraValue is appended to the log line in both cases.
    /// </summary>
    public bool ShowYesNo(String aValue, int aValueInd, String aInsert, String aExtraValue, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton aButton) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      DialogResult myResult = DialogResult.No;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button1) myResult = DialogResult.Yes;

      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          myResult = MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.YesNo, aMessageBoxIcon, aButton);
        }));
      }
      if (myResult == DialogResult.Yes) {
        AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Yes.ToString() + " ) " + aExtraValue);
        return true;
      }
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.No.ToString() + " )" + aExtraValue);
      return false;
    }
    /// <summary>
    /// Same decision rules as above, without the extra log text.
    /// </summary>
    public bool ShowYesNo(String aValue, int aValueInd, String aInsert, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton aButton) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      DialogResult myResult = DialogResult.No;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button1) myResult = DialogResult.Yes;

      if (!myDocument.Settings.ExternStartSignals.DisableMessageBoxes) {
        this.Invoke(new MethodInvoker(() => {
          myResult = MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.YesNo, aMessageBoxIcon, aButton);
        }));
      }
      if (myResult == DialogResult.Yes) {
        AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Yes.ToString() + " )");
        return true;
      }
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.No.ToString() + " )");
      return false;
    }
    /// <summary>
    /// Always shows the dialog and ignores DisableMessageBoxes, so the user's answer always
    /// overwrites the preset default.
    /// </summary>
    public bool ShowYesNoAndIgnoreDisableMessageBoxes(String aValue, int aValueInd, String aInsert, System.Windows.Forms.MessageBoxIcon aMessageBoxIcon, System.Windows.Forms.MessageBoxDefaultButton aButton) {
      String myMessage = Utility.Parser.StringInsert.Get(myDocument.GetResourceString(aValue), aInsert);
      DialogResult myResult = DialogResult.No;
      if (aButton == System.Windows.Forms.MessageBoxDefaultButton.Button1) myResult = DialogResult.Yes;

      this.Invoke(new MethodInvoker(() => {
        myResult = MessageBox.Show(this, myMessage, "NC-EAS(Y)", MessageBoxButtons.YesNo, aMessageBoxIcon, aButton);
      }));
      if (myResult == DialogResult.Yes) {
        AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.Yes.ToString() + " )");
        return true;
      }
      AddTextLine(Message.MESSAGE, " (" + aValueInd + ")- " + myMessage + "( " + DialogResult.No.ToString() + " )");
      return false;
    }
  }
}
