/*
 * Shows the program's options as a tree of topics beside one settings page at a time. InitNodes
 * builds all twelve pages once, keeps them in myNodes and then restores the last tree position
 * saved in the document's NodeOptions. Each tree selection runs the AfterSelect handler, which
 * removes every page and adds the one for the chosen node, writing that choice back to NodeOptions
 * so the next dialog opens at the same place. The pages live as long as the dialog and are handed
 * out through getters, and help opens from the Help button or F1.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using De.Selmerex.Creator.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.Options
{
  public partial class DlgOptions : Form
  {
    /// <summary>
    /// Application object: its Document holds the saved tree position and shows help, and the
    /// object itself is passed to the view, 3D and text pages.
    /// </summary>
    private CncGraFApp myParent;
    private GeneralControl myGeneralControl;
    private MessageControl myMessageControl;
    private ViewControl myViewControl;
    private View2DControl myView2DControl;
    private View3DControl myView3DControl;
    private TextControl myTextControl;
    private FileTypeControl myFileTypeControl;
    private Din66025.FileDin66025Control myFileDin66025;
    private Hpgl.FileHpglControl myFileHpgl;
    private SiebMaier.FileSiebMaierControl myFileSiebMaier;
    private DXF.FileDxfControl myFileDxf;
    private AIEPS.FilePostscriptControl myFilePostscript;

    /// <summary>
    /// Holds every page built in InitNodes, so DelNode can take down whichever page is showing
    /// without tracking which one it is.
    /// </summary>
    private ArrayList myNodes = new ArrayList();

    #region public DlgOption(CncGraFApp aParent)
    /// <summary>
    /// myParent is set before InitializeComponent and InitNodes because InitNodes hands it to three
    /// pages and SelectNode reads the saved position through it.
    /// </summary>
    public DlgOptions(CncGraFApp aParent)
    {
      myParent = aParent;
      InitializeComponent();
      InitNodes();
    }
    #endregion public DlgOption(CncGraFApp aParent)

    #region private void InitNodes()
    /// <summary>
    /// Each page is created once here. Later selections only move these same instances in and out
    /// of Controls, so values entered on one page are kept when the user switches to another.
    /// </summary>
    private void InitNodes()
    {
      // Opens every branch so that all sub-nodes are visible when the dialog appears.
      treeViewFileTypes.ExpandAll();

      myGeneralControl = new GeneralControl();
      myNodes.Add(myGeneralControl);

      myMessageControl = new MessageControl();
      myNodes.Add(myMessageControl);

      myViewControl = new ViewControl(myParent);
      myNodes.Add(myViewControl);

      myView2DControl = new View2DControl();
      myNodes.Add(myView2DControl);

      myView3DControl = new View3DControl(myParent);
      myNodes.Add(myView3DControl);

      myTextControl = new TextControl(myParent);
      myNodes.Add(myTextControl);

      myFileTypeControl = new FileTypeControl();
      myNodes.Add(myFileTypeControl);

      myFileDin66025 = new Din66025.FileDin66025Control();
      myNodes.Add(myFileDin66025);

      myFileHpgl = new Hpgl.FileHpglControl();
      myNodes.Add(myFileHpgl);

      myFileSiebMaier = new SiebMaier.FileSiebMaierControl();
      myNodes.Add(myFileSiebMaier);

      myFileDxf = new DXF.FileDxfControl();
      myNodes.Add(myFileDxf);

      myFilePostscript = new AIEPS.FilePostscriptControl();
      myNodes.Add(myFilePostscript);

      // The file-type pages come from the importer parts without a place in this dialog; they
      // are put right of the tree like the other pages.
      foreach (Control tPage in new Control[] { myFileDin66025, myFileHpgl, myFileSiebMaier, myFileDxf, myFilePostscript })
      {
        tPage.Location = new System.Drawing.Point(treeViewFileTypes.Right + 8, 0);
      }

      // Must stay last: selecting a node raises AfterSelect, whose handler adds one of the pages
      // built above.
      SelectNode();
    }
    #endregion private void InitNodes()

    #region public GeneralControl General
    /// <summary>
    /// This getter and the ones below return the instances built in InitNodes, so they are set from
    /// construction on and carry whatever the user entered on the pages.
    /// </summary>
    public GeneralControl General
    {
      get
      {
        return myGeneralControl;
      }
    }
    #endregion public GeneralControl General

    #region public MessageControl Message
    public MessageControl Message
    {
      get
      {
        return myMessageControl;
      }
    }
    #endregion public MessageControl Message

    #region public ViewControl View
    public ViewControl View
    {
      get
      {
        return myViewControl;
      }
    }
    #endregion public ViewControl View

    #region public View2DControl View2D
    public View2DControl View2D
    {
      get
      {
        return myView2DControl;
      }
    }
    #endregion public View2DControl View2D

    #region public View3DControl View3D
    public View3DControl View3D
    {
      get
      {
        return myView3DControl;
      }
    }
    #endregion public View3DControl View3D

    #region public TextControl TextEditor
    public TextControl TextEditor
    {
      get
      {
        return myTextControl;
      }
    }
    #endregion public TextControl TextEditor

    #region public FileTypeControl FileType
    public FileTypeControl FileType
    {
      get
      {
        return myFileTypeControl;
      }
    }
    #endregion public FileTypeControl FileType

    #region public Din66025.FileDin66025Control Din66025
    public Din66025.FileDin66025Control Din66025
    {
      get
      {
        return myFileDin66025;
      }
    }
    #endregion public Din66025.FileDin66025Control Din66025

    #region public Hpgl.FileHpglControl Hpgl
    public Hpgl.FileHpglControl Hpgl
    {
      get
      {
        return myFileHpgl;
      }
    }
    #endregion public Hpgl.FileHpglControl Hpgl

    #region public SiebMaier.FileSiebMaierControl SiebMaier
    public SiebMaier.FileSiebMaierControl SiebMaier
    {
      get
      {
        return myFileSiebMaier;
      }
    }
    #endregion public SiebMaier.FileSiebMaierControl SiebMaier

    #region public DXF.FileDxfControl DXF
    public DXF.FileDxfControl DXF
    {
      get
      {
        return myFileDxf;
      }
    }
    #endregion public DXF.FileDxfControl DXF

    #region public AIEPS.FilePostscriptControl Postscript
    public AIEPS.FilePostscriptControl Postscript
    {
      get
      {
        return myFilePostscript;
      }
    }
    #endregion public AIEPS.FilePostscriptControl Postscript

    #region public ArrayList SpeedList
    /// <summary>
    /// Write-only: the list goes straight to the Din66025 page, which already exists once the
    /// constructor has run.
    /// </summary>
    public ArrayList SpeedList
    {
      set
      {
        myFileDin66025.SpeedList = value;
      }
    }
    #endregion public ArrayList SpeedList

    #region DlgOption - Events
    #region private void buttonOK_Click(object sender, System.EventArgs e)
    /// <summary>
    /// The button's DialogResult is OK, so a modal caller gets OK after Close. Nothing is saved
    /// here; the values stay in the pages for the caller to read.
    /// </summary>
    private void buttonOK_Click(object sender, System.EventArgs e)
    {
      Close();
    }
    #endregion private void buttonOK_Click(object sender, System.EventArgs e)

    #region protected override void OnKeyDown(KeyEventArgs e)
    /// <summary>
    /// KeyPreview is on, so F1 reaches the form even while a page control has focus. It opens the
    /// same topic as the Help button, and base.OnKeyDown still raises KeyDown.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        myParent.Document.ShowHelp(@"Options.htm", this);
      }
      base.OnKeyDown(e);
    }
    #endregion protected override void OnKeyDown(KeyEventArgs e)

    #region private void buttonHelp_Click(object sender, System.EventArgs e)
    private void buttonHelp_Click(object sender, System.EventArgs e)
    {
      myParent.Document.ShowHelp("Options.htm", this);
    }
    #endregion private void buttonHelp_Click(object sender, System.EventArgs e)

    #region private void treeViewFileTypes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    /// <summary>
    /// DelNode runs first on every selection, so at most one page is on the form. A node without a
    /// parent is a topic; for a child node, the parent's Index decides whether it is a View or a
    /// File sub-page. A child under any other topic gets no page, leaving only the tree and the
    /// buttons.
    /// </summary>
    private void treeViewFileTypes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      DelNode();
      if (treeViewFileTypes.SelectedNode.Parent == null)
      {
        SetNode();
      }
      else
      {
        switch (treeViewFileTypes.SelectedNode.Parent.Index)
        {
          case (int)NodeOptions.Nodes.eView:
            SetViewSubNode();
            break;

          case (int)NodeOptions.Nodes.eFile:
            SetFilesSubNode();
            break;
        }
      }
    }
    #endregion private void treeViewFileTypes_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    #endregion DlgOption - Events

    #region private void SelectNode()
    /// <summary>
    /// Restores the saved position. SelectedSubNode -1 means a topic was shown last; otherwise both
    /// numbers index into the tree. For example, SelectedNode 4 with SelectedSubNode 1 picks the
    /// second child of the fifth topic. The saved numbers must be valid indices for the tree loaded
    /// from the resources.
    /// </summary>
    private void SelectNode()
    {
      if (myParent.Document.Settings.NodeOptions.SelectedSubNode == -1)
      {
        treeViewFileTypes.SelectedNode = treeViewFileTypes.Nodes[myParent.Document.Settings.NodeOptions.SelectedNode];
      }
      else
      {
        treeViewFileTypes.SelectedNode = treeViewFileTypes.Nodes[myParent.Document.Settings.NodeOptions.SelectedNode].Nodes[myParent.Document.Settings.NodeOptions.SelectedSubNode];
      }
    }
    #endregion private void SelectNode()

    #region private void DelNode()
    /// <summary>
    /// Removes all twelve pages from the form's Controls; removing a page that is not showing
    /// leaves the collection unchanged.
    /// </summary>
    private void DelNode()
    {
      foreach (object tNode in myNodes)
      {
        this.Controls.Remove((Control)tNode);
      }
    }
    #endregion private void DelNode()

    #region private void SetNode()
    /// <summary>
    /// Top-level positions are compared with the Nodes enum values, so the topic order in the
    /// resources must match that enum. Each case saves the topic with NodesFile.eNone as its
    /// sub-node and adds the topic's page.
    /// </summary>
    private void SetNode()
    {
      switch (treeViewFileTypes.SelectedNode.Index)
      {
        case (int)NodeOptions.Nodes.eGeneral:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eGeneral, NodeOptions.NodesFile.eNone);
          this.Controls.Add(myGeneralControl);
          break;

        case (int)NodeOptions.Nodes.eMessage:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eMessage, NodeOptions.NodesFile.eNone);
          this.Controls.Add(myMessageControl);
          break;

        case (int)NodeOptions.Nodes.eView:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eView, NodeOptions.NodesFile.eNone);
          this.Controls.Add(myViewControl);
          break;

        case (int)NodeOptions.Nodes.eTextEditor:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eTextEditor, NodeOptions.NodesFile.eNone);
          this.Controls.Add(myTextControl);
          break;

        case (int)NodeOptions.Nodes.eFile:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.eNone);
          this.Controls.Add(myFileTypeControl);
          break;
      }
    }
    #endregion private void SetNode()

    #region private void SetViewSubNode()
    /// <summary>
    /// SelectedNode.Index is the position inside the View branch and is matched against NodesView.
    /// The saved pair is View plus the chosen 2D or 3D sub-node.
    /// </summary>
    private void SetViewSubNode()
    {
      switch (treeViewFileTypes.SelectedNode.Index)
      {
        case (int)NodeOptions.NodesView.e2D:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eView, NodeOptions.NodesView.e2D);
          this.Controls.Add(myView2DControl);
          break;

        case (int)NodeOptions.NodesView.e3D:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eView, NodeOptions.NodesView.e3D);
          this.Controls.Add(myView3DControl);
          break;

      }
    }
    #endregion private void SetViewSubNode()

    #region private void SetFilesSubNode()
    /// <summary>
    /// The File branch works the same way: the child's position is matched against NodesFile, saved
    /// together with the File topic, and the matching format page is added. The order of the File
    /// children in the resources must follow NodesFile.
    /// </summary>
    private void SetFilesSubNode()
    {
      switch (treeViewFileTypes.SelectedNode.Index)
      {
        case (int)NodeOptions.NodesFile.eDin66025:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.eDin66025);
          this.Controls.Add(myFileDin66025);
          break;

        case (int)NodeOptions.NodesFile.eHpgl:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.eHpgl);
          this.Controls.Add(myFileHpgl);
          break;

        case (int)NodeOptions.NodesFile.eSiebMaier:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.eSiebMaier);
          this.Controls.Add(myFileSiebMaier);
          break;

        case (int)NodeOptions.NodesFile.eDxf:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.eDxf);
          this.Controls.Add(myFileDxf);
          break;

        case (int)NodeOptions.NodesFile.ePostscript:
          myParent.Document.Settings.NodeOptions.Select(NodeOptions.Nodes.eFile, NodeOptions.NodesFile.ePostscript);
          this.Controls.Add(myFilePostscript);
          break;
      }
    }
    #endregion private void SetFilesSubNode()
  }
}
