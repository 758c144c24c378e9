// Stand-in for ActiproSoftware.SyntaxEditor.CodeSnippetFolder, CodeSnippetTypes and the code snippet
// pop-up: a folder of snippet files (*.snippet, the Visual Studio code snippet XML: Header/Title,
// Snippet/Declarations/Literal with ID and Default, Snippet/Code with $ID$, $end$ and $selected$),
// read when first shown; sub-folders become sub-menus. The pop-up is a menu at the caret; choosing
// a snippet inserts its code at the offset given (one undo step), with the caret at $end$.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor
{
    [Flags]
    public enum CodeSnippetTypes
    {
        Expansion = 1
    }

    public class CodeSnippetFolder
    {
        private readonly string myName;
        private readonly string myPath;
        private List<CodeSnippet> mySnippets;
        private List<CodeSnippetFolder> myFolders;

        public CodeSnippetFolder(string name, string path)
        {
            myName = name;
            myPath = path;
        }

        internal string Name
        {
            get { return myName; }
        }

        internal List<CodeSnippet> Snippets
        {
            get { Load(); return mySnippets; }
        }

        internal List<CodeSnippetFolder> Folders
        {
            get { Load(); return myFolders; }
        }

        private void Load()
        {
            if (mySnippets != null)
                return;
            mySnippets = new List<CodeSnippet>();
            myFolders = new List<CodeSnippetFolder>();
            string dir = Document.LocalPath(myPath);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                return;
            string[] subs = Directory.GetDirectories(dir);
            Array.Sort(subs, StringComparer.OrdinalIgnoreCase);
            foreach (string sub in subs)
                myFolders.Add(new CodeSnippetFolder(Path.GetFileName(sub), sub));
            string[] files = Directory.GetFiles(dir, "*.snippet");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                try
                {
                    mySnippets.AddRange(CodeSnippet.Read(file));
                }
                catch (XmlException)
                {
                    // a file that is no snippet XML is left out of the menu
                }
            }
        }
    }

    /// <summary>One snippet of a snippet file.</summary>
    internal sealed class CodeSnippet
    {
        public string Title = "";
        public string Description = "";
        public bool IsExpansion = true;
        public string Code = "";
        public string Delimiter = "$";
        public readonly Dictionary<string, string> Literals = new Dictionary<string, string>();

        private static XmlElement Child(XmlNode aParent, string aLocalName)
        {
            if (aParent == null)
                return null;
            foreach (XmlNode n in aParent.ChildNodes)
                if (n is XmlElement && n.LocalName == aLocalName)
                    return (XmlElement)n;
            return null;
        }

        private static List<XmlElement> Children(XmlNode aParent, string aLocalName)
        {
            List<XmlElement> list = new List<XmlElement>();
            if (aParent != null)
                foreach (XmlNode n in aParent.ChildNodes)
                    if (n is XmlElement && n.LocalName == aLocalName)
                        list.Add((XmlElement)n);
            return list;
        }

        public static List<CodeSnippet> Read(string aFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(aFile);
            List<XmlElement> elements = new List<XmlElement>();
            XmlElement root = doc.DocumentElement;
            if (root != null && root.LocalName == "CodeSnippet")
                elements.Add(root);
            else if (root != null)
                elements.AddRange(Children(root, "CodeSnippet"));
            List<CodeSnippet> list = new List<CodeSnippet>();
            foreach (XmlElement e in elements)
            {
                CodeSnippet s = new CodeSnippet();
                XmlElement header = Child(e, "Header");
                XmlElement title = Child(header, "Title");
                s.Title = title != null ? title.InnerText.Trim() : Path.GetFileNameWithoutExtension(aFile);
                XmlElement description = Child(header, "Description");
                if (description != null)
                    s.Description = description.InnerText.Trim();
                XmlElement types = Child(header, "SnippetTypes");
                if (types != null)
                {
                    s.IsExpansion = false;
                    foreach (XmlElement t in Children(types, "SnippetType"))
                        if (t.InnerText.Trim() == "Expansion")
                            s.IsExpansion = true;
                }
                XmlElement snippet = Child(e, "Snippet");
                foreach (XmlElement literal in Children(Child(snippet, "Declarations"), "Literal"))
                {
                    XmlElement id = Child(literal, "ID");
                    XmlElement def = Child(literal, "Default");
                    if (id != null)
                        s.Literals[id.InnerText.Trim()] = def != null ? def.InnerText : id.InnerText.Trim();
                }
                XmlElement code = Child(snippet, "Code");
                if (code != null)
                {
                    s.Code = Document.Normalize(code.InnerText);
                    if (code.GetAttribute("Delimiter").Length > 0)
                        s.Delimiter = code.GetAttribute("Delimiter");
                }
                list.Add(s);
            }
            return list;
        }

        /// <summary>The code with its literals filled in; aCaret is where $end$ stood (or the end).</summary>
        public string Expand(out int aCaret)
        {
            StringBuilder sb = new StringBuilder();
            aCaret = -1;
            int pos = 0;
            string d = Delimiter;
            while (pos < Code.Length)
            {
                int open = Code.IndexOf(d, pos, StringComparison.Ordinal);
                int close = open < 0 ? -1 : Code.IndexOf(d, open + d.Length, StringComparison.Ordinal);
                if (open < 0 || close < 0)
                {
                    sb.Append(Code, pos, Code.Length - pos);
                    break;
                }
                sb.Append(Code, pos, open - pos);
                string id = Code.Substring(open + d.Length, close - open - d.Length);
                string value;
                if (id.Length == 0)
                    sb.Append(d);
                else if (id == "end")
                    aCaret = sb.Length;
                else if (id == "selected")
                {
                }
                else if (Literals.TryGetValue(id, out value))
                    sb.Append(value);
                else
                    sb.Append(d).Append(id).Append(d);
                pos = close + d.Length;
            }
            if (aCaret < 0)
                aCaret = sb.Length;
            return sb.ToString();
        }
    }

    /// <summary>The code snippet pop-up of an editor.</summary>
    public class IntelliPromptCodeSnippets
    {
        private readonly SyntaxEditor myEditor;
        private ContextMenuStrip myPopup;

        internal IntelliPromptCodeSnippets(SyntaxEditor aEditor)
        {
            myEditor = aEditor;
        }

        /// <summary>Shows the snippets of the folder (of the given types) at the caret, under the label; the chosen one is inserted at aOffset.</summary>
        public void ShowInsertSnippetPopup(int offset, string label, CodeSnippetFolder folder, CodeSnippetTypes types)
        {
            if (folder == null)
                throw new ArgumentNullException("folder");
            if (myEditor.Document.ReadOnly)
                return;
            if (myPopup != null)
                myPopup.Dispose();
            myPopup = new ContextMenuStrip();
            ToolStripMenuItem header = new ToolStripMenuItem(label);
            header.Enabled = false;
            myPopup.Items.Add(header);
            myPopup.Items.Add(new ToolStripSeparator());
            if (AddItems(myPopup.Items, folder, types, offset) == 0)
            {
                ToolStripMenuItem none = new ToolStripMenuItem("-");
                none.Enabled = false;
                myPopup.Items.Add(none);
            }
            EditorView view = myEditor.SelectedView;
            TextBox tb = view.myTextBox;
            Point p = tb.IsHandleCreated ? tb.GetPositionFromCharIndex(view.ToTextBoxIndex(offset)) : Point.Empty;
            if (p.X < 0 || p.Y < 0 || p.X > tb.Width || p.Y > tb.Height)
                p = Point.Empty;
            p.Y += tb.Font.Height;
            myPopup.Show(tb, p);
        }

        private int AddItems(ToolStripItemCollection aItems, CodeSnippetFolder aFolder, CodeSnippetTypes aTypes, int aOffset)
        {
            int count = 0;
            foreach (CodeSnippetFolder sub in aFolder.Folders)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(sub.Name);
                if (AddItems(item.DropDownItems, sub, aTypes, aOffset) > 0)
                {
                    aItems.Add(item);
                    count++;
                }
            }
            foreach (CodeSnippet snippet in aFolder.Snippets)
            {
                if ((aTypes & CodeSnippetTypes.Expansion) == 0 || !snippet.IsExpansion)
                    continue;
                CodeSnippet chosen = snippet;
                ToolStripMenuItem item = new ToolStripMenuItem(snippet.Title, null, delegate { Insert(aOffset, chosen); });
                item.ToolTipText = snippet.Description;
                aItems.Add(item);
                count++;
            }
            return count;
        }

        private void Insert(int aOffset, CodeSnippet aSnippet)
        {
            Document doc = myEditor.Document;
            if (doc.ReadOnly)
                return;
            int caret;
            string text = aSnippet.Expand(out caret);
            aOffset = Math.Max(0, Math.Min(aOffset, doc.myText.Length));
            doc.UndoRedo.myBarrier = true;
            doc.Replace(aOffset, 0, text, null, true, aOffset + caret);
            doc.UndoRedo.myBarrier = true;
        }
    }
}
