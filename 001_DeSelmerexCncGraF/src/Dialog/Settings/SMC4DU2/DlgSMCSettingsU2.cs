/*
 * A modal settings dialog for a machine controller pairs a tree view with a fixed set of page
 * controls, and selecting a tree node shows the matching page in the form. The constructor builds
 * every page once and restores the last selected node from the document's NodeMachineSettings. It
 * then has an Updater copy the document settings into the pages. OK and Apply send the page values
 * back through the same Updater, and the wizard button rebuilds the settings and reloads the
 * pages. Each handled selection is written to NodeMachineSettings, and the constructor reads it
 * back to pick the starting node.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections;

using De.Selmerex.CncGraF.Document;
using De.Selmerex.CncGraF.Dialog.Settings;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2 {
	/// <summary>
	/// Each page control is exposed through a read-only property, so outside code, such as the
	/// Updater that receives this form, can reach any page whether or not it is shown.
	/// </summary>
	public class DlgSMCSettingsU2 : System.Windows.Forms.Form , De.Selmerex.CncGraF.Dialog.Settings.SMC4D.IDlgSMCSettings {
		private System.Windows.Forms.TreeView treeViewSelection;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelNavigation;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonSMCAssist;
   
    /// <summary>
    /// Built in the constructor only after InitNodes, so every page property returns a created
    /// control by the time UpdateToDlgSMCSettings receives this form.
    /// </summary>
    private Updater             myUpdater;
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.BacklashU2 myBacklash;                   // backlash
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AxisU2 myAxis;                           // Axis
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PinsPortAU2 myPins;                       // Pins
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.SpeedsU2 mySpeeds;                       // Speeds
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.MeasureSpeedsU2 myMeasureSpeeds;         // MeasureSpeeds
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2 myAutoTool;                   // AutoTool    
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury myAutoToolU2Secury;     
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.HightSensorU2 myHightSensor;             // HightSensor
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.RotateAxisU2 myRotateAxis;               // RotateAxis
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.TangentialAxisU2 myTangentialAxis;       // TangentialAxis
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.Z2U2 myZ2;                               // Z2-Axis
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PasswordU2 myPassword;                   // Password
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.InputSignalsPortABU2 myPinsPortB;        // InputSignalsPortAB
    private Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.OutputSignalsPortABU2 myOutPinsPort;     // OutputSignalsPortAB

    /// <summary>
    /// Holds every page control once, in creation order rather than tree order, so DelNode can take
    /// down whichever page is shown without tracking which one it is.
    /// </summary>
    private System.Collections.ArrayList      myNodes = new System.Collections.ArrayList();
    private CncGraFApp     myParent;
		/// <summary>
		/// The caption loaded from resources is captured once, so SetName can append the machine
		/// name again after the wizard runs without stacking a second suffix.
		/// </summary>
		private string    mySavedWindowName = "";
		private System.ComponentModel.IContainer components;
   
		/// <summary>
		/// Order matters here: the tree must exist before InitNodes selects a node, and the pages
		/// must exist before the Updater fills them.
		/// </summary>
		public DlgSMCSettingsU2(CncGraFApp aParent) {
      myParent = aParent;
			InitializeComponent();
			InitNodes();
      myUpdater = new Updater(myParent.Document.Settings);
      myUpdater.UpdateToDlgSMCSettings(this);
			mySavedWindowName = this.Text;  
 			SetName();
		}

    public CncGraFDoc Document {
      get {
        return myParent.Document;
      }
    }
    /// <summary>
    /// With a saved caption of "Machine", an SMC name of "X" gives "Machine: [X]", and an empty
    /// name gives "Machine: [?]".
    /// </summary>
    private void SetName() {
      if (Document.Settings.SMC.Name.Length > 0) {
        this.Text = mySavedWindowName+ ": ["+Document.Settings.SMC.Name+"]";
      } else {
        this.Text = mySavedWindowName+ ": [?]";
      }
    }
		/// <summary>
		/// Only an OK result from the login opens the settings dialog. Any other result is returned
		/// unchanged and the dialog is never shown.
		/// </summary>
		public DialogResult ShowDialogWithPassword() {
			DialogResult myResult;
			myResult = ShowDialogLogin();
			if (myResult == DialogResult.OK) {
				return ShowDialog();
			} else {
				return myResult;
			}
		}
		/// <summary>
		/// When the stored password name is empty, no prompt appears and OK is returned directly.
		/// </summary>
		public DialogResult ShowDialogLogin() {
			DialogResult myResult = DialogResult.OK;
			if (Document.Settings.Password.Name.Length > 0) {
				Selmerex.CncGraF.Dialog.Settings.SMC4D.DlgLogin aDlg = new CncGraF.Dialog.Settings.SMC4D.DlgLogin(Document.Settings.Password);
				myResult = aDlg.ShowDialog();
			}
			return myResult;
		}

    /// <summary>
    /// If user presses F1, then a helpscreen is opened
    /// </summary>
    /// <param name="e"></param>
    protected override void OnKeyDown(KeyEventArgs e) {
			// KeyPreview is set in InitializeComponent, so F1 reaches the form even while a child
			// page control has focus.
			if (e.KeyCode == Keys.F1) {
				Document.ShowHelp("MachineSettings.htm" , myParent);
			}
			base.OnKeyDown(e);
		}

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.BacklashU2 Backlash {
      get {
        return myBacklash; // backlash
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AxisU2 Axis {
      get {
        return myAxis;        // Axis
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PinsPortAU2 Pins {
      get {
        return myPins;        // Pins
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.SpeedsU2 Speeds {
      get {
        return mySpeeds;        // Speeds
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.MeasureSpeedsU2 MeasureSpeeds {
      get {
        return myMeasureSpeeds;        // MeasureSpeeds
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2 AutoTool {
      get {
        return myAutoTool;        // AutoTool
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury AutoToolU2Secury {
      get {
        return myAutoToolU2Secury;
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.HightSensorU2 HightSensor {
      get {
        return myHightSensor;        // HightSensor
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.RotateAxisU2 RotateAxis {
      get {
        return myRotateAxis;        // RotateAxis
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.TangentialAxisU2 TangentialAxis {
      get {
        return myTangentialAxis;        // TangentialAxis
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.Z2U2 Z2 {
      get {
        return myZ2;        // Z2-Axis
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PasswordU2 Password {
      get {
        return myPassword;        // Password
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.InputSignalsPortABU2 PinsPortB {
      get {
        return myPinsPortB;        // InputSignalsPortABPort
      }
    }

    public Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.OutputSignalsPortABU2 OutputSignals {
      get {
        return myOutPinsPort;        // OutputSignalsPortABPort
      }
    }

		/// <summary>
		/// Each page is created with this form as its owner, but none is added to Controls here.
		/// The selection handlers add only the page for the chosen node and reuse the same instance
		/// every time. If the stored node indices do not fit the tree, SelectNode throws. That
		/// exception is swallowed, so the dialog opens with no node selected and no page shown.
		/// </summary>
		private void InitNodes() {
      treeViewSelection.ExpandAll();
      
      myAxis = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AxisU2(this);
      myNodes.Add(myAxis);
      myPins = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PinsPortAU2(this);
      myNodes.Add(myPins);
      mySpeeds = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.SpeedsU2(this);
      myNodes.Add(mySpeeds);
      myAutoTool = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2(this);
      myNodes.Add(myAutoTool);
      myAutoToolU2Secury = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury(this);
      myNodes.Add(myAutoToolU2Secury);
      myHightSensor = new CncGraF.Dialog.Settings.SMC4DU2.Controls.HightSensorU2(this);
      myNodes.Add(myHightSensor);
      myRotateAxis = new CncGraF.Dialog.Settings.SMC4DU2.Controls.RotateAxisU2(this);
      myNodes.Add(myRotateAxis);
      myTangentialAxis = new CncGraF.Dialog.Settings.SMC4DU2.Controls.TangentialAxisU2(this);
      myNodes.Add(myTangentialAxis);
      myZ2 = new CncGraF.Dialog.Settings.SMC4DU2.Controls.Z2U2(this);
      myNodes.Add(myZ2);
      myBacklash = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.BacklashU2(this);
      myNodes.Add(myBacklash);
      myPassword = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.PasswordU2(this);
      myNodes.Add(myPassword);
      myPinsPortB = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.InputSignalsPortABU2(this);
      myNodes.Add(myPinsPortB);
      myOutPinsPort = new Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.OutputSignalsPortABU2(this);
      myNodes.Add(myOutPinsPort);
      myMeasureSpeeds = new CncGraF.Dialog.Settings.SMC4DU2.Controls.MeasureSpeedsU2(this);
      myNodes.Add(myMeasureSpeeds);

      try {
        SelectNode();
      } catch {}
     }

    /// <summary>
    /// A SelectedSubNode of -1 means a top-level node. Any other value is a child index under
    /// SelectedNode. For example, (1, 2) selects the third child of the second top-level node,
    /// which SetAxisSubNode maps to the Z2 page.
    /// </summary>
    private void SelectNode() {
      if (myParent.Document.Settings.NodeMachineSettings.SelectedSubNode == -1) {
        treeViewSelection.SelectedNode = treeViewSelection.Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedNode];
      } else {
        treeViewSelection.SelectedNode = treeViewSelection.Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedNode]
                                          .Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedSubNode];
      }
    }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSMCSettingsU2));
      this.treeViewSelection = new System.Windows.Forms.TreeView();
      this.panelNavigation = new System.Windows.Forms.Panel();
      this.buttonSMCAssist = new System.Windows.Forms.Button();
      this.buttonApply = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.buttonAbort = new System.Windows.Forms.Button();
      this.buttonOK = new System.Windows.Forms.Button();
      this.panelNavigation.SuspendLayout();
      this.SuspendLayout();
      // 
      // treeViewSelection
      // 
      this.treeViewSelection.AccessibleDescription = null;
      this.treeViewSelection.AccessibleName = null;
      resources.ApplyResources(this.treeViewSelection, "treeViewSelection");
      this.treeViewSelection.BackgroundImage = null;
      this.treeViewSelection.Font = null;
      this.treeViewSelection.HideSelection = false;
      this.treeViewSelection.ItemHeight = 16;
      this.treeViewSelection.Name = "treeViewSelection";
      this.treeViewSelection.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes1"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes2"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes3"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes4"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeViewSelection.Nodes5")))});
      this.treeViewSelection.Scrollable = false;
      this.treeViewSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSelection_AfterSelect);
      // 
      // panelNavigation
      // 
      this.panelNavigation.AccessibleDescription = null;
      this.panelNavigation.AccessibleName = null;
      resources.ApplyResources(this.panelNavigation, "panelNavigation");
      this.panelNavigation.BackgroundImage = null;
      this.panelNavigation.Controls.Add(this.buttonSMCAssist);
      this.panelNavigation.Controls.Add(this.buttonApply);
      this.panelNavigation.Controls.Add(this.buttonHelp);
      this.panelNavigation.Controls.Add(this.buttonAbort);
      this.panelNavigation.Controls.Add(this.buttonOK);
      this.panelNavigation.Font = null;
      this.panelNavigation.Name = "panelNavigation";
      // 
      // buttonSMCAssist
      // 
      this.buttonSMCAssist.AccessibleDescription = null;
      this.buttonSMCAssist.AccessibleName = null;
      resources.ApplyResources(this.buttonSMCAssist, "buttonSMCAssist");
      this.buttonSMCAssist.BackgroundImage = null;
      this.buttonSMCAssist.Font = null;

      this.buttonSMCAssist.Name = "buttonSMCAssist";
      this.buttonSMCAssist.UseVisualStyleBackColor = false;
      this.buttonSMCAssist.Click += new System.EventHandler(this.buttonSMCAssist_Click);
      // 
      // buttonApply
      // 
      this.buttonApply.AccessibleDescription = null;
      this.buttonApply.AccessibleName = null;
      resources.ApplyResources(this.buttonApply, "buttonApply");
      this.buttonApply.BackgroundImage = null;
      this.buttonApply.Font = null;

      this.buttonApply.Name = "buttonApply";
      this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
      // 
      // buttonHelp
      // 
      this.buttonHelp.AccessibleDescription = null;
      this.buttonHelp.AccessibleName = null;
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.BackgroundImage = null;
      this.buttonHelp.Font = null;

      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // buttonAbort
      // 
      this.buttonAbort.AccessibleDescription = null;
      this.buttonAbort.AccessibleName = null;
      resources.ApplyResources(this.buttonAbort, "buttonAbort");
      this.buttonAbort.BackgroundImage = null;
      this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
      this.buttonAbort.Font = null;

      this.buttonAbort.Name = "buttonAbort";
      this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
      // 
      // buttonOK
      // 
      this.buttonOK.AccessibleDescription = null;
      this.buttonOK.AccessibleName = null;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.BackgroundImage = null;
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Font = null;

      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // DlgSMCSettingsU2
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.buttonAbort;
      this.Controls.Add(this.panelNavigation);
      this.Controls.Add(this.treeViewSelection);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgSMCSettingsU2";
      this.ShowInTaskbar = false;
      this.panelNavigation.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Removing a page that is not currently in Controls has no effect, so clearing every page
		/// is simpler than tracking which one is shown.
		/// </summary>
		private void DelNode() {
			foreach (object aObj in myNodes) {
				this.Controls.Remove((Control)aObj);
			}
		}

		/// <summary>
		/// Top-level nodes are handled by SetNode. Child nodes are dispatched on their parent's
		/// index. A child under a parent with no case here (0 or 5) leaves the page area empty and
		/// records nothing.
		/// </summary>
		private void treeViewSelection_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			DelNode();
			if (treeViewSelection.SelectedNode.Parent == null) {
				SetNode();
			} else {
				switch (treeViewSelection.SelectedNode.Parent.Index) {
					case 1 : SetAxisSubNode(); break;
					case 2 : SetPinsSubNode(); break;
					case 3 : SetMeasureSpeedsSubNode(); break;
					case 4 : SetAutoToolSecurySubNode(); break;
				}
			}
		}

    /// <summary>
    /// Each case records (index, -1) so the dialog can reopen on this node, then adds the page.
    /// SetMinMax runs before the Speeds page is added, so its limits are refreshed each time it is
    /// shown.
    /// </summary>
    private void SetNode() {
      switch (treeViewSelection.SelectedNode.Index) {
        case 0 : 
          myParent.Document.Settings.NodeMachineSettings.Select(0 , -1);
          this.Controls.Add(myPassword);
          break;
        case 1 : 
          myParent.Document.Settings.NodeMachineSettings.Select(1 , -1);
          this.Controls.Add(myAxis);
          break;
        case 2 : 
          myParent.Document.Settings.NodeMachineSettings.Select(2 , -1);
          this.Controls.Add(myPins);
          break;
        case 3 : 
          myParent.Document.Settings.NodeMachineSettings.Select(3 , -1);
          mySpeeds.SetMinMax();
          this.Controls.Add(mySpeeds);
          break;
        case 4 : 
          myParent.Document.Settings.NodeMachineSettings.Select(4 , -1);
          this.Controls.Add(myAutoTool);
          break;
        case 5 : 
          myParent.Document.Settings.NodeMachineSettings.Select(5 , -1);
          this.Controls.Add(myHightSensor);
          break;
      }
    }
    /// <summary>
    /// Children of top-level node 1 map as 0 rotate axis, 1 tangential axis, 2 Z2, 3 backlash. Each
    /// is recorded as (1, child index).
    /// </summary>
    private void SetAxisSubNode() {
      switch (treeViewSelection.SelectedNode.Index) {
        case 0 : 
          myParent.Document.Settings.NodeMachineSettings.Select(1 , 0);
          this.Controls.Add(myRotateAxis);
          break;
        case 1 : 
          myParent.Document.Settings.NodeMachineSettings.Select(1 , 1);
          this.Controls.Add(myTangentialAxis);
          break;
        case 2 : 
          myParent.Document.Settings.NodeMachineSettings.Select(1 , 2);
          this.Controls.Add(myZ2);
          break;
        case 3 : 
          myParent.Document.Settings.NodeMachineSettings.Select(1 , 3);
          this.Controls.Add(myBacklash);
          break;
      }
    }

    /// <summary>
    /// Children of top-level node 2 map as 0 input signals and 1 output signals.
    /// </summary>
    private void SetPinsSubNode() {
      switch (treeViewSelection.SelectedNode.Index) {
        case 0 : 
          myParent.Document.Settings.NodeMachineSettings.Select(2 , 0);
          this.Controls.Add(myPinsPortB);
          break;
        case 1 : 
          myParent.Document.Settings.NodeMachineSettings.Select(2 , 1);
          this.Controls.Add(myOutPinsPort);
          break;
      }
    }

    /// <summary>
    /// Only the first child is handled. Any other child index shows no page and leaves the previous
    /// selection recorded.
    /// </summary>
    private void SetMeasureSpeedsSubNode() {
      int aItemNo = treeViewSelection.SelectedNode.Index;
      switch (aItemNo) {
        case 0 : 
          myParent.Document.Settings.NodeMachineSettings.Select(3 , 0);
          this.Controls.Add(myMeasureSpeeds);
          break;
        default :
          break;
      }
    }
    /// <summary>
    /// As with the measure-speeds children, only index 0 is handled. It is recorded as (4, 0).
    /// </summary>
    private void SetAutoToolSecurySubNode() {
      int aItemNo = treeViewSelection.SelectedNode.Index;
      switch (aItemNo) {
        case 0 : 
          myParent.Document.Settings.NodeMachineSettings.Select(4 , 0);
          this.Controls.Add(myAutoToolU2Secury);
          break;
        default :
          break;
      }
    }
    /// <summary>
    /// Writes the page values back before closing. The button's DialogResult is OK, so ShowDialog
    /// returns OK to the caller.
    /// </summary>
    private void buttonOK_Click(object sender , System.EventArgs e) {
      myUpdater.UpdateFromDlgSMCSettings(this);
      
      Close();
		}

		/// <summary>
		/// Closes without writing anything back. This button is also the CancelButton, so Escape
		/// takes the same path, and its DialogResult of Abort is what ShowDialog returns.
		/// </summary>
		private void buttonAbort_Click(object sender , System.EventArgs e) {
			Close();
		}

		  private void buttonHelp_Click(object sender , System.EventArgs e) {
        Document.ShowHelp("MachineSettings.htm" , myParent);
		  }

    /// <summary>
    /// Writes the page values back like OK but leaves the dialog open. Afterwards the password page
    /// is re-initialised with InitControl.
    /// </summary>
    private void buttonApply_Click(object sender , System.EventArgs e) {
      myUpdater.UpdateFromDlgSMCSettings(this);
      myPassword.InitControl();
		}

    /// <summary>
    /// After the wizard runs, all pages are reloaded from the settings and the caption is rebuilt,
    /// so both show whatever the wizard left in the settings, including a changed SMC name.
    /// </summary>
    private void buttonSMCAssist_Click(object sender , System.EventArgs e) {
      CncGraF.Creator.Settings.SMCWizard aCreator = new CncGraF.Creator.Settings.SMCWizard(myParent);
      aCreator.Create();
      myUpdater.UpdateToDlgSMCSettings(this);
      SetName();
    }

	}
}
