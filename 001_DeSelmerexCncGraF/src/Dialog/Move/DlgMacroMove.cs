/*
 * Lists the macro files found in the macros folder under the document's current directory and lets
 * the user pick one. InitMacros fills the list box with names and a parallel list with full paths;
 * selecting an entry copies its path into myFullPath and enables Start, and double-click or Start
 * closes the window with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace De.Selmerex.CncGraF.Dialog.Move
{
	/// <summary>
	/// Macro ausführen: choose one of the recorded macros (*.macro in the macros folder of the
	/// document directory). OK gives its path in FullPath.
	/// </summary>
	public class DlgMacroMove : Form
	{
		private CncGraFApp myParent;
		/// <summary>
		/// Entry i holds the full path of list item i, since both are filled in the same order.
		/// </summary>
		private ArrayList myFullPathList = new ArrayList();
		private string myFullPath = "";

		private Label labelMacros;
		private ListBox listBoxMacros;
		private Button buttonOK;
		private Button buttonCancel;

		public DlgMacroMove(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
			InitMacros();
		}

		private void InitializeComponent()
		{
			labelMacros = new Label();
			labelMacros.Text = "Macros";
			labelMacros.SetBounds(12, 9, 200, 18);
			listBoxMacros = new ListBox();
			listBoxMacros.Name = "listBoxMacros";
			listBoxMacros.SetBounds(12, 30, 268, 160);
			listBoxMacros.SelectedIndexChanged += new EventHandler(listBoxMacros_SelectedIndexChanged);
			listBoxMacros.DoubleClick += new EventHandler(listBoxMacros_DoubleClick);
			buttonOK = new Button();
			buttonOK.Name = "buttonOK";
			buttonOK.Text = "Start";
			buttonOK.Enabled = false;
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.SetBounds(112, 200, 80, 23);
			buttonCancel = new Button();
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Text = "Cancel";
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.SetBounds(200, 200, 80, 23);
			Controls.AddRange(new Control[] { labelMacros, listBoxMacros, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(292, 235);
			Text = "Macro";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			Name = "DlgMacroMove";
		}

		private void InitMacros()
		{
			string aDirectory = Path.Combine(myParent.Document.CurrentDirectory, "macros");
			// Without the folder the list stays empty and Start stays disabled.
			if (!Directory.Exists(aDirectory))
			{
				return;
			}
			string[] aFiles = Directory.GetFiles(aDirectory, "*.macro");
			Array.Sort(aFiles);
			foreach (string aFile in aFiles)
			{
				myFullPathList.Add(aFile);
				listBoxMacros.Items.Add(Path.GetFileNameWithoutExtension(aFile));
			}
		}

		/// <summary>
		/// Path of the chosen macro, empty while none is chosen.
		/// </summary>
		public string FullPath
		{
			get { return myFullPath; }
		}

		private void listBoxMacros_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBoxMacros.SelectedIndex >= 0)
			{
				myFullPath = (string)myFullPathList[listBoxMacros.SelectedIndex];
			}
			buttonOK.Enabled = listBoxMacros.SelectedIndex >= 0;
		}

		private void listBoxMacros_DoubleClick(object sender, EventArgs e)
		{
			if (listBoxMacros.SelectedIndex >= 0)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
