/*
 * Extends an open-file dialog with a preview pane that follows the current selection. Paths ending
 * in .bmp or .jpg are loaded into a picture box. Any other existing file is parsed by a new
 * FileReader, built from the document's file-type settings and tools, and drawn in an embedded
 * CncEditor. SetDocument must be called before a non-image file is selected, because ViewFile and
 * the check-box handlers dereference Document. The two check boxes write straight into the
 * document's settings and then re-read the current file. The previous preview image is disposed on
 * every file change, on a folder change and on closing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Settings;
using De.Selmerex.Editor.View;

namespace De.Selmerex.CncGraF.Dialog.File
{
    public class FormOpenFileDialog : CustomControls.Controls.OpenFileDialogEx
    {
        #region members
        /// <summary>
        /// Built in code rather than in InitializeComponent, and placed into panel beside the
        /// picture box.
        /// </summary>
        private De.Selmerex.Editor.CncEditor cncEditorPreView;
        /// <summary>
        /// Reader for the last non-image file selected; it stays null until one is previewed, which
        /// the check-box handlers test before acting.
        /// </summary>
        private FileReader myFileReader;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.PictureBox pbxPreview;
        private System.Windows.Forms.Label labelSizeValue;
        private System.Windows.Forms.Label labelFormatValue;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.CheckBox checkBoxG0203Relativ;
        private System.Windows.Forms.LabelWithDivider labelWithDividerPreview;
        private System.Windows.Forms.CheckBox checkBoxTransparency;
        #endregion

        #region constructor
        public FormOpenFileDialog() 
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it adds to panel and hides check boxes
            // created there.
            InitCncEditor();
        }
        #endregion

        #region document
        private CncGraFDoc myDocument;

        /// <summary>
        /// The document whose settings (file types, transparency) and tools the preview reads
        /// with; FileChoice sets it before the dialog is shown.
        /// </summary>
        public CncGraFDoc Document
        {
            get { return myDocument; }
        }

        public void SetDocument(CncGraFDoc aDocument)
        {
            myDocument = aDocument;
        }
        #endregion

        #region methodes
        #region override methodes
        public override void OnFileNameChanged(string filePath)
        {
            // The comparison ignores case but matches only these two endings, so a .jpeg file goes
            // to the CNC reader path.
            if (filePath.ToLower().EndsWith(".bmp") || filePath.ToLower().EndsWith(".jpg"))
            {
                // The old image is disposed before a new one is loaded, since Image.FromFile keeps
                // its file open until the image is disposed.
                if (pbxPreview.Image != null)
                    pbxPreview.Image.Dispose();
                pbxPreview.Image = null;
                // A load failure is swallowed. The picture box is then shown empty, and the size
                // and format labels keep the previous file's values.
                try
                {
                    checkBoxG0203Relativ.Visible = false;
                    checkBoxTransparency.Visible = false;
                    cncEditorPreView.Visible = false;
                    pbxPreview.Visible = true;
                    FileInfo info = new FileInfo(filePath);
                    pbxPreview.Image = Image.FromFile(filePath);
                    // Integer division truncates, so 1500 bytes shows as "1KB" and 900 bytes as
                    // "0KB".
                    labelSizeValue.Text = (info.Length / 1024).ToString() + "KB";
                    labelFormatValue.Text = GetFormatFromImage(pbxPreview.Image);
                }
                catch { }
            }
            else
            {
                if (pbxPreview.Image != null)
                    pbxPreview.Image.Dispose();
                pbxPreview.Image = null;
                ViewFile(filePath);
            }
        }

        /// <summary>
        /// Clears only the image preview and labels; the CNC preview keeps whatever it last drew.
        /// </summary>
        public override void OnFolderNameChanged(string folderName) 
        {
            if (pbxPreview.Image != null)
                pbxPreview.Image.Dispose();
            pbxPreview.Image = null;
            labelSizeValue.Text = String.Empty;
            labelFormatValue.Text = String.Empty;
        }

        public override void OnClosingDialog()
        {
            if (pbxPreview.Image != null)
                pbxPreview.Image.Dispose();
        }

        #endregion
        
        #region private methodes
        private void InitCncEditor()
        {
            // The preview hides area, material and symbols. TransparenceOn set here is replaced by
            // the document's value in SetData before each draw.
            EditorSettings settings = new EditorSettings();
            settings.Area.View = false;
            settings.Material.View = false;
            settings.Symbols.View = false;
            settings.View.TransparenceOn = true;
            cncEditorPreView = new CncEditor(String.Empty, settings, String.Empty);
            cncEditorPreView.Dock = DockStyle.Fill;
            cncEditorPreView.BringToFront();
            cncEditorPreView.BackColor = Color.White;
            cncEditorPreView.InitializeEditor();
            cncEditorPreView.ScrollbarsEnable(false);
            cncEditorPreView.Visible = false;
            checkBoxG0203Relativ.Visible = false;
            checkBoxTransparency.Visible = false;
            panel.Controls.Add(cncEditorPreView);
        }

        /// <summary>
        /// Switches the pane from the picture box to the editor and loads the reader's vectors and
        /// drills. When only one set was read, the other is replaced by an empty list so nothing
        /// from the previous file stays on screen. For grf4 files, both sets are taken from
        /// Grf4Data instead, overriding the earlier assignments. The view is then zoomed to fit
        /// everything.
        /// </summary>
        private void SetData()
        {
            if (myFileReader != null)
            {
                cncEditorPreView.Visible = true;
                cncEditorPreView.Clear();
                cncEditorPreView.Update();
                pbxPreview.Visible = false;
                cncEditorPreView.Text = myFileReader.FileName;
                // Vektoren oder Bohrungen sind vorhanden
                if (myFileReader.Vectors != null)
                {
                    cncEditorPreView.SetVectors(myFileReader.Vectors);
                    cncEditorPreView.GetVectors().Init(0);
                    if (myFileReader.Drills == null)
                        cncEditorPreView.SetDrills(new PolygonList());
                }
                if (myFileReader.Drills != null)
                {
                    cncEditorPreView.SetDrills(myFileReader.Drills);
                    cncEditorPreView.GetDrills().Init(0);
                    if (myFileReader.Vectors == null)
                        cncEditorPreView.SetVectors(new PolygonList());
                }
                // An exact string comparison, so only the reader's "*.grf4" file type takes this
                // branch.
                if (myFileReader.FileType == "*.grf4")
                {
                    cncEditorPreView.SetVectors(myFileReader.Grf4Data.Vectors);
                    cncEditorPreView.GetVectors().Init(0);
                    cncEditorPreView.SetDrills(myFileReader.Grf4Data.Drills);
                    cncEditorPreView.GetDrills().Init(0);
                }
                // Copied on each load so a change from the transparency check box shows on the
                // redraw that follows.
                cncEditorPreView.Settings.View.TransparenceOn = Document.Settings.Editor.View.TransparenceOn;
                cncEditorPreView.View.Draw(Drawing.ZoomAll);
            }
        }

        /// <summary>
        /// A path that does not exist is ignored and the preview keeps its previous contents. Each
        /// call builds a fresh FileReader, so settings changed by the check boxes take effect.
        /// </summary>
        private void ViewFile(string filePath)
        {
            if (System.IO.File.Exists(filePath))
            {
                this.myFileReader = new FileReader(Document, this.Document.Settings.FileType,
                    Document.CncEditor.GetVectors().Tools, Document.CurrentDirectory + @"\cnc.$$$", true, true, false);
                {
                    try  // es kann sein das die Datei Zerstörte Dateien enthält, oder gelockte Dateien enthält.
                    {
                        myFileReader.Open(this, null, filePath, "*.*", "NC-EAS(Y)");
                        // Setting Checked raises CheckedChanged, but the handlers compare against
                        // the document value just copied here, so this does not trigger a nested
                        // ViewFile.
                        checkBoxG0203Relativ.Checked = Document.Settings.FileType.DinProperties.G0203Relativ;
                        checkBoxTransparency.Checked = Document.Settings.Editor.View.TransparenceOn;
                        checkBoxTransparency.Visible = true;
                        FileInfo info = new FileInfo(filePath);
                        if (myFileReader.FileType == "*.nc;*.ncp")
                        {
                            checkBoxG0203Relativ.Visible = true;
                            labelFormatValue.Text = "DIN 66025";
                        }
                        else
                        {
                            checkBoxG0203Relativ.Visible = false;
                            // Drops the leading "*." of the file type, e.g. "*.grf4" becomes
                            // "GRF4".
                            labelFormatValue.Text = myFileReader.FileType.Substring(2).ToUpper();
                        }
                        labelSizeValue.Text = (info.Length / 1024).ToString() + "KB";
                        SetData();
                    }
                    catch
                    {
                        labelSizeValue.Text = String.Empty;
                        labelFormatValue.Text = String.Empty;
                        cncEditorPreView.SetVectors(new PolygonList());
                        cncEditorPreView.SetDrills(new PolygonList());
                        cncEditorPreView.View.Draw(Drawing.ZoomAll);
                    }
                }
            }
        }

        /// <summary>
        /// Writes to the document's own DIN setting, so the change outlasts the dialog, then
        /// re-reads the file so the preview reflects it.
        /// </summary>
        private void checkBoxG0203Relativ_CheckedChanged(object sender, EventArgs e)
        {
            if (myFileReader != null)
                if (Document.Settings.FileType.DinProperties.G0203Relativ != checkBoxG0203Relativ.Checked)
                {
                    Document.Settings.FileType.DinProperties.G0203Relativ = checkBoxG0203Relativ.Checked;
                    ViewFile(myFileReader.FileName);
                }

        }

        /// <summary>
        /// Same pattern as the G02/G03 box: the document's transparency setting is changed and the
        /// file is read and drawn again.
        /// </summary>
        private void checkBoxTransparency_CheckedChanged(object sender, EventArgs e)
        {
            if (myFileReader != null)
                if (Document.Settings.Editor.View.TransparenceOn != checkBoxTransparency.Checked)
                {
                    Document.Settings.Editor.View.TransparenceOn = checkBoxTransparency.Checked;
                    ViewFile(myFileReader.FileName);
                }
        }

        private string GetColorsCountFromImage(Image image)
        {
            switch (image.PixelFormat)
            {
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Format32bppArgb:
                    return "32 bits (Alpha Channel)";
                case PixelFormat.Format24bppRgb:
                    return "24 bits (True Colors)";
                case PixelFormat.Format16bppGrayScale:
                case PixelFormat.Format16bppArgb1555:
                case PixelFormat.Format16bppRgb565:
                case PixelFormat.Format16bppRgb555:
                    return "16 bits (65536 colors)";
                case PixelFormat.Format8bppIndexed:
                    return "8 bits (256 colors)";
                case PixelFormat.Format4bppIndexed:
                    return "4 bits (16 colors)";
                case PixelFormat.Format1bppIndexed:
                    return "1 bit (Black & White)";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Only BMP and JPEG raw formats are named; any other format yields an empty string.
        /// </summary>
        private string GetFormatFromImage(Image image)
        {
            if (image.RawFormat.Equals(ImageFormat.Bmp))
                return "BMP";
            if (image.RawFormat.Equals(ImageFormat.Jpeg))
                return "JPG";
            return String.Empty;
        }
        #endregion
        #endregion

        #region component
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOpenFileDialog));
            this.pbxPreview = new System.Windows.Forms.PictureBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.labelSizeValue = new System.Windows.Forms.Label();
            this.labelFormatValue = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.checkBoxG0203Relativ = new System.Windows.Forms.CheckBox();
            this.checkBoxTransparency = new System.Windows.Forms.CheckBox();
            this.labelWithDividerPreview = new System.Windows.Forms.LabelWithDivider();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dlgOpen
            // 
            resources.ApplyResources(this.dlgOpen, "dlgOpen");
            // 
            // pbxPreview
            // 
            this.pbxPreview.AccessibleDescription = null;
            this.pbxPreview.AccessibleName = null;
            resources.ApplyResources(this.pbxPreview, "pbxPreview");
            this.pbxPreview.BackColor = System.Drawing.Color.White;
            this.pbxPreview.BackgroundImage = null;
            this.pbxPreview.Font = null;
            this.pbxPreview.ImageLocation = null;
            this.pbxPreview.Name = "pbxPreview";
            this.pbxPreview.TabStop = false;
            // 
            // lblFormat
            // 
            this.lblFormat.AccessibleDescription = null;
            this.lblFormat.AccessibleName = null;
            resources.ApplyResources(this.lblFormat, "lblFormat");
            this.lblFormat.Font = null;
            this.lblFormat.Name = "lblFormat";
            // 
            // lblSize
            // 
            this.lblSize.AccessibleDescription = null;
            this.lblSize.AccessibleName = null;
            resources.ApplyResources(this.lblSize, "lblSize");
            this.lblSize.Font = null;
            this.lblSize.Name = "lblSize";
            // 
            // labelSizeValue
            // 
            this.labelSizeValue.AccessibleDescription = null;
            this.labelSizeValue.AccessibleName = null;
            resources.ApplyResources(this.labelSizeValue, "labelSizeValue");
            this.labelSizeValue.Font = null;
            this.labelSizeValue.Name = "labelSizeValue";
            // 
            // labelFormatValue
            // 
            this.labelFormatValue.AccessibleDescription = null;
            this.labelFormatValue.AccessibleName = null;
            resources.ApplyResources(this.labelFormatValue, "labelFormatValue");
            this.labelFormatValue.Font = null;
            this.labelFormatValue.Name = "labelFormatValue";
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Controls.Add(this.checkBoxG0203Relativ);
            this.panel.Controls.Add(this.checkBoxTransparency);
            this.panel.Controls.Add(this.pbxPreview);
            this.panel.Font = null;
            this.panel.Name = "panel";
            // 
            // checkBoxG0203Relativ
            // 
            this.checkBoxG0203Relativ.AccessibleDescription = null;
            this.checkBoxG0203Relativ.AccessibleName = null;
            resources.ApplyResources(this.checkBoxG0203Relativ, "checkBoxG0203Relativ");
            this.checkBoxG0203Relativ.BackgroundImage = null;
            this.checkBoxG0203Relativ.Font = null;
            this.checkBoxG0203Relativ.Name = "checkBoxG0203Relativ";
            this.checkBoxG0203Relativ.UseVisualStyleBackColor = true;
            this.checkBoxG0203Relativ.CheckedChanged += new System.EventHandler(this.checkBoxG0203Relativ_CheckedChanged);
            // 
            // checkBoxTransparency
            // 
            this.checkBoxTransparency.AccessibleDescription = null;
            this.checkBoxTransparency.AccessibleName = null;
            resources.ApplyResources(this.checkBoxTransparency, "checkBoxTransparency");
            this.checkBoxTransparency.BackgroundImage = null;
            this.checkBoxTransparency.Font = null;
            this.checkBoxTransparency.Name = "checkBoxTransparency";
            this.checkBoxTransparency.UseVisualStyleBackColor = true;
            this.checkBoxTransparency.CheckedChanged += new System.EventHandler(this.checkBoxTransparency_CheckedChanged);
            // 
            // labelWithDividerPreview
            // 
            this.labelWithDividerPreview.AccessibleDescription = null;
            this.labelWithDividerPreview.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerPreview, "labelWithDividerPreview");
            this.labelWithDividerPreview.Font = null;
            this.labelWithDividerPreview.Name = "labelWithDividerPreview";
            // 
            // FormOpenFileDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.labelWithDividerPreview);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.labelSizeValue);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.labelFormatValue);
            this.Controls.Add(this.lblSize);
            this.Font = null;
            this.Name = "FormOpenFileDialog";
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreview)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
