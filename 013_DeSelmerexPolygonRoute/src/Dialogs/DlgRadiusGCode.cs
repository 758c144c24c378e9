/*
 * Shows a dialog that lists the tools a polygon list actually uses, each with a colour swatch, its
 * diameter and a localized yes/no for radius correction, and writes edited values back on OK. The
 * constructor fills the rows from the polygon list's tool table and marks a tool as corrected when
 * it appears in the G41G42 tool set. Only the diameter column can be edited, through an in-place
 * text box picked by column index from myControls. OK parses each row back into its ToolProperty.
 * Smoothing and collision options are properties that the caller reads after the dialog closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using De.Selmerex.Help;
using De.Selmerex.List;
using De.Selmerex.TextBox;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.PolygonRoute.Dialogs
{
    public class DlgRadiusGCode : Form
    {
        #region Fields (14) 

        /// <summary>
        /// Editor control per column index, filled at the end of CreateListWithGCodes; a null entry
        /// means that column cannot be edited.
        /// </summary>
        private ArrayList myControls = new ArrayList();
        private HelpSettings myHelpSettings;
        private ToolList mySelectedToolList;
        private System.Resources.ResourceManager myResourceManager;
        private PolygonList myPolygonList;
        /// <summary>
        /// Culture name turned into a CultureInfo on every string lookup.
        /// </summary>
        private System.String myCulture;
        private string myMessageCaption;
        private System.ComponentModel.IContainer components;
        
        //buttons
        private Button buttonOK;
        private Button buttonAbort;
        private Button buttonHelp;

        //list
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeaderDiameter;
        private ColumnHeader columnHeaderCorrection;
        /// <summary>
        /// Shared in-place editor for the diameter column, set in InitializeComponent to accept
        /// decimals only.
        /// </summary>
        private TextBoxEx textBoxEx;
        private ListViewEx listViewEx;
        
        /// <summary>spline params</summary>
        private NumericUpDown numericUpDownSmooth;
        /// <summary>settings</summary>
        private GroupBox groupBoxSettings;
        /// <summary>list</summary>
        private ColumnHeader columnHeaderTxx;
        /// <summary>
        /// Receives one swatch per listed tool in row order, so each row's ImageIndex equals its
        /// position.
        /// </summary>
        private ImageList imageList;
        private CheckBox checkBoxSmoothOn;
        private CheckBox checkBoxCollisionMonitoring;
        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// class Constructor
        /// </summary>
        public DlgRadiusGCode(
            System.String aCulture,
            string aFile,
            PolygonList aPolygonList,
            HelpSettings aHelpSettings,
            bool aAllowAbort,
            string aMessageCaption
            ): base()
        {
            myCulture = aCulture;
            myPolygonList = aPolygonList;
            myHelpSettings = aHelpSettings;
            myMessageCaption = aMessageCaption;

            // The designer controls must exist before the lines below touch them.
            InitializeComponent();
            buttonAbort.Enabled = aAllowAbort;
            // The resource manager must be created before the title and the rows are built, since
            // both look up strings.
            InitRes();
            InitListViewExEvents();
            this.Text += " (" + StringInsert.Get(GetResourceString("cncGraF_7"), aFile) + ")";

            // InitDialog relies on the rows built here: an empty list disables both the list and
            // OK.
            CreateListWithGCodes();
            InitDialog();
        }

        #endregion Constructors 

        #region Properties (3) 



        /// <summary>
        /// SmoothFactor
        /// </summary>
        public byte SmoothFactor
        {
            get
            {
                // The designer range of 1 to 99 keeps the cast within byte range; for example, the
                // default 15 returns 15.
                return (byte)numericUpDownSmooth.Value;
            }
            set
            {
                // A value outside 1 to 99 makes NumericUpDown throw ArgumentOutOfRangeException.
                numericUpDownSmooth.Value = value;
            }
        }

        /// <summary>
        /// SmoothOn
        /// </summary>
        public bool SmoothOn
        {
            get
            {
                return checkBoxSmoothOn.Checked;
            }
            set
            {
                checkBoxSmoothOn.Checked = value;
                // Set explicitly because assigning an unchanged Checked value raises no
                // CheckedChanged, which would leave the spinner out of step.
                numericUpDownSmooth.Enabled = checkBoxSmoothOn.Checked;
            }
        }

        /// <summary>
        /// CollisionMonitoring
        /// </summary>
        public bool CollisionMonitoring
        {
            get
            {
                return checkBoxCollisionMonitoring.Checked;
            }
            set
            {
                checkBoxCollisionMonitoring.Checked = value;
            }
        }

        #endregion Properties 

        #region Methods (12) 


        // Private Methods (10) 

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.Abort, and the rows are not written back
            // to the tools.
            Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                CHM myHelp = new CHM();
                myHelp.Show(myHelpSettings, this);
            }
            catch (System.IO.IOException)
            {
                // Only an IOException from opening help is reported, with the help file name
                // inserted; other exceptions propagate.
                MessageBox.Show(this,
                    StringInsert.Get(GetResourceString("cncGraF_6"), myHelpSettings.CHMFile),
                    myMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Tools are updated before closing, so the caller sees the new diameters together with
            // the OK result.
            SetCorrectionSettings();
            Close();
        }

        private System.Windows.Forms.ListViewItem CreateItemWithGCodes(
            ToolProperty aToolObject,
            int aImageIndex
            )
        {
            // The row text is the tool number, which SetCorrectionSettings converts back to an int
            // to find the tool again.
            ListViewItem aItem = new ListViewItem(aToolObject.T.ToString());
            if (!aToolObject.Activ)
            {
                aItem.BackColor = Color.LightGray;
            }
            aItem.ImageIndex = aImageIndex;

            // The sub-item order matters: SetCorrectionSettings reads the diameter from
            // SubItems[1] and the yes/no text from SubItems[2].
            aItem.SubItems.Add(aToolObject.Diameter.ToString());
            if (aToolObject.RadiusCorrection)
            {
                aItem.SubItems.Add(GetResourceString("cncGraF_Yes"));
            }
            else
            {
                aItem.SubItems.Add(GetResourceString("cncGraF_No"));
            }
            return aItem;
        }

        private string GetResourceString(string aName)
        {
            string lText;
            try
            {
                // Any exception, such as an unknown culture name, becomes a placeholder text
                // below; GetString itself returns null when no entry matches the name.
                return myResourceManager.GetString(aName, new System.Globalization.CultureInfo(myCulture));
            }
            catch
            {
                lText = "Resource error, string " + aName + " not found!";
            }
            return lText;
        }

        private void InitDialog()
        {
            if (listViewEx.Items.Count == 0)
            {
                listViewEx.Enabled = false;
                buttonOK.Enabled = false;
            }
        }

        private void InitListViewExEvents()
        {
            listViewEx.SubItemClicked += new SubItemEventHandler(listViewEx_SubItemClicked);
        }

        private void InitRes()
        {
            try
            {
                // The strings are looked up in the assembly that contains DlgRadius.
                myResourceManager = new System.Resources.ResourceManager(
                    "De.Selmerex.PolygonRoute.Res.WinFormStrings", typeof(DlgRadius).Assembly);
            }
            catch (System.Exception exc)
            {
                throw exc;
            }
        }


        /// <summary>
        /// Only columns with a non-null editor start in-place editing; with the controls added in
        /// CreateListWithGCodes, a click on column 1 edits the diameter, and clicks on columns 0
        /// and 2 do nothing.
        /// </summary>
        private void listViewEx_SubItemClicked(object sender, SubItemEventArgs e)
        {
            //eingäbe über textbox
            if (myControls.Count > e.SubItem && ((Control)myControls[e.SubItem]) != null)
            {
                listViewEx.StartEditing((Control)myControls[e.SubItem], e.Item, e.SubItem);
            }
        }

        private void SetCorrectionSettings()
        {
            int lTxx;
            string 
                lDiameter,
                lRadiusText;
            ToolProperty lToolProperty;

            foreach (ListViewItem lItem in listViewEx.Items)
            {
                lTxx = Convert.ToInt32(lItem.Text);
                lToolProperty = myPolygonList.Tools.GetTool(lTxx);
                lDiameter = lItem.SubItems[1].Text;
                // Double.Parse uses the thread's current culture, the same one that produced the
                // text through ToString, so a value such as 3,5 round-trips under a comma-decimal
                // culture; text it rejects throws FormatException.
                lToolProperty.Diameter = Double.Parse(lDiameter);
                lRadiusText = lItem.SubItems[2].Text;
                // A row counts as corrected only if its text equals the localized Yes exactly; no
                // editor is registered for this column, so it keeps the value set while building
                // the rows.
                if (GetResourceString("cncGraF_Yes").Equals(lRadiusText))
                {
                    lToolProperty.RadiusCorrection = true;
                }
                else
                {
                    lToolProperty.RadiusCorrection = false;
                }
            }
        }

        #endregion Methods 
        #region methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgRadiusGCode));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAbort = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.listViewEx = new De.Selmerex.List.ListViewEx();
            this.columnHeaderTxx = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDiameter = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCorrection = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.textBoxEx = new De.Selmerex.TextBox.TextBoxEx();
            this.numericUpDownSmooth = new System.Windows.Forms.NumericUpDown();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.checkBoxCollisionMonitoring = new System.Windows.Forms.CheckBox();
            this.checkBoxSmoothOn = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).BeginInit();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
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
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // listViewEx
            // 
            this.listViewEx.AccessibleDescription = null;
            this.listViewEx.AccessibleName = null;
            resources.ApplyResources(this.listViewEx, "listViewEx");
            this.listViewEx.AllowColumnReorder = true;
            this.listViewEx.BackgroundImage = null;
            this.listViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderTxx,
            this.columnHeaderDiameter,
            this.columnHeaderCorrection});
            this.listViewEx.DoubleClickActivation = false;
            this.listViewEx.Font = null;
            this.listViewEx.FullRowSelect = true;
            this.listViewEx.GridLines = true;
            this.listViewEx.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewEx.MultiSelect = false;
            this.listViewEx.Name = "listViewEx";
            this.listViewEx.SmallImageList = this.imageList;
            this.listViewEx.UseCompatibleStateImageBehavior = false;
            this.listViewEx.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderTxx
            // 
            resources.ApplyResources(this.columnHeaderTxx, "columnHeaderTxx");
            // 
            // columnHeaderDiameter
            // 
            resources.ApplyResources(this.columnHeaderDiameter, "columnHeaderDiameter");
            // 
            // columnHeaderCorrection
            // 
            resources.ApplyResources(this.columnHeaderCorrection, "columnHeaderCorrection");
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList, "imageList");
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // textBoxEx
            // 
            this.textBoxEx.AccessibleDescription = null;
            this.textBoxEx.AccessibleName = null;
            resources.ApplyResources(this.textBoxEx, "textBoxEx");
            this.textBoxEx.BackgroundImage = null;
            this.textBoxEx.DecimalOnly = true;
            this.textBoxEx.DefaultText = true;
            this.textBoxEx.DigitOnly = false;
            this.textBoxEx.Font = null;
            this.textBoxEx.Name = "textBoxEx";
            this.textBoxEx.SignDecimalOnly = false;
            // 
            // numericUpDownSmooth
            // 
            this.numericUpDownSmooth.AccessibleDescription = null;
            this.numericUpDownSmooth.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownSmooth, "numericUpDownSmooth");
            this.numericUpDownSmooth.Font = null;
            this.numericUpDownSmooth.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownSmooth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSmooth.Name = "numericUpDownSmooth";
            this.numericUpDownSmooth.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.AccessibleDescription = null;
            this.groupBoxSettings.AccessibleName = null;
            resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
            this.groupBoxSettings.BackgroundImage = null;
            this.groupBoxSettings.Controls.Add(this.checkBoxCollisionMonitoring);
            this.groupBoxSettings.Controls.Add(this.checkBoxSmoothOn);
            this.groupBoxSettings.Controls.Add(this.numericUpDownSmooth);
            this.groupBoxSettings.Font = null;
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.TabStop = false;
            // 
            // checkBoxCollisionMonitoring
            // 
            this.checkBoxCollisionMonitoring.AccessibleDescription = null;
            this.checkBoxCollisionMonitoring.AccessibleName = null;
            resources.ApplyResources(this.checkBoxCollisionMonitoring, "checkBoxCollisionMonitoring");
            this.checkBoxCollisionMonitoring.BackgroundImage = null;
            this.checkBoxCollisionMonitoring.Font = null;
            this.checkBoxCollisionMonitoring.Name = "checkBoxCollisionMonitoring";
            this.checkBoxCollisionMonitoring.UseVisualStyleBackColor = true;
            // 
            // checkBoxSmoothOn
            // 
            this.checkBoxSmoothOn.AccessibleDescription = null;
            this.checkBoxSmoothOn.AccessibleName = null;
            resources.ApplyResources(this.checkBoxSmoothOn, "checkBoxSmoothOn");
            this.checkBoxSmoothOn.BackgroundImage = null;
            this.checkBoxSmoothOn.Font = null;
            this.checkBoxSmoothOn.Name = "checkBoxSmoothOn";
            this.checkBoxSmoothOn.UseVisualStyleBackColor = true;
            this.checkBoxSmoothOn.CheckedChanged += new System.EventHandler(this.checkBoxSmoothOn_CheckedChanged);
            // 
            // DlgRadiusGCode
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.textBoxEx);
            this.Controls.Add(this.listViewEx);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonAbort);
            this.Controls.Add(this.buttonOK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgRadiusGCode";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSmooth)).EndInit();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region CreateListWithGCodes()
        /// <summary>
        /// CreateListWithGCodes
        /// </summary>
        private void CreateListWithGCodes()
        {
            int lImageIndex = 0;
            Bitmap lTxxBitmap;
            Graphics lGraphics;

            // Items are cleared first so that the rows start at index 0 and match the image
            // indexes counted from zero below.
            listViewEx.Items.Clear();
            mySelectedToolList = myPolygonList.Tools;
            foreach(ToolProperty lToolProperty in mySelectedToolList.List)
            {
                // Only tools found in ActiveTools get a row, and their RadiusCorrection is
                // overwritten from membership in G41G42Tools each time the dialog is built.
                if (mySelectedToolList.IsToolUsed(myPolygonList.ActiveTools, (int)lToolProperty.T))
                {
                    lToolProperty.RadiusCorrection = mySelectedToolList.IsToolUsed(
                        myPolygonList.G41G42Tools, (int)lToolProperty.T);
                    // A 10x10 bitmap filled with the tool's ARGB colour becomes the row icon, and
                    // lImageIndex counts only the rows that were added.
                    lTxxBitmap = new Bitmap(10, 10, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                    lGraphics = Graphics.FromImage(lTxxBitmap);
                    lGraphics.Clear(Color.FromArgb(lToolProperty.Argb));
                    imageList.Images.Add(lTxxBitmap);
                    listViewEx.Items.Add(CreateItemWithGCodes(lToolProperty, lImageIndex++));
                }
            }
            // A control's position in myControls equals the clicked column index, and only the
            // diameter column gets the text box.
            myControls.Add(null);		// Txx-no edit
            myControls.Add(textBoxEx);		// diameter-edit
            myControls.Add(null);       // radiuscorrection-no-edit
            myControls.Add(null);
        }      
        #endregion

        #endregion

        private void checkBoxSmoothOn_CheckedChanged(object sender, EventArgs e)
        {
            // The smoothing factor can be changed only while smoothing is switched on.
            numericUpDownSmooth.Enabled = checkBoxSmoothOn.Checked;
        }


    }

}
