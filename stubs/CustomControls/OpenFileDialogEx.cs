// Stand-in for CustomControls.Controls.OpenFileDialogEx: an open-file dialog that shows this control
// (a preview panel) beside its file list and tells it which file or folder is selected. Built as a
// plain Windows Forms dialog; OpenDialog carries the settings (folder, filter, file name, checks)
// in and the chosen file out, as on an OpenFileDialog.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CustomControls.Controls
{
    public class OpenFileDialogEx : UserControl
    {
        /// <summary>Settings and result of the dialog.</summary>
        protected OpenFileDialog dlgOpen = new OpenFileDialog();

        private Form myForm;
        private TextBox myFolderBox;
        private ListView myList;
        private TextBox myFileBox;
        private ComboBox myTypeBox;
        private string myFolder;
        private List<string[]> myFilters;

        public OpenFileDialog OpenDialog { get { return dlgOpen; } }

        /// <summary>A file was selected in the list.</summary>
        public virtual void OnFileNameChanged(string filePath) { }

        /// <summary>Another folder is shown.</summary>
        public virtual void OnFolderNameChanged(string folderName) { }

        /// <summary>The dialog closes, with or without a file.</summary>
        public virtual void OnClosingDialog() { }

        /// <summary>Shows the dialog with this control at its right; OK when a file was chosen, which is then OpenDialog.FileName.</summary>
        public DialogResult ShowDialog(IWin32Window aOwner)
        {
            myFilters = ParseFilter(dlgOpen.Filter);
            using (myForm = CreateForm())
            {
                string folder = dlgOpen.InitialDirectory;
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder)) folder = Environment.CurrentDirectory;
                ShowFolder(folder);
                try
                {
                    return myForm.ShowDialog(aOwner);
                }
                finally
                {
                    // The control belongs to its creator, not to the dialog form that is disposed here.
                    myForm.Controls.Remove(this);
                }
            }
        }

        private Form CreateForm()
        {
            Form f = new Form();
            f.Text = string.IsNullOrEmpty(dlgOpen.Title) ? "Open" : dlgOpen.Title;
            f.StartPosition = FormStartPosition.CenterParent;
            f.ShowInTaskbar = false;
            f.MinimizeBox = false;
            f.ClientSize = new Size(520 + Width, Math.Max(380, Height + 110));

            Panel top = new Panel();
            top.Dock = DockStyle.Top;
            top.Size = new Size(f.ClientSize.Width, 34);
            Label look = new Label();
            look.Text = "Look in:";
            look.AutoSize = true;
            look.Location = new Point(8, 10);
            myFolderBox = new TextBox();
            myFolderBox.Location = new Point(70, 6);
            myFolderBox.Width = f.ClientSize.Width - 70 - 90;
            myFolderBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            myFolderBox.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; ShowFolder(myFolderBox.Text); }
            };
            Button up = new Button();
            up.Text = "Up";
            up.Width = 70;
            up.Location = new Point(f.ClientSize.Width - 80, 5);
            up.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            up.Click += delegate
            {
                DirectoryInfo parent = Directory.GetParent(myFolder);
                if (parent != null) ShowFolder(parent.FullName);
            };
            top.Controls.Add(look);
            top.Controls.Add(myFolderBox);
            top.Controls.Add(up);

            Panel bottom = new Panel();
            bottom.Dock = DockStyle.Bottom;
            bottom.Size = new Size(f.ClientSize.Width, 70);
            Label name = new Label();
            name.Text = "File name:";
            name.AutoSize = true;
            name.Location = new Point(8, 10);
            myFileBox = new TextBox();
            myFileBox.Location = new Point(100, 6);
            myFileBox.Width = f.ClientSize.Width - 100 - 100;
            myFileBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Label type = new Label();
            type.Text = "Files of type:";
            type.AutoSize = true;
            type.Location = new Point(8, 40);
            myTypeBox = new ComboBox();
            myTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            myTypeBox.Location = new Point(100, 36);
            myTypeBox.Width = myFileBox.Width;
            myTypeBox.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            foreach (string[] filter in myFilters) myTypeBox.Items.Add(filter[0]);
            if (myFilters.Count > 0) myTypeBox.SelectedIndex = Math.Max(0, Math.Min(myFilters.Count - 1, dlgOpen.FilterIndex - 1));
            myTypeBox.SelectedIndexChanged += delegate { ShowFolder(myFolder); };
            Button ok = new Button();
            ok.Text = "Open";
            ok.Width = 80;
            ok.Location = new Point(f.ClientSize.Width - 90, 5);
            ok.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            ok.Click += delegate { Accept(); };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.Width = 80;
            cancel.Location = new Point(f.ClientSize.Width - 90, 35);
            cancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            cancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.Add(name);
            bottom.Controls.Add(myFileBox);
            bottom.Controls.Add(type);
            bottom.Controls.Add(myTypeBox);
            bottom.Controls.Add(ok);
            bottom.Controls.Add(cancel);

            myList = new ListView();
            myList.Dock = DockStyle.Fill;
            myList.View = View.Details;
            myList.FullRowSelect = true;
            // Only one file can be picked and only OpenDialog.FileName is set, so Multiselect on
            // OpenDialog has no effect here. An OpenFileDialog with Multiselect fills FileNames
            // with every chosen file.
            myList.MultiSelect = false;
            myList.HideSelection = false;
            myList.Columns.Add("Name", 260);
            myList.Columns.Add("Size", 80, HorizontalAlignment.Right);
            myList.Columns.Add("Modified", 130);
            myList.SelectedIndexChanged += delegate { ListSelectionChanged(); };
            myList.ItemActivate += delegate { ListItemActivated(); };

            Dock = DockStyle.Right;
            f.Controls.Add(myList);
            f.Controls.Add(this);
            f.Controls.Add(top);
            f.Controls.Add(bottom);
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            f.FormClosing += delegate { OnClosingDialog(); };
            return f;
        }

        /// <summary>"Text|*.a;*.b|Other|*.c" as pairs of description and patterns.</summary>
        private static List<string[]> ParseFilter(string aFilter)
        {
            List<string[]> list = new List<string[]>();
            string[] parts = (aFilter ?? "").Split('|');
            for (int i = 0; i + 1 < parts.Length; i += 2) list.Add(new string[] { parts[i], parts[i + 1] });
            return list;
        }

        private string[] CurrentPatterns
        {
            get
            {
                if (myTypeBox == null || myTypeBox.SelectedIndex < 0 || myTypeBox.SelectedIndex >= myFilters.Count) return new string[] { "*" };
                return myFilters[myTypeBox.SelectedIndex][1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>Case-insensitive match of a file name against wildcard patterns (* and ?).</summary>
        private static bool Matches(string aName, string[] aPatterns)
        {
            foreach (string p in aPatterns)
            {
                string rx = "^" + Regex.Escape(p.Trim()).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (Regex.IsMatch(aName, rx, RegexOptions.IgnoreCase)) return true;
                if (p.Trim() == "*.*") return true;
            }
            return false;
        }

        private void ShowFolder(string aFolder)
        {
            if (!Directory.Exists(aFolder))
            {
                if (myFolderBox != null) myFolderBox.Text = myFolder;
                return;
            }
            myFolder = Path.GetFullPath(aFolder);
            myFolderBox.Text = myFolder;
            myList.BeginUpdate();
            myList.Items.Clear();
            try
            {
                List<string> dirs = new List<string>(Directory.GetDirectories(myFolder));
                dirs.Sort(StringComparer.OrdinalIgnoreCase);
                foreach (string d in dirs)
                {
                    ListViewItem item = new ListViewItem("[" + Path.GetFileName(d) + "]");
                    item.SubItems.Add("");
                    item.SubItems.Add(Directory.GetLastWriteTime(d).ToString("g", CultureInfo.CurrentCulture));
                    item.Tag = d;
                    myList.Items.Add(item);
                }
                string[] patterns = CurrentPatterns;
                List<string> files = new List<string>(Directory.GetFiles(myFolder));
                files.Sort(StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    if (!Matches(Path.GetFileName(file), patterns)) continue;
                    FileInfo info = new FileInfo(file);
                    ListViewItem item = new ListViewItem(info.Name);
                    item.SubItems.Add((info.Length / 1024 + 1).ToString(CultureInfo.CurrentCulture) + " KB");
                    item.SubItems.Add(info.LastWriteTime.ToString("g", CultureInfo.CurrentCulture));
                    item.Tag = file;
                    myList.Items.Add(item);
                }
            }
            catch (UnauthorizedAccessException) { }
            catch (IOException) { }
            finally
            {
                myList.EndUpdate();
            }
            OnFolderNameChanged(myFolder);
        }

        private void ListSelectionChanged()
        {
            if (myList.SelectedItems.Count == 0) return;
            string path = (string)myList.SelectedItems[0].Tag;
            if (File.Exists(path))
            {
                myFileBox.Text = Path.GetFileName(path);
                OnFileNameChanged(path);
            }
        }

        private void ListItemActivated()
        {
            if (myList.SelectedItems.Count == 0) return;
            string path = (string)myList.SelectedItems[0].Tag;
            if (Directory.Exists(path)) ShowFolder(path);
            else Accept();
        }

        /// <summary>Takes the typed or selected name: a folder is opened, a file ends the dialog with OK
        /// once it passes the checks the caller asked for.</summary>
        private void Accept()
        {
            string name = myFileBox.Text.Trim();
            if (name.Length == 0) return;
            string path = Path.IsPathRooted(name) ? name : Path.Combine(myFolder, name);
            if (Directory.Exists(path))
            {
                ShowFolder(path);
                myFileBox.Text = "";
                return;
            }
            if (dlgOpen.AddExtension && Path.GetExtension(path).Length == 0 && !File.Exists(path))
            {
                foreach (string p in CurrentPatterns)
                {
                    string ext = Path.GetExtension(p.Trim());
                    if (ext.Length > 1 && ext.IndexOfAny(new char[] { '*', '?' }) < 0 && File.Exists(path + ext)) { path += ext; break; }
                }
            }
            if (dlgOpen.CheckPathExists && !Directory.Exists(Path.GetDirectoryName(path)))
            {
                MessageBox.Show(myForm, path + "\nThe path does not exist.", myForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dlgOpen.CheckFileExists && !File.Exists(path))
            {
                MessageBox.Show(myForm, path + "\nThe file was not found.", myForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The path is returned as typed or listed, so a shortcut file comes back as itself and
            // DereferenceLinks is ignored. An OpenFileDialog, with DereferenceLinks true by
            // default, returns the shortcut's target instead.
            dlgOpen.FileName = path;
            if (myTypeBox.SelectedIndex >= 0) dlgOpen.FilterIndex = myTypeBox.SelectedIndex + 1;
            myForm.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dlgOpen.Dispose();
            base.Dispose(disposing);
        }
    }
}
