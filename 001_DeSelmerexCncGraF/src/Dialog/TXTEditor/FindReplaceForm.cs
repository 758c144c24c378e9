/*
 * Gives a SyntaxEditor a modeless find/replace window. The constructor fills the fields from a
 * shared FindReplaceOptions object. Each button first copies the fields back through
 * UpdateOptions, then calls FindNext, ReplaceNext or ReplaceAll on the editor's selected view and
 * reports the result in the status label. The replace buttons check the document's ReadOnly flag
 * before any text is changed. An ArgumentException thrown by the search is shown as its message
 * and does not propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;

namespace De.Selmerex.CncGraF.Dialog.TXTEditor
{
	/// <summary>
	/// Serves as the 'Find/Replace...' window of the text editor. It is modeless and owned by the
	/// main window; the options object belongs to the main window, so the next opening shows the
	/// last search.
	/// </summary>
	public class FindReplaceForm : System.Windows.Forms.Form
	{
		#region Private Members
		private SyntaxEditor myEditor;
		private FindReplaceOptions myOptions;
		#endregion
		#region MyCncGraF
		CncGraFApp myParent;
		#endregion
		#region Windows Form Items
		private Label findLabel;
		private System.Windows.Forms.TextBox findTextBox;
		private Label replaceLabel;
		private System.Windows.Forms.TextBox replaceTextBox;
		private CheckBox matchCaseCheckBox;
		private CheckBox matchWholeWordCheckBox;
		private CheckBox searchUpCheckBox;
		private CheckBox regularExpressionCheckBox;
		private Button findNextButton;
		private Button replaceButton;
		private Button replaceAllButton;
		private Button closeButton;
		private Label statusLabel;
		#endregion

		/// <summary>
		/// The fields start from the options; each button writes them back before it searches.
		/// </summary>
		public FindReplaceForm(CncGraFApp aParent, SyntaxEditor aEditor, FindReplaceOptions aOptions)
		{
			InitializeComponent();
			myParent  = aParent;
			myEditor  = aEditor;
			myOptions = aOptions;

			findTextBox.Text = aOptions.FindText;
			replaceTextBox.Text = aOptions.ReplaceText;
			matchCaseCheckBox.Checked = aOptions.MatchCase;
			matchWholeWordCheckBox.Checked = aOptions.MatchWholeWord;
			searchUpCheckBox.Checked = aOptions.SearchUp;
			// Only RegularExpression ticks this box; any other search type shows unchecked and is
			// written back as Normal by UpdateOptions.
			regularExpressionCheckBox.Checked = aOptions.SearchType == FindReplaceSearchType.RegularExpression;

			// Opens at the upper right of the main window, where it covers the least of the views.
			StartPosition = FormStartPosition.Manual;
			// Example with a form Width of 450: for a parent with Left 0, Right 1000 and Top 100,
			// the position is x = max(0, 1000 - 450 - 40) = 510 and y = 180. If the parent is
			// narrower than the form plus 40, x falls back to the parent's left edge.
			Location = new Point(Math.Max(aParent.Left, aParent.Right - Width - 40), aParent.Top + 80);
		}

		/// <summary>
		/// The final UpdateButtons disables the buttons while the find box is still empty; when the
		/// constructor then fills findTextBox, TextChanged runs UpdateButtons again.
		/// </summary>
		private void InitializeComponent()
		{
			findLabel = new Label();
			findTextBox = new System.Windows.Forms.TextBox();
			replaceLabel = new Label();
			replaceTextBox = new System.Windows.Forms.TextBox();
			matchCaseCheckBox = new CheckBox();
			matchWholeWordCheckBox = new CheckBox();
			searchUpCheckBox = new CheckBox();
			regularExpressionCheckBox = new CheckBox();
			findNextButton = new Button();
			replaceButton = new Button();
			replaceAllButton = new Button();
			closeButton = new Button();
			statusLabel = new Label();
			SuspendLayout();

			findLabel.Text = "Find what:";
			findLabel.Location = new Point(8, 12);
			findLabel.Size = new Size(90, 20);
			findTextBox.Location = new Point(100, 9);
			findTextBox.Size = new Size(220, 20);
			findTextBox.TextChanged += new EventHandler(findTextBox_TextChanged);

			replaceLabel.Text = "Replace with:";
			replaceLabel.Location = new Point(8, 40);
			replaceLabel.Size = new Size(90, 20);
			replaceTextBox.Location = new Point(100, 37);
			replaceTextBox.Size = new Size(220, 20);

			matchCaseCheckBox.Text = "Match case";
			matchCaseCheckBox.Location = new Point(8, 68);
			matchCaseCheckBox.Size = new Size(150, 20);
			matchWholeWordCheckBox.Text = "Match whole word";
			matchWholeWordCheckBox.Location = new Point(8, 90);
			matchWholeWordCheckBox.Size = new Size(150, 20);
			searchUpCheckBox.Text = "Search up";
			searchUpCheckBox.Location = new Point(165, 68);
			searchUpCheckBox.Size = new Size(155, 20);
			regularExpressionCheckBox.Text = "Regular expression";
			regularExpressionCheckBox.Location = new Point(165, 90);
			regularExpressionCheckBox.Size = new Size(155, 20);

			findNextButton.Text = "Find Next";
			findNextButton.Location = new Point(332, 8);
			findNextButton.Size = new Size(95, 24);
			findNextButton.Click += new EventHandler(findNextButton_Click);
			replaceButton.Text = "Replace";
			replaceButton.Location = new Point(332, 36);
			replaceButton.Size = new Size(95, 24);
			replaceButton.Click += new EventHandler(replaceButton_Click);
			replaceAllButton.Text = "Replace All";
			replaceAllButton.Location = new Point(332, 64);
			replaceAllButton.Size = new Size(95, 24);
			replaceAllButton.Click += new EventHandler(replaceAllButton_Click);
			closeButton.Text = "Close";
			closeButton.Location = new Point(332, 92);
			closeButton.Size = new Size(95, 24);
			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.Click += new EventHandler(closeButton_Click);

			statusLabel.Location = new Point(8, 120);
			statusLabel.Size = new Size(419, 18);

			AcceptButton = findNextButton;
			CancelButton = closeButton;
			ClientSize = new Size(436, 142);
			Controls.Add(findLabel);
			Controls.Add(findTextBox);
			Controls.Add(replaceLabel);
			Controls.Add(replaceTextBox);
			Controls.Add(matchCaseCheckBox);
			Controls.Add(matchWholeWordCheckBox);
			Controls.Add(searchUpCheckBox);
			Controls.Add(regularExpressionCheckBox);
			Controls.Add(findNextButton);
			Controls.Add(replaceButton);
			Controls.Add(replaceAllButton);
			Controls.Add(closeButton);
			Controls.Add(statusLabel);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FindReplaceForm";
			ShowInTaskbar = false;
			Text = "Find/Replace";
			ResumeLayout(false);
			PerformLayout();
			UpdateButtons();
		}

		/// <summary>
		/// Copies the fields into the shared options.
		/// </summary>
		private void UpdateOptions()
		{
			myOptions.FindText = findTextBox.Text;
			myOptions.ReplaceText = replaceTextBox.Text;
			myOptions.MatchCase = matchCaseCheckBox.Checked;
			myOptions.MatchWholeWord = matchWholeWordCheckBox.Checked;
			myOptions.SearchUp = searchUpCheckBox.Checked;
			myOptions.SearchType = regularExpressionCheckBox.Checked ? FindReplaceSearchType.RegularExpression : FindReplaceSearchType.Normal;
		}

		private void UpdateButtons()
		{
			// Only the find text decides which buttons are enabled; the replace text is not
			// checked and may be empty.
			bool any = findTextBox.Text.Length > 0;
			findNextButton.Enabled = any;
			replaceButton.Enabled = any;
			replaceAllButton.Enabled = any;
		}

		private void findTextBox_TextChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		private void findNextButton_Click(object sender, EventArgs e)
		{
			UpdateOptions();
			try
			{
				// FindNext returning true clears the label; false names the text that was searched
				// for.
				statusLabel.Text = myEditor.SelectedView.FindNext(myOptions) ? "" : "\"" + myOptions.FindText + "\" was not found.";
			}
			catch (ArgumentException ex)
			{
				// an invalid regular expression
				statusLabel.Text = ex.Message;
			}
		}

		/// <summary>
		/// Replace works only while the editor is writable, that is while the editor has the focus in
		/// the main window (InitTextEditor); otherwise it only finds.
		/// </summary>
		private void replaceButton_Click(object sender, EventArgs e)
		{
			UpdateOptions();
			try
			{
				// ReadOnly is checked first, so no replace call runs on a read-only document.
				if (myEditor.Document.ReadOnly)
					statusLabel.Text = "The text is read-only.";
				else
					statusLabel.Text = myEditor.SelectedView.ReplaceNext(myOptions) ? "" : "\"" + myOptions.FindText + "\" was not found.";
			}
			catch (ArgumentException ex)
			{
				statusLabel.Text = ex.Message;
			}
		}

		private void replaceAllButton_Click(object sender, EventArgs e)
		{
			UpdateOptions();
			try
			{
				if (myEditor.Document.ReadOnly)
					statusLabel.Text = "The text is read-only.";
				else
					statusLabel.Text = myEditor.SelectedView.ReplaceAll(myOptions) + " replaced.";
			}
			catch (ArgumentException ex)
			{
				statusLabel.Text = ex.Message;
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// The fields are written back here too, so the next opening shows them even when no
			// search was run.
			UpdateOptions();
			Close();
		}
	}
}
