// Stand-in for TD.SandDock.SandDockManager: knows the dock containers and windows of one form, keeps
// the edge bars of auto-hidden windows, pops an auto-hidden group out on demand, names the active
// document, and saves/restores the whole layout as XML (GetLayout/SetLayout) in the form the main
// program stores in its settings: <Layout> with <Window Guid=… DockedSize=… LastFixedDockLocation=…/>
// entries and <Container Dock=… ContentSize=…> elements holding SplitLayoutSystem/ControlLayoutSystem
// trees whose <Control Guid=…/> entries name the windows by their Guid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TD.SandDock
{
    public class SandDockManager : Component
    {
        internal static readonly Rendering.RendererBase DefaultRenderer = new Rendering.Office2003Renderer();

        private Control myDockSystemContainer;
        private Form myOwnerForm;
        private Rendering.RendererBase myRenderer = new Rendering.Office2003Renderer();
        private Rendering.BorderStyle myBorderStyle = Rendering.BorderStyle.Flat;
        internal readonly List<DockContainer> myContainers = new List<DockContainer>();
        internal readonly List<DockControl> myControls = new List<DockControl>();
        internal readonly HashSet<DockControl> myTransit = new HashSet<DockControl>();
        internal ControlLayoutSystem myPopped;
        private readonly Dictionary<DockStyle, AutoHideBar> myBars = new Dictionary<DockStyle, AutoHideBar>();
        private bool myUpdatingBars;

        public SandDockManager()
        {
        }

        /// <summary>The control (the main form) whose edges the containers dock to.</summary>
        public Control DockSystemContainer
        {
            get { return myDockSystemContainer; }
            set
            {
                if (myDockSystemContainer != null)
                    myDockSystemContainer.ControlAdded -= new ControlEventHandler(HostControlAdded);
                myDockSystemContainer = value;
                if (myDockSystemContainer != null)
                    myDockSystemContainer.ControlAdded += new ControlEventHandler(HostControlAdded);
                UpdateBars();
            }
        }

        public Form OwnerForm
        {
            get { return myOwnerForm; }
            set { myOwnerForm = value; }
        }

        public Rendering.RendererBase Renderer
        {
            get { return myRenderer; }
            set
            {
                myRenderer = value ?? new Rendering.Office2003Renderer();
                Repaint();
            }
        }

        /// <summary>Border around the documents.</summary>
        public Rendering.BorderStyle BorderStyle
        {
            get { return myBorderStyle; }
            set
            {
                myBorderStyle = value;
                foreach (DockContainer c in myContainers)
                    if (c.IsDocumentContainer)
                        c.UpdateState();
            }
        }

        /// <summary>The document shown in the document container, or null.</summary>
        public TabbedDocument ActiveTabbedDocument
        {
            get
            {
                foreach (DockContainer c in myContainers)
                {
                    if (!c.IsDocumentContainer || c.IsDisposed)
                        continue;
                    foreach (ControlLayoutSystem g in c.myGroups)
                        if (g.mySelected is TabbedDocument)
                            return (TabbedDocument)g.mySelected;
                }
                return null;
            }
        }

        internal void Register(DockContainer aContainer)
        {
            if (!myContainers.Contains(aContainer))
                myContainers.Add(aContainer);
            foreach (Control c in aContainer.Controls)
                if (c is DockControl)
                    RegisterControl((DockControl)c);
            UpdateBars();
        }

        internal void Unregister(DockContainer aContainer)
        {
            myContainers.Remove(aContainer);
            if (myPopped != null && myPopped.myContainer == aContainer)
                myPopped = null;
        }

        internal void RegisterControl(DockControl aControl)
        {
            if (!myControls.Contains(aControl))
                myControls.Add(aControl);
            aControl.myManager = this;
        }

        private void Repaint()
        {
            foreach (DockContainer c in myContainers)
                c.Invalidate(true);
            foreach (AutoHideBar bar in myBars.Values)
                bar.Invalidate();
        }

        private void HostControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is DockContainer)
                UpdateBars();
        }

        /// <summary>Shows an auto-hidden group in its container until the focus leaves it.</summary>
        internal void Pop(ControlLayoutSystem aGroup)
        {
            ControlLayoutSystem old = myPopped;
            myPopped = aGroup;
            if (old != null && old != aGroup && old.myContainer != null)
                old.myContainer.UpdateState();
            if (aGroup.myContainer != null)
                aGroup.myContainer.UpdateState();
        }

        internal void Unpop()
        {
            ControlLayoutSystem old = myPopped;
            myPopped = null;
            if (old != null && old.myContainer != null)
                old.myContainer.UpdateState();
        }

        /// <summary>A tab of the edge bar was clicked: pop its group out with that window, or hide it again.</summary>
        internal void BarClick(ControlLayoutSystem aGroup, DockControl aControl)
        {
            if (myPopped == aGroup && aGroup.mySelected == aControl)
            {
                Unpop();
                return;
            }
            aGroup.Select(aControl);
            Pop(aGroup);
            aControl.Activate();
        }

        private static DockStyle Edge(DockStyle aDock)
        {
            return aDock == DockStyle.Fill || aDock == DockStyle.None ? DockStyle.Right : aDock;
        }

        /// <summary>Puts the tabs of all auto-hidden groups on the bar of their edge.</summary>
        internal void UpdateBars()
        {
            Control host = myDockSystemContainer;
            if (host == null || myUpdatingBars)
                return;
            myUpdatingBars = true;
            try
            {
                foreach (DockStyle edge in new DockStyle[] { DockStyle.Left, DockStyle.Right, DockStyle.Top, DockStyle.Bottom })
                {
                    List<ControlLayoutSystem> groups = new List<ControlLayoutSystem>();
                    foreach (DockContainer c in myContainers)
                    {
                        if (c.IsDocumentContainer || c.IsDisposed || c.Parent != host || Edge(c.Dock) != edge)
                            continue;
                        foreach (ControlLayoutSystem g in c.myGroups)
                            if (g.Collapsed && !g.IsEmpty)
                                groups.Add(g);
                    }
                    AutoHideBar bar;
                    myBars.TryGetValue(edge, out bar);
                    if (groups.Count == 0)
                    {
                        if (bar != null)
                            bar.SetGroups(groups);
                        continue;
                    }
                    if (bar == null || bar.IsDisposed)
                    {
                        bar = new AutoHideBar(this, edge);
                        myBars[edge] = bar;
                        host.Controls.Add(bar);
                    }
                    bar.SetGroups(groups);
                    PlaceBar(host, bar);
                }
            }
            finally
            {
                myUpdatingBars = false;
            }
        }

        /// <summary>Keeps the bar docked just outside the dock containers (inside menus and status bars).</summary>
        private void PlaceBar(Control aHost, AutoHideBar aBar)
        {
            int max = -1;
            foreach (DockContainer c in myContainers)
                if (c.Parent == aHost)
                    max = Math.Max(max, aHost.Controls.IndexOf(c));
            int current = aHost.Controls.IndexOf(aBar);
            if (max < 0 || current < 0)
                return;
            if (current < max)
                aHost.Controls.SetChildIndex(aBar, max);
            else if (current > max + 1)
                aHost.Controls.SetChildIndex(aBar, max + 1);
        }

        /// <summary>Adds a new container to the form, docked inside the existing ones.</summary>
        private void AddToHost(DockContainer aContainer)
        {
            Control host = myDockSystemContainer ?? myOwnerForm;
            if (host == null)
                throw new InvalidOperationException("SandDockManager has no DockSystemContainer.");
            host.Controls.Add(aContainer);
            int documentIndex = -1;
            foreach (DockContainer c in myContainers)
                if (c.IsDocumentContainer && c.Parent == host)
                    documentIndex = host.Controls.IndexOf(c);
            if (aContainer.IsDocumentContainer)
                host.Controls.SetChildIndex(aContainer, 0);
            else if (documentIndex >= 0)
                host.Controls.SetChildIndex(aContainer, documentIndex + 1);
        }

        /// <summary>Opens a window whose old place is gone: documents go to the document container, windows to a new container at their last edge.</summary>
        internal void CreateContainerFor(DockControl aControl)
        {
            DockContainer container = null;
            if (aControl is TabbedDocument)
            {
                foreach (DockContainer c in myContainers)
                    if (c.IsDocumentContainer && !c.IsDisposed)
                    {
                        container = c;
                        break;
                    }
                if (container == null)
                {
                    container = new DocumentContainer();
                    AddToHost(container);
                    container.Manager = this;
                }
            }
            else
            {
                container = new DockContainer();
                container.Dock = Edge(aControl.myLastDock);
                container.ContentSize = aControl.myLastDockedSize;
                AddToHost(container);
                container.Manager = this;
            }
            ControlLayoutSystem group = container.myGroups.Count > 0 ? container.myGroups[0] : null;
            if (group == null)
            {
                group = container.NewGroup();
                group.myContainer = container;
                container.myGroups.Add(group);
            }
            container.PlaceControl(aControl);
            group.Insert(group.myControls.Count, aControl);
            container.UpdateState();
        }

        #region layout as XML

        private static string SizeText(SizeF aSize)
        {
            return ((int)aSize.Width).ToString(CultureInfo.InvariantCulture) + ", " + ((int)aSize.Height).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>The current layout of the docking windows as XML.</summary>
        public string GetLayout()
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter xw = XmlWriter.Create(new StringWriter(sb, CultureInfo.InvariantCulture), settings))
            {
                xw.WriteStartDocument();
                xw.WriteStartElement("Layout");
                foreach (DockControl w in myControls)
                {
                    if (!(w is DockableWindow) || w.IsDisposed)
                        continue;
                    DockContainer c = w.myGroup != null ? w.myGroup.myContainer : null;
                    xw.WriteStartElement("Window");
                    xw.WriteAttributeString("Guid", w.Guid.ToString());
                    xw.WriteAttributeString("DockedSize", (c != null ? c.ContentSize : w.myLastDockedSize).ToString(CultureInfo.InvariantCulture));
                    xw.WriteAttributeString("FloatingSize", SizeText(w.FloatingSize));
                    xw.WriteAttributeString("LastOpenDockSituation", c != null ? "Docked" : "None");
                    xw.WriteAttributeString("LastFixedDockLocation", Edge(c != null ? c.Dock : w.myLastDock).ToString());
                    xw.WriteEndElement();
                }
                foreach (DockContainer c in myContainers)
                {
                    if (c.IsDocumentContainer || c.IsDisposed)
                        continue;
                    List<ControlLayoutSystem> groups = c.myGroups.FindAll(g => !g.IsEmpty);
                    if (groups.Count == 0)
                        continue;
                    xw.WriteStartElement("Container");
                    xw.WriteAttributeString("Dock", ((int)c.Dock).ToString(CultureInfo.InvariantCulture));
                    xw.WriteAttributeString("ContentSize", c.ContentSize.ToString(CultureInfo.InvariantCulture));
                    xw.WriteStartElement("SplitLayoutSystem");
                    xw.WriteAttributeString("WorkingSize", SizeText(new SizeF(c.Width, c.Height)));
                    xw.WriteAttributeString("SplitMode", ((int)c.mySplitMode).ToString(CultureInfo.InvariantCulture));
                    foreach (ControlLayoutSystem g in groups)
                    {
                        xw.WriteStartElement("ControlLayoutSystem");
                        xw.WriteAttributeString("WorkingSize", SizeText(g.myWorkingSize));
                        xw.WriteAttributeString("Guid", g.myGuid.ToString());
                        xw.WriteAttributeString("Collapsed", g.Collapsed ? "1" : "0");
                        xw.WriteAttributeString("SelectedControl", (g.mySelected != null ? g.mySelected.Guid : Guid.Empty).ToString());
                        xw.WriteStartElement("Controls");
                        foreach (DockControl w in g.myControls)
                        {
                            xw.WriteStartElement("Control");
                            xw.WriteAttributeString("Guid", w.Guid.ToString());
                            xw.WriteEndElement();
                        }
                        xw.WriteEndElement();
                        xw.WriteEndElement();
                    }
                    xw.WriteEndElement();
                    xw.WriteEndElement();
                }
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
            return sb.ToString();
        }

        private sealed class GroupSpec
        {
            public Guid Guid;
            public bool Collapsed;
            public Guid Selected;
            public SizeF WorkingSize;
            public readonly List<DockControl> Controls = new List<DockControl>();
        }

        private sealed class ContainerSpec
        {
            public DockStyle Dock;
            public int ContentSize;
            public Orientation SplitMode;
            public readonly List<GroupSpec> Groups = new List<GroupSpec>();
        }

        private static string Attribute(XmlElement aElement, string aName, bool aRequired)
        {
            XmlAttribute a = aElement.Attributes[aName];
            if (a == null && aRequired)
                throw new FormatException("Layout: <" + aElement.Name + "> lacks the attribute " + aName + ".");
            return a == null ? null : a.Value;
        }

        private static int IntAttribute(XmlElement aElement, string aName, int aDefault)
        {
            string s = Attribute(aElement, aName, false);
            return s == null ? aDefault : int.Parse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static DockStyle ParseDock(string aText)
        {
            DockStyle dock = (DockStyle)Enum.Parse(typeof(DockStyle), aText.Trim(), true);
            if (!Enum.IsDefined(typeof(DockStyle), dock))
                throw new FormatException("Layout: unknown dock location " + aText + ".");
            return dock;
        }

        private static SizeF ParseSize(string aText)
        {
            if (aText == null)
                return new SizeF(250, 400);
            string[] parts = aText.Split(',');
            if (parts.Length != 2)
                throw new FormatException("Layout: bad size " + aText + ".");
            return new SizeF(float.Parse(parts[0].Trim(), CultureInfo.InvariantCulture), float.Parse(parts[1].Trim(), CultureInfo.InvariantCulture));
        }

        private void CollectGroups(XmlElement aElement, ContainerSpec aSpec, Dictionary<Guid, DockControl> aWindows)
        {
            foreach (XmlNode n in aElement.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null)
                    continue;
                if (e.Name == "SplitLayoutSystem")
                    CollectGroups(e, aSpec, aWindows);
                else if (e.Name == "ControlLayoutSystem")
                {
                    GroupSpec g = new GroupSpec();
                    string guid = Attribute(e, "Guid", false);
                    g.Guid = guid == null ? Guid.NewGuid() : new Guid(guid);
                    g.Collapsed = Attribute(e, "Collapsed", false) == "1";
                    string selected = Attribute(e, "SelectedControl", false);
                    g.Selected = selected == null ? Guid.Empty : new Guid(selected);
                    g.WorkingSize = ParseSize(Attribute(e, "WorkingSize", false));
                    foreach (XmlNode cn in e.SelectNodes("Controls/Control"))
                    {
                        DockControl w;
                        if (aWindows.TryGetValue(new Guid(Attribute((XmlElement)cn, "Guid", true)), out w) && !g.Controls.Contains(w))
                            g.Controls.Add(w);
                    }
                    aSpec.Groups.Add(g);
                }
            }
        }

        /// <summary>Restores a layout saved by GetLayout. The layout is read whole before anything moves; a bad one throws and changes nothing.</summary>
        public void SetLayout(string aLayout)
        {
            if (aLayout == null)
                throw new ArgumentNullException("aLayout");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(aLayout);
            XmlElement root = doc.DocumentElement;
            if (root == null || root.Name != "Layout")
                throw new FormatException("Layout: the root element is not <Layout>.");

            Dictionary<Guid, DockControl> windows = new Dictionary<Guid, DockControl>();
            foreach (DockControl w in myControls)
                if (!w.IsDisposed && !windows.ContainsKey(w.Guid))
                    windows.Add(w.Guid, w);

            List<KeyValuePair<DockControl, XmlElement>> listed = new List<KeyValuePair<DockControl, XmlElement>>();
            foreach (XmlNode n in root.SelectNodes("Window"))
            {
                XmlElement e = (XmlElement)n;
                DockControl w;
                if (windows.TryGetValue(new Guid(Attribute(e, "Guid", true)), out w))
                    listed.Add(new KeyValuePair<DockControl, XmlElement>(w, e));
                string location = Attribute(e, "LastFixedDockLocation", false);
                if (location != null)
                    ParseDock(location);
                IntAttribute(e, "DockedSize", 0);
            }
            List<ContainerSpec> specs = new List<ContainerSpec>();
            HashSet<DockControl> placed = new HashSet<DockControl>();
            foreach (XmlNode n in root.SelectNodes("Container"))
            {
                XmlElement e = (XmlElement)n;
                ContainerSpec spec = new ContainerSpec();
                spec.Dock = ParseDock(Attribute(e, "Dock", true));
                spec.ContentSize = IntAttribute(e, "ContentSize", 250);
                XmlElement top = e.SelectSingleNode("SplitLayoutSystem") as XmlElement;
                spec.SplitMode = top != null && IntAttribute(top, "SplitMode", 0) == 1 ? Orientation.Vertical : Orientation.Horizontal;
                CollectGroups(e, spec, windows);
                foreach (GroupSpec g in spec.Groups)
                {
                    g.Controls.RemoveAll(w => placed.Contains(w));
                    foreach (DockControl w in g.Controls)
                        placed.Add(w);
                }
                specs.Add(spec);
            }

            // apply
            myPopped = null;
            foreach (KeyValuePair<DockControl, XmlElement> entry in listed)
            {
                string location = Attribute(entry.Value, "LastFixedDockLocation", false);
                if (location != null)
                    entry.Key.myLastDock = Edge(ParseDock(location));
                entry.Key.myLastDockedSize = IntAttribute(entry.Value, "DockedSize", entry.Key.myLastDockedSize);
            }
            HashSet<DockContainer> touched = new HashSet<DockContainer>();
            foreach (DockControl w in placed)
            {
                myTransit.Add(w);
                if (w.myGroup != null)
                {
                    if (w.myGroup.myContainer != null)
                        touched.Add(w.myGroup.myContainer);
                    w.myGroup.Remove(w);
                }
                w.myPendingCollapsed = false;
            }
            try
            {
                foreach (KeyValuePair<DockControl, XmlElement> entry in listed)
                    if (!placed.Contains(entry.Key) && entry.Key.IsOpen)
                        entry.Key.Close();

                List<DockContainer> free = myContainers.FindAll(c => !c.IsDocumentContainer && !c.IsDisposed && c.myGroups.TrueForAll(g => g.IsEmpty));
                foreach (ContainerSpec spec in specs)
                {
                    List<ControlLayoutSystem> groups = new List<ControlLayoutSystem>();
                    foreach (GroupSpec gs in spec.Groups)
                    {
                        if (gs.Controls.Count == 0)
                            continue;
                        DockControl selected = gs.Controls.Find(w => w.Guid == gs.Selected);
                        ControlLayoutSystem g = new ControlLayoutSystem(gs.WorkingSize, gs.Controls.ToArray(), selected);
                        g.myGuid = gs.Guid;
                        g.myCollapsed = gs.Collapsed;
                        groups.Add(g);
                    }
                    if (groups.Count == 0)
                        continue;
                    DockContainer container = free.Find(c => c.Dock == spec.Dock);
                    if (container != null)
                        free.Remove(container);
                    else
                    {
                        container = new DockContainer();
                        container.Dock = spec.Dock;
                        AddToHost(container);
                        container.Manager = this;
                    }
                    container.ContentSize = spec.ContentSize;
                    container.SetGroups(spec.SplitMode, groups);
                    touched.Add(container);
                }
            }
            finally
            {
                myTransit.Clear();
            }
            foreach (DockContainer c in myContainers.ToArray())
                c.UpdateState();
            UpdateBars();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DockSystemContainer = null;
            base.Dispose(disposing);
        }
    }
}
