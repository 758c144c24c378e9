using System.Drawing;
using System.Windows.Forms;
using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Edit
{
	/// <summary>
	/// The frame of the code-built edit dialogs (copy, rotate, stretch, skalp): a fixed dialog centred
	/// on its parent, with OK, Cancel and Help in a column on the right; Help and F1 show the dialog's
	/// help topic.
	/// </summary>
	public class DlgEditBase : System.Windows.Forms.Form
	{
		protected CncGraFDoc myDocument;
		private string myHelpTopic;

		protected System.Windows.Forms.Button buttonOK = new System.Windows.Forms.Button();
		protected System.Windows.Forms.Button buttonCancel = new System.Windows.Forms.Button();
		protected System.Windows.Forms.Button buttonHelp = new System.Windows.Forms.Button();

		protected DlgEditBase(CncGraFDoc aDocument, string aHelpTopic)
		{
			myDocument = aDocument;
			myHelpTopic = aHelpTopic;
		}

		/// <summary>
		/// Ends the dialog's InitializeComponent, before its ResumeLayout: the buttons at aButtonX
		/// (Help at aHelpY), then the form around aContent.
		/// </summary>
		protected void InitDialog(string aName, string aText, Size aClientSize, int aButtonX, int aHelpY, params Control[] aContent)
		{
			InitButton(buttonOK, "buttonOK", "OK", aButtonX, 12, 100);
			buttonOK.DialogResult = DialogResult.OK;
			InitButton(buttonCancel, "buttonCancel", "Cancel", aButtonX, 42, 101);
			buttonCancel.DialogResult = DialogResult.Cancel;
			InitButton(buttonHelp, "buttonHelp", "Help", aButtonX, aHelpY, 102);
			buttonHelp.Click += delegate { myDocument.ShowHelp(myHelpTopic, this); };

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = aClientSize;
			Controls.AddRange(aContent);
			Controls.AddRange(new Control[] { buttonOK, buttonCancel, buttonHelp });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = aName;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = aText;
		}

		private static void InitButton(Button aButton, string aName, string aText, int aX, int aY, int aTabIndex)
		{
			aButton.Location = new Point(aX, aY);
			aButton.Name = aName;
			aButton.Size = new Size(80, 24);
			aButton.TabIndex = aTabIndex;
			aButton.Text = aText;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				myDocument.ShowHelp(myHelpTopic, this);
			}
			base.OnKeyDown(e);
		}
	}
}
