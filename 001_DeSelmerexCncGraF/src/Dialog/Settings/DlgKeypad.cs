/*
 * Each binding from the document's keypad settings is copied into myKeys, and all edits work on
 * those copies. OK hands the list to the settings as FunctionKeyList, while Cancel leaves the
 * settings untouched. After every change the list view is refilled from myKeys and the row is
 * selected again, so row i always shows myKeys[i]. Pressing a key in the read-only key field binds
 * it to the selected row and unbinds any other row with the same key and modifiers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using De.Selmerex.CncGraF.SMC4D.Keypad;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	/// <summary>
	/// Keypad settings: whether the keypad (keyboard keys as machine keys) is used, and which key
	/// with which modifiers runs each key function. Entry i of the keypad settings'
	/// FunctionKeyList binds function i (C_Function, 0 to Count-1); entries after them bind a
	/// macro file (Function = C_Function.MacroStart). The bindings are edited on a copy and
	/// written back on OK; ON is read by the caller.
	/// </summary>
	public class DlgKeypad : System.Windows.Forms.Form
	{
		private De.Selmerex.CncGraF.Document.CncGraFDoc myDocument;
		/// <summary>
		/// Holds the fixed functions first, in function order (C_Function.Count entries), then the
		/// macro rows. The list view mirrors it by index.
		/// </summary>
		private List<KeyFunction> myKeys = new List<KeyFunction>();
		/// <summary>
		/// Looks up the function and macro display texts by resource name at run time.
		/// </summary>
		private System.ComponentModel.ComponentResourceManager myResources = new System.ComponentModel.ComponentResourceManager(typeof(DlgKeypad));

		private System.Windows.Forms.CheckBox checkBoxON;
		private System.Windows.Forms.GroupBox groupBoxKeys;
		private System.Windows.Forms.ListView listViewKeys;
		private System.Windows.Forms.ColumnHeader columnHeaderFunction;
		private System.Windows.Forms.ColumnHeader columnHeaderKey;
		private System.Windows.Forms.Label labelKey;
		private System.Windows.Forms.TextBox textBoxKey;
		private System.Windows.Forms.Button buttonClearKey;
		private System.Windows.Forms.Button buttonAddMacro;
		private System.Windows.Forms.Button buttonRemoveMacro;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.ComponentModel.IContainer components = null;

		public DlgKeypad(De.Selmerex.CncGraF.Document.CncGraFDoc aDocument)
		{
			InitializeComponent();
			myDocument = aDocument;
			List<KeyFunction> aList = myDocument.Settings.Keypad.FunctionKeyList;
			for (int i = 0; i < C_Function.Count; i++)
			{
				// A list shorter than the function count gets unbound entries for the rest.
				myKeys.Add(Copy(i < aList.Count ? aList[i] : new KeyFunction(i), i));
			}
			// Past the fixed functions, only MacroStart entries are kept. Any other entry there is
			// dropped and is gone from the settings after OK, because myKeys replaces the whole
			// list.
			for (int i = C_Function.Count; i < aList.Count; i++)
			{
				if (aList[i].Function == C_Function.MacroStart)
					myKeys.Add(Copy(aList[i], C_Function.MacroStart));
			}
			FillList();
			SetButtons();
		}

		public bool ON
		{
			get { return checkBoxON.Checked; }
			set { checkBoxON.Checked = value; }
		}

		/// <summary>
		/// The new entry takes the given function number rather than the source's, so entry i of
		/// the fixed part always carries function i. Because the dialog edits these copies, the
		/// settings' own objects stay unchanged until OK.
		/// </summary>
		private static KeyFunction Copy(KeyFunction aKey, int aFunction)
		{
			KeyFunction aNew = new KeyFunction(aFunction);
			aNew.KeyName = aKey.KeyName;
			aNew.KeyValue = aKey.KeyValue;
			aNew.Control = aKey.Control;
			aNew.Alt = aKey.Alt;
			aNew.Shift = aKey.Shift;
			aNew.MacroName = aKey.MacroName;
			return aNew;
		}

		/// <summary>
		/// Macro rows show the "Macro" text and the file name without folder or extension. Other
		/// rows look up "Function" plus the row index, for example "Function3", and show the bare
		/// number if that resource is missing.
		/// </summary>
		private string FunctionText(KeyFunction aKey, int aIndex)
		{
			if (aKey.Function == C_Function.MacroStart)
				return myResources.GetString("Macro") + " " + Path.GetFileNameWithoutExtension(aKey.MacroName);
			string aText = myResources.GetString("Function" + aIndex);
			return aText ?? aIndex.ToString();
		}

		/// <summary>
		/// Modifiers come in a fixed order, for example "Ctrl+Shift+F5". An unbound key gives an
		/// empty text.
		/// </summary>
		private static string KeyText(KeyFunction aKey)
		{
			if (aKey.KeyValue == KeyFunction.C_KeyNotUsed)
				return "";
			return (aKey.Control ? "Ctrl+" : "") + (aKey.Alt ? "Alt+" : "") + (aKey.Shift ? "Shift+" : "") + aKey.KeyName;
		}

		private void FillList()
		{
			listViewKeys.BeginUpdate();
			listViewKeys.Items.Clear();
			for (int i = 0; i < myKeys.Count; i++)
			{
				ListViewItem aItem = new ListViewItem(FunctionText(myKeys[i], i));
				aItem.SubItems.Add(KeyText(myKeys[i]));
				listViewKeys.Items.Add(aItem);
			}
			listViewKeys.EndUpdate();
		}

		/// <summary>
		/// MultiSelect is off, so there is at most one selected index. This is null when nothing is
		/// selected.
		/// </summary>
		private KeyFunction Selected
		{
			get
			{
				if (listViewKeys.SelectedIndices.Count == 0)
					return null;
				return myKeys[listViewKeys.SelectedIndices[0]];
			}
		}

		/// <summary>
		/// Clear is enabled only for a bound row, Remove only for a macro row, and the key field
		/// shows the selected binding.
		/// </summary>
		private void SetButtons()
		{
			KeyFunction aKey = Selected;
			textBoxKey.Enabled = aKey != null;
			buttonClearKey.Enabled = aKey != null && aKey.KeyValue != KeyFunction.C_KeyNotUsed;
			buttonRemoveMacro.Enabled = aKey != null && aKey.Function == C_Function.MacroStart;
			textBoxKey.Text = aKey == null ? "" : KeyText(aKey);
		}

		private void listViewKeys_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetButtons();
		}

		/// <summary>
		/// The key pressed in the key field becomes the selected function's key; a key that was
		/// bound to another function is taken from it, so every key runs one function.
		/// </summary>
		private void textBoxKey_KeyDown(object sender, KeyEventArgs e)
		{
			// Both flags are set before any check, so no keystroke, bound or not, edits or beeps
			// in the key field.
			e.SuppressKeyPress = true;
			e.Handled = true;
			KeyFunction aKey = Selected;
			// A modifier pressed alone does not bind. With Ctrl held, pressing F5 arrives as F5
			// with Control set and binds Ctrl+F5.
			if (aKey == null || e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu || e.KeyCode == Keys.ShiftKey)
				return;
			foreach (KeyFunction aOther in myKeys)
			{
				// A match needs the key and all three modifiers to be equal, so F5 and Ctrl+F5 can
				// run different functions.
				if (aOther != aKey && aOther.KeyValue == e.KeyValue && aOther.Control == e.Control && aOther.Alt == e.Alt && aOther.Shift == e.Shift)
					Clear(aOther);
			}
			aKey.KeyValue = e.KeyValue;
			aKey.KeyName = e.KeyCode.ToString();
			aKey.Control = e.Control;
			aKey.Alt = e.Alt;
			aKey.Shift = e.Shift;
			// The index is read before FillList, because clearing the items also clears the
			// selection.
			int aIndex = listViewKeys.SelectedIndices[0];
			FillList();
			listViewKeys.Items[aIndex].Selected = true;
			SetButtons();
		}

		/// <summary>
		/// C_KeyNotUsed with no modifiers is what KeyText shows as empty and what SetButtons reads
		/// as unbound.
		/// </summary>
		private static void Clear(KeyFunction aKey)
		{
			aKey.KeyValue = KeyFunction.C_KeyNotUsed;
			aKey.KeyName = "";
			aKey.Control = false;
			aKey.Alt = false;
			aKey.Shift = false;
		}

		private void buttonClearKey_Click(object sender, EventArgs e)
		{
			KeyFunction aKey = Selected;
			if (aKey == null)
				return;
			int aIndex = listViewKeys.SelectedIndices[0];
			Clear(aKey);
			FillList();
			listViewKeys.Items[aIndex].Selected = true;
			SetButtons();
		}

		/// <summary>
		/// A macro of the macros folder gets its own line, to which a key can then be bound.
		/// </summary>
		private void buttonAddMacro_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog aDlg = new OpenFileDialog())
			{
				aDlg.Filter = "Macro (*.macro)|*.macro";
				// The file is looked for in the macros folder. The new row is appended unbound
				// with the full path as MacroName, then selected so a key can be pressed for it at
				// once.
				aDlg.InitialDirectory = myDocument.CurrentDirectory + "\\macros";
				if (aDlg.ShowDialog(this) != DialogResult.OK)
					return;
				KeyFunction aKey = new KeyFunction(C_Function.MacroStart);
				aKey.MacroName = aDlg.FileName;
				myKeys.Add(aKey);
				FillList();
				listViewKeys.Items[myKeys.Count - 1].Selected = true;
				SetButtons();
			}
		}

		private void buttonRemoveMacro_Click(object sender, EventArgs e)
		{
			KeyFunction aKey = Selected;
			if (aKey == null || aKey.Function != C_Function.MacroStart)
				return;
			// The row is removed by reference. FillList then leaves no row selected, so SetButtons
			// disables the row buttons.
			myKeys.Remove(aKey);
			FillList();
			SetButtons();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The list itself is handed over, not a copy, with the fixed functions first and the
			// macros after. The button's DialogResult is OK, so the caller sees OK.
			myDocument.Settings.Keypad.FunctionKeyList = myKeys;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgKeypad));
			this.checkBoxON = new System.Windows.Forms.CheckBox();
			this.groupBoxKeys = new System.Windows.Forms.GroupBox();
			this.listViewKeys = new System.Windows.Forms.ListView();
			this.columnHeaderFunction = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderKey = new System.Windows.Forms.ColumnHeader();
			this.labelKey = new System.Windows.Forms.Label();
			this.textBoxKey = new System.Windows.Forms.TextBox();
			this.buttonClearKey = new System.Windows.Forms.Button();
			this.buttonAddMacro = new System.Windows.Forms.Button();
			this.buttonRemoveMacro = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.groupBoxKeys.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxON
			// 
			resources.ApplyResources(this.checkBoxON, "checkBoxON");
			this.checkBoxON.Name = "checkBoxON";
			this.checkBoxON.UseVisualStyleBackColor = true;
			// 
			// groupBoxKeys
			// 
			resources.ApplyResources(this.groupBoxKeys, "groupBoxKeys");
			this.groupBoxKeys.Controls.Add(this.listViewKeys);
			this.groupBoxKeys.Controls.Add(this.labelKey);
			this.groupBoxKeys.Controls.Add(this.textBoxKey);
			this.groupBoxKeys.Controls.Add(this.buttonClearKey);
			this.groupBoxKeys.Controls.Add(this.buttonAddMacro);
			this.groupBoxKeys.Controls.Add(this.buttonRemoveMacro);
			this.groupBoxKeys.Name = "groupBoxKeys";
			this.groupBoxKeys.TabStop = false;
			// 
			// listViewKeys
			// 
			resources.ApplyResources(this.listViewKeys, "listViewKeys");
			this.listViewKeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderFunction,
				this.columnHeaderKey});
			this.listViewKeys.FullRowSelect = true;
			this.listViewKeys.GridLines = true;
			this.listViewKeys.HideSelection = false;
			this.listViewKeys.MultiSelect = false;
			this.listViewKeys.Name = "listViewKeys";
			this.listViewKeys.UseCompatibleStateImageBehavior = false;
			this.listViewKeys.View = System.Windows.Forms.View.Details;
			this.listViewKeys.SelectedIndexChanged += new System.EventHandler(this.listViewKeys_SelectedIndexChanged);
			// 
			// columnHeaderFunction
			// 
			resources.ApplyResources(this.columnHeaderFunction, "columnHeaderFunction");
			// 
			// columnHeaderKey
			// 
			resources.ApplyResources(this.columnHeaderKey, "columnHeaderKey");
			// 
			// labelKey
			// 
			resources.ApplyResources(this.labelKey, "labelKey");
			this.labelKey.Name = "labelKey";
			// 
			// textBoxKey
			// 
			resources.ApplyResources(this.textBoxKey, "textBoxKey");
			this.textBoxKey.Name = "textBoxKey";
			this.textBoxKey.ReadOnly = true;
			this.textBoxKey.ShortcutsEnabled = false;
			this.textBoxKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKey_KeyDown);
			// 
			// buttonClearKey
			// 
			resources.ApplyResources(this.buttonClearKey, "buttonClearKey");
			this.buttonClearKey.Name = "buttonClearKey";
			this.buttonClearKey.Click += new System.EventHandler(this.buttonClearKey_Click);
			// 
			// buttonAddMacro
			// 
			resources.ApplyResources(this.buttonAddMacro, "buttonAddMacro");
			this.buttonAddMacro.Name = "buttonAddMacro";
			this.buttonAddMacro.Click += new System.EventHandler(this.buttonAddMacro_Click);
			// 
			// buttonRemoveMacro
			// 
			resources.ApplyResources(this.buttonRemoveMacro, "buttonRemoveMacro");
			this.buttonRemoveMacro.Name = "buttonRemoveMacro";
			this.buttonRemoveMacro.Click += new System.EventHandler(this.buttonRemoveMacro_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// DlgKeypad
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.checkBoxON);
			this.Controls.Add(this.groupBoxKeys);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgKeypad";
			this.ShowInTaskbar = false;
			this.groupBoxKeys.ResumeLayout(false);
			this.groupBoxKeys.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
