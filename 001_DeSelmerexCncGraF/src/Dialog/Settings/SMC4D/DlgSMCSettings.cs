using System;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Document;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
	using De.Selmerex.CncGraF.Dialog.Settings.SMC4D.Controls;

	/// <summary>
	/// Machine parameters of the SMC4D (UL) controller: a tree of setting pages, of which exactly
	/// one is docked into the form at a time. The pages are filled from the document settings by
	/// the Updater and written back on OK or Apply; Abort discards every edit.
	/// The tree is the same as the U2 dialog's without the output-signal page:
	/// 0 password, 1 axis (rotate axis, tangential axis, Z2, backlash), 2 pins of port A
	/// (input signals of ports A/B), 3 speeds (measure speeds), 4 auto tool (auto tool security),
	/// 5 height sensor.
	/// </summary>
	public class DlgSMCSettings : System.Windows.Forms.Form, IDlgSMCSettings
	{
		private System.Windows.Forms.TreeView treeViewSelection;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Panel panelNavigation;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonSMCAssist;

		private Updater myUpdater;
		private Backlash myBacklash;
		private Axis myAxis;
		private PinsPortA myPins;
		private Speeds mySpeeds;
		private MeasureSpeeds myMeasureSpeeds;
		private AutoTool myAutoTool;
		private De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury myAutoToolSecury;
		private HightSensor myHightSensor;
		private RotateAxis myRotateAxis;
		private TangentialAxis myTangentialAxis;
		private Z2 myZ2;
		private Password myPassword;
		private InputSignalsPortAB myPinsPortB;

		/// <summary>
		/// Every page created in InitNodes, so DelNode can remove whichever one is showing.
		/// </summary>
		private System.Collections.ArrayList myNodes = new System.Collections.ArrayList();
		private CncGraFApp myParent;
		private string mySavedWindowName = "";
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The tree must exist before InitNodes selects a node, and the pages must exist before the
		/// updater fills them.
		/// </summary>
		public DlgSMCSettings(CncGraFApp aParent)
		{
			myParent = aParent;
			InitializeComponent();
			InitNodes();
			myUpdater = new Updater(myParent.Document.Settings);
			myUpdater.UpdateToDlgSMCSettings(this);
			mySavedWindowName = this.Text;
			SetName();
		}

		public CncGraFDoc Document
		{
			get { return myParent.Document; }
		}

		private void SetName()
		{
			if (Document.Settings.SMC.Name.Length > 0)
				this.Text = mySavedWindowName + ": [" + Document.Settings.SMC.Name + "]";
			else
				this.Text = mySavedWindowName + ": [?]";
		}

		/// <summary>
		/// The settings dialog is shown only after a successful login.
		/// </summary>
		public DialogResult ShowDialogWithPassword()
		{
			DialogResult myResult = ShowDialogLogin();
			if (myResult == DialogResult.OK)
				return ShowDialog();
			return myResult;
		}

		/// <summary>
		/// Without a stored password the login step is skipped and OK is returned.
		/// </summary>
		public DialogResult ShowDialogLogin()
		{
			DialogResult myResult = DialogResult.OK;
			if (Document.Settings.Password.Name.Length > 0)
			{
				DlgLogin aDlg = new DlgLogin(Document.Settings.Password);
				myResult = aDlg.ShowDialog();
			}
			return myResult;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
				Document.ShowHelp("MachineSettings.htm", myParent);
			base.OnKeyDown(e);
		}

		public Backlash Backlash { get { return myBacklash; } }
		public Axis Axis { get { return myAxis; } }
		public PinsPortA Pins { get { return myPins; } }
		public Speeds Speeds { get { return mySpeeds; } }
		public MeasureSpeeds MeasureSpeeds { get { return myMeasureSpeeds; } }
		public AutoTool AutoTool { get { return myAutoTool; } }
		public De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury AutoToolSecury { get { return myAutoToolSecury; } }
		public HightSensor HightSensor { get { return myHightSensor; } }
		public RotateAxis RotateAxis { get { return myRotateAxis; } }
		public TangentialAxis TangentialAxis { get { return myTangentialAxis; } }
		public Z2 Z2 { get { return myZ2; } }
		public Password Password { get { return myPassword; } }
		public InputSignalsPortAB PinsPortB { get { return myPinsPortB; } }

		/// <summary>
		/// The pages read each other while they are built: TangentialAxis and Z2 read Axis, AutoTool
		/// reads AutoToolSecury, and Axis reads Pins, RotateAxis, TangentialAxis and Z2 when it is
		/// first shown. Every page is created before SelectNode adds one to the form.
		/// </summary>
		private void InitNodes()
		{
			treeViewSelection.ExpandAll();

			myAxis = new Axis(this);
			myNodes.Add(myAxis);
			myPins = new PinsPortA(this);
			myNodes.Add(myPins);
			mySpeeds = new Speeds(this);
			myNodes.Add(mySpeeds);
			myAutoToolSecury = new De.Selmerex.CncGraF.Dialog.Settings.SMC4DU2.Controls.AutoToolU2Secury(this);
			myNodes.Add(myAutoToolSecury);
			myAutoTool = new AutoTool(this);
			myNodes.Add(myAutoTool);
			myHightSensor = new HightSensor(this);
			myNodes.Add(myHightSensor);
			myRotateAxis = new RotateAxis(this);
			myNodes.Add(myRotateAxis);
			myTangentialAxis = new TangentialAxis(this);
			myNodes.Add(myTangentialAxis);
			myZ2 = new Z2(this);
			myNodes.Add(myZ2);
			myBacklash = new Backlash(this);
			myNodes.Add(myBacklash);
			myPassword = new Password(this);
			myNodes.Add(myPassword);
			myPinsPortB = new InputSignalsPortAB(this);
			myNodes.Add(myPinsPortB);
			myMeasureSpeeds = new MeasureSpeeds(this);
			myNodes.Add(myMeasureSpeeds);

			// Stored indices that do not match the tree leave the dialog without a page.
			try
			{
				SelectNode();
			}
			catch { }
		}

		private void SelectNode()
		{
			if (myParent.Document.Settings.NodeMachineSettings.SelectedSubNode == -1)
			{
				treeViewSelection.SelectedNode = treeViewSelection.Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedNode];
			}
			else
			{
				treeViewSelection.SelectedNode = treeViewSelection.Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedNode]
												  .Nodes[myParent.Document.Settings.NodeMachineSettings.SelectedSubNode];
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The pages not shown at the moment are not in Controls and are disposed here.
				foreach (Control aPage in myNodes)
				{
					if (aPage.Parent == null)
						aPage.Dispose();
				}
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSMCSettings));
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
			resources.ApplyResources(this.treeViewSelection, "treeViewSelection");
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
			resources.ApplyResources(this.panelNavigation, "panelNavigation");
			this.panelNavigation.Controls.Add(this.buttonSMCAssist);
			this.panelNavigation.Controls.Add(this.buttonApply);
			this.panelNavigation.Controls.Add(this.buttonHelp);
			this.panelNavigation.Controls.Add(this.buttonAbort);
			this.panelNavigation.Controls.Add(this.buttonOK);
			this.panelNavigation.Name = "panelNavigation";
			// 
			// buttonSMCAssist
			// 
			resources.ApplyResources(this.buttonSMCAssist, "buttonSMCAssist");
			this.buttonSMCAssist.Name = "buttonSMCAssist";
			this.buttonSMCAssist.Click += new System.EventHandler(this.buttonSMCAssist_Click);
			// 
			// buttonApply
			// 
			resources.ApplyResources(this.buttonApply, "buttonApply");
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonAbort
			// 
			resources.ApplyResources(this.buttonAbort, "buttonAbort");
			this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbort_Click);
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// DlgSMCSettings
			// 
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.buttonAbort;
			this.Controls.Add(this.panelNavigation);
			this.Controls.Add(this.treeViewSelection);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgSMCSettings";
			this.ShowInTaskbar = false;
			this.panelNavigation.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void DelNode()
		{
			foreach (object aObj in myNodes)
				this.Controls.Remove((Control)aObj);
		}

		private void treeViewSelection_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			DelNode();
			if (treeViewSelection.SelectedNode.Parent == null)
			{
				SetNode();
			}
			else
			{
				switch (treeViewSelection.SelectedNode.Parent.Index)
				{
					case 1: SetAxisSubNode(); break;
					case 2: SetPinsSubNode(); break;
					case 3: SetMeasureSpeedsSubNode(); break;
					case 4: SetAutoToolSecurySubNode(); break;
				}
			}
		}

		/// <summary>
		/// Each case stores (node, -1) so the same page is selected when the dialog next opens.
		/// </summary>
		private void SetNode()
		{
			switch (treeViewSelection.SelectedNode.Index)
			{
				case 0:
					myParent.Document.Settings.NodeMachineSettings.Select(0, -1);
					AddPage(myPassword);
					break;
				case 1:
					myParent.Document.Settings.NodeMachineSettings.Select(1, -1);
					AddPage(myAxis);
					break;
				case 2:
					myParent.Document.Settings.NodeMachineSettings.Select(2, -1);
					AddPage(myPins);
					break;
				case 3:
					myParent.Document.Settings.NodeMachineSettings.Select(3, -1);
					// The speed limits follow the axis page and are recalculated before showing.
					mySpeeds.SetMinMax();
					AddPage(mySpeeds);
					break;
				case 4:
					myParent.Document.Settings.NodeMachineSettings.Select(4, -1);
					AddPage(myAutoTool);
					break;
				case 5:
					myParent.Document.Settings.NodeMachineSettings.Select(5, -1);
					AddPage(myHightSensor);
					break;
			}
		}

		private void SetAxisSubNode()
		{
			switch (treeViewSelection.SelectedNode.Index)
			{
				case 0:
					myParent.Document.Settings.NodeMachineSettings.Select(1, 0);
					AddPage(myRotateAxis);
					break;
				case 1:
					myParent.Document.Settings.NodeMachineSettings.Select(1, 1);
					AddPage(myTangentialAxis);
					break;
				case 2:
					myParent.Document.Settings.NodeMachineSettings.Select(1, 2);
					AddPage(myZ2);
					break;
				case 3:
					myParent.Document.Settings.NodeMachineSettings.Select(1, 3);
					AddPage(myBacklash);
					break;
			}
		}

		private void SetPinsSubNode()
		{
			if (treeViewSelection.SelectedNode.Index == 0)
			{
				myParent.Document.Settings.NodeMachineSettings.Select(2, 0);
				AddPage(myPinsPortB);
			}
		}

		private void SetMeasureSpeedsSubNode()
		{
			if (treeViewSelection.SelectedNode.Index == 0)
			{
				myParent.Document.Settings.NodeMachineSettings.Select(3, 0);
				AddPage(myMeasureSpeeds);
			}
		}

		private void SetAutoToolSecurySubNode()
		{
			if (treeViewSelection.SelectedNode.Index == 0)
			{
				myParent.Document.Settings.NodeMachineSettings.Select(4, 0);
				AddPage(myAutoToolSecury);
			}
		}

		/// <summary>
		/// The page fills the room right of the tree and above the button panel.
		/// </summary>
		private void AddPage(Control aPage)
		{
			aPage.Location = new System.Drawing.Point(treeViewSelection.Right + 4, 0);
			this.Controls.Add(aPage);
		}

		/// <summary>
		/// Values are written back before Close; the button's DialogResult is OK.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			myUpdater.UpdateFromDlgSMCSettings(this);
			Close();
		}

		/// <summary>
		/// Nothing is written back, so all edits made in the dialog are discarded.
		/// </summary>
		private void buttonAbort_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			Document.ShowHelp("MachineSettings.htm", myParent);
		}

		/// <summary>
		/// Writes the values without closing, then re-initialises the password page.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			myUpdater.UpdateFromDlgSMCSettings(this);
			myPassword.InitControl();
		}

		/// <summary>
		/// The assistant works on the document settings; the pages and the title are then reloaded.
		/// </summary>
		private void buttonSMCAssist_Click(object sender, System.EventArgs e)
		{
			CncGraF.Creator.Settings.SMCWizard aCreator = new CncGraF.Creator.Settings.SMCWizard(myParent);
			aCreator.Create();
			myUpdater.UpdateToDlgSMCSettings(this);
			SetName();
		}
	}
}
