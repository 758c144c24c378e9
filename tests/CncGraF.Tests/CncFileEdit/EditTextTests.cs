/*
 * Drives the main window through FileEditApp on loaded data files: a rotation from the Edit menu
 * and its undo, find/replace and go to line in the program text editor, and the editor's language
 * menu items. Commands run through Click, and their modal dialogs are answered by the delegate put
 * in myTest.Answer beforehand, which the watch timer calls while Click pumps the message loop. The
 * language files are copied before the window is made, because field initializers run in textual
 * order.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using De.Selmerex.CncGraF;
using De.Selmerex.CncGraF.Dialog.Edit;
using De.Selmerex.CncGraF.Dialog.TXTEditor;
using Xunit;

namespace CncGraF.Tests.CncFileEdit
{
    /// <summary>
    /// An Edit menu command with undo, and the text editor's find/replace and go to line, from the
    /// main window.
    /// </summary>
    public class EditTextTests : IDisposable
    {
        // before the window: its start loads the editor's language
        readonly Action myRemoveLanguages = FileEditApp.Languages();
        readonly FileEditApp myTest = new FileEditApp();

        public void Dispose()
        {
            myTest.Dispose();
            // The language folder is removed only after the window is disposed, and only if
            // Languages created it.
            myRemoveLanguages();
        }

        [Fact]
        public void RotateTurnsTheVectorsAndUndoTurnsThemBack()
        {
            myTest.App.Document.Load(FileEditApp.Data("square_circle.plt"), false);
            // The square's corner is read as polygon 2 before the rotation, so undo can be checked
            // against exactly these floats.
            float[] before = { myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).X, myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).Y };
            // The watch calls this for the rotate dialog: it sets 90 degrees clockwise on the
            // vectors, then presses the dialog's default button.
            myTest.Answer = delegate(Form form)
            {
                ((DlgRotate)form).Winkel = "90";
                ((DlgRotate)form).UhrZeigerSinn = true;
                ((DlgRotate)form).Vektors.Checked = true;
                form.AcceptButton.PerformClick();
            };
            myTest.Click("drawRotateToolStripMenuItem");

            // Corner (400,400) of the square turns 90° clockwise about the centre (1200,600) of the
            // drawing's extent (0,0)-(2400,1200): to (1200+(400-600), 600-(400-1200)) = (1000,1400),
            // to a plotter unit (the circle's line pieces make the extent a little smaller).
            Assert.Equal(new[] { 400f, 400f }, before);
            Assert.Equal(1000f, myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).X, 0);
            Assert.Equal(1400f, myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).Y, 0);
            // The angle stays in the drawing settings after the command.
            Assert.Equal(90f, myTest.App.Document.Settings.Drawing.DrehWinkel);

            myTest.Click("undoToolStripMenuItem");
            // Unlike the rotated values, which are compared after rounding to whole units, undo
            // must give back the same floats.
            Assert.Equal(before, new[] { myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).X, myTest.App.Document.CncEditor.GetVectors().GetPolygon(2).Y });
        }

        [Fact]
        public void EditorFindReplaceAndGoToLineActOnTheProgramText()
        {
            myTest.Click("toolStripButtonSyntaxBox");
            myTest.App.Document.Load(FileEditApp.Data("job.nc"), false);
            SyntaxEditor editor = myTest.App.SyntaxEditor;
            editor.Focus();
            // The editor's document stays read-only until it has the focus; the wait ends once it
            // can be written, for at most 30 seconds.
            Assert.True(FileEditApp.Pump(() => !editor.Document.ReadOnly, 30), "the editor did not get the focus");
            // Line ends are made CRLF whatever the editor keeps: first CRLF becomes LF, then every
            // LF becomes CRLF, so no CR is doubled.
            Assert.StartsWith("%\r\n(Testprogramm)", editor.Text.Replace("\r\n", "\n").Replace("\n", "\r\n"));

            myTest.Click("findReplaceTextToolStripMenuItem");
            FindReplaceForm find = null;
            // The find window is looked up among the open forms; the loop keeps the last one
            // found.
            foreach (Form form in Application.OpenForms) if (form is FindReplaceForm) find = (FindReplaceForm)form;
            FileEditApp.Control<TextBox>(find, "findTextBox").Text = "G01";
            FileEditApp.Control<TextBox>(find, "replaceTextBox").Text = "G1";
            FileEditApp.Control<Button>(find, "replaceAllButton").PerformClick();
            Assert.DoesNotContain("G01", editor.Text);
            Assert.Contains("N50 G1 X20 Y0", editor.Text);
            // The job file held G01 three times, and every one of them became G1.
            Assert.Equal("3 replaced.", FileEditApp.Control<Label>(find, "statusLabel").Text);
            find.Close();

            myTest.Answer = delegate(Form form)
            {
                FileEditApp.Control<TextBox>(form, "lineNumberTextBox").Text = "7";
                FileEditApp.Control<Button>(form, "okButton").PerformClick();
            };
            myTest.Click("gotoTextLineToolStripMenuItem");
            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgGoToLineForm"));
            Assert.Equal(7, editor.Caret.DisplayDocumentPosition.Line);
        }

        [Fact]
        public void EditorLanguageItemsLoadTheirLanguageAndCheckOnlyTheirItem()
        {
            myTest.Click("toolStripButtonSyntaxBox");
            myTest.App.Document.Load(FileEditApp.Data("square_circle.plt"), false);
            SyntaxEditor editor = myTest.App.SyntaxEditor;
            editor.Focus();
            string[] items = { "syntaxDin66025ToolStripMenuItem", "syntaxHpglToolStripMenuItem", "syntaxNoneToolStripMenuItem" };
            Assert.True(FileEditApp.Pump(() => editor.Document.Language.Key == "HPGL", 30),      // the plot file brought its language
                "language " + editor.Document.Language.Key + " after the load; windows: " + string.Join(", ", myTest.Dialogs));
            Assert.True(FileEditApp.Pump(() => !editor.Document.ReadOnly, 30), "the editor did not get the focus");

            // Called as their clicks do: the items work only while the editor has the focus.
            string[] keys = { "DIN66025", "HPGL", null };
            // Starting from HPGL, the order DIN66025, none, HPGL makes each call change the
            // language, so a stale key or check mark would show.
            foreach (int i in new[] { 0, 2, 1 })
            {
                typeof(CncGraFApp).GetMethod(items[i] + "_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(myTest.App, new object[] { null, EventArgs.Empty });
                for (int k = 0; k < items.Length; k++)
                    Assert.Equal(k == i, ((ToolStripMenuItem)myTest.Field(items[k])).Checked);
                // For the none item, the key only has to differ from both named languages.
                if (keys[i] != null) Assert.Equal(keys[i], editor.Document.Language.Key);
                else Assert.DoesNotContain(editor.Document.Language.Key, keys);
            }
        }
    }
}
