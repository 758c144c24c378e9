/*
 * Shows a modal material-settings dialog with three size text boxes, a material-view check box
 * with two placement radio buttons, a colour picker, and a list of positions whose Type is 3. The
 * constructor relabels axis columns, fills the list from the editor settings, syncs the radio
 * buttons and restores column widths; OnClosed writes the widths back to the same settings list.
 * Selecting a row marks that position used through the editor's Positions object and redraws the
 * row icons. Callers exchange values through the public properties before and after showing the
 * form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace De.Selmerex.CncGraF.Dialog.Settings
{
	public class DlgMaterial : System.Windows.Forms.Form
	{
		#region private Felder

		/// <summary>
		/// Set once in the constructor and read by every method below for settings, positions,
		/// resource strings and help, so it must not be null.
		/// </summary>
		private De.Selmerex.CncGraF.Document.CncGraFDoc myDocument;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.ListView listViewZeros;
		private System.Windows.Forms.ColumnHeader columnHeaderText;
		private System.Windows.Forms.ColumnHeader columnHeaderX;
		private System.Windows.Forms.ColumnHeader columnHeaderY;
		private System.Windows.Forms.ColumnHeader columnHeaderZ;
		private System.Windows.Forms.ImageList imageListStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderStatus;
		private System.Windows.Forms.ColumnHeader columnHeaderA;
		private System.Windows.Forms.RadioButton radioButtonLeftDown;
		private System.Windows.Forms.RadioButton radioButtonCentre;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExSizeY;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExSizeX;
		private System.Windows.Forms.CheckBox checkBoxMaterialView;
		private System.Windows.Forms.Button buttonHelp;
		private De.Selmerex.TextBox.TextBoxEx TextBoxExSizeZ;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelZ;
		private DevExpress.XtraEditors.ColorEdit colorEditMaterialColor;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		public DlgMaterial(De.Selmerex.CncGraF.Document.CncGraFDoc aDocument)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
			myDocument = aDocument;
			SetButtons();
			// Must run after InitializeComponent and after myDocument is assigned, because both
			// the controls and the position list come from them.
			CreateListBox( myDocument.CncEditor.Settings.PositionList );
			InitDialog();

			// breite der spalten setzen
			De.Selmerex.CncGraF.Settings.TableWidthSettings.SetWidth( listViewZeros.Columns , myDocument.Settings.WidthForMaterialZTable.WidthList );
		}

		/// <summary>
		/// The radio buttons are enabled only while the material-view box is checked. This runs at
		/// construction and on every CheckedChanged, so setting MaterialView to a different value
		/// also updates them.
		/// </summary>
		private void InitDialog()
		{
			if( checkBoxMaterialView.Checked )
			{
				radioButtonLeftDown.Enabled = true;
				radioButtonCentre.Enabled = true;
			}
			else
			{
				radioButtonLeftDown.Enabled = false;
				radioButtonCentre.Enabled = false;
			}
		}

		/// <summary>
		/// Replaces the X or Y header with "A" only when rotation is on and that axis is flagged;
		/// if both are flagged, both headers read "A".
		/// </summary>
		public void SetButtons()
		{

			if( myDocument.Settings.SMC.Rotate.XAxis && myDocument.Settings.SMC.Rotate.On )
			{
				// A statt x
				columnHeaderX.Text = "A";
			}

			if( myDocument.Settings.SMC.Rotate.YAxis && myDocument.Settings.SMC.Rotate.On )
			{
				// A statt y
				columnHeaderY.Text = "A";
			}
		}

		/// <summary>
		/// Clears and rebuilds the list, skipping every position whose Type is not 3, so an empty
		/// or all-other list leaves the view empty.
		/// </summary>
		private void CreateListBox( ArrayList aPositionList )
		{
			
			listViewZeros.Items.Clear();

			foreach( De.Selmerex.Utility.CNC.Position cPosition in aPositionList )
			{
				if( cPosition.Type == 3 )
				{
					listViewZeros.Items.Add( CreateItem( cPosition ) );
					if( cPosition.Used )
					{
						// State image 0 marks a used position and 1 an unused one; the same pair
						// is used by the selection handler.
						listViewZeros.Items[ listViewZeros.Items.Count - 1].StateImageIndex = 0;
					}
					else
					{
						listViewZeros.Items[ listViewZeros.Items.Count - 1].StateImageIndex = 1;
					}
				}
			}
		}

		/// <summary>
		/// Cells follow the column order Status, Text, X, Y, Z, A, with the first cell holding the
		/// used or unused resource text.
		/// </summary>
		private ListViewItem CreateItem( De.Selmerex.Utility.CNC.Position aPosition )
		{
			ListViewItem cLVItem = null;
			if( aPosition.Used )
			{
				// Benutzt
				cLVItem = new ListViewItem( myDocument.GetResourceString("cncGraF_28") );
			}
			else
			{
				// not benutzt
				cLVItem = new ListViewItem( myDocument.GetResourceString("cncGraF_29") );
			}
			cLVItem.SubItems.Add( aPosition.Text );
			cLVItem.SubItems.Add( aPosition.X.ToString() );
			cLVItem.SubItems.Add( aPosition.Y.ToString() );
			cLVItem.SubItems.Add( aPosition.Z.ToString() );
			cLVItem.SubItems.Add( aPosition.A.ToString() );

			return( cLVItem );
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit einem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgMaterial));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.TextBoxExSizeZ = new De.Selmerex.TextBox.TextBoxEx();
			this.label5 = new System.Windows.Forms.Label();
			this.labelZ = new System.Windows.Forms.Label();
			this.TextBoxExSizeY = new De.Selmerex.TextBox.TextBoxEx();
			this.TextBoxExSizeX = new De.Selmerex.TextBox.TextBoxEx();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listViewZeros = new System.Windows.Forms.ListView();
			this.columnHeaderStatus = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderText = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderX = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderY = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderZ = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderA = new System.Windows.Forms.ColumnHeader();
			this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.colorEditMaterialColor = new DevExpress.XtraEditors.ColorEdit();
			this.radioButtonCentre = new System.Windows.Forms.RadioButton();
			this.radioButtonLeftDown = new System.Windows.Forms.RadioButton();
			this.checkBoxMaterialView = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEditMaterialColor.Properties)).BeginInit();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.TextBoxExSizeZ);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.labelZ);
			this.groupBox1.Controls.Add(this.TextBoxExSizeY);
			this.groupBox1.Controls.Add(this.TextBoxExSizeX);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// TextBoxExSizeZ
			//
			this.TextBoxExSizeZ.AccessibleDescription = null;
			this.TextBoxExSizeZ.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExSizeZ, "TextBoxExSizeZ");
			this.TextBoxExSizeZ.BackgroundImage = null;
			this.TextBoxExSizeZ.DecimalOnly = true;
			this.TextBoxExSizeZ.DefaultText = false;
			this.TextBoxExSizeZ.DigitOnly = false;
			this.TextBoxExSizeZ.Font = null;
			this.TextBoxExSizeZ.Name = "TextBoxExSizeZ";
			this.TextBoxExSizeZ.SignDecimalOnly = false;
			//
			// label5
			//
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			//
			// labelZ
			//
			this.labelZ.AccessibleDescription = null;
			this.labelZ.AccessibleName = null;
			resources.ApplyResources(this.labelZ, "labelZ");
			this.labelZ.Font = null;
			this.labelZ.Name = "labelZ";
			//
			// TextBoxExSizeY
			//
			this.TextBoxExSizeY.AccessibleDescription = null;
			this.TextBoxExSizeY.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExSizeY, "TextBoxExSizeY");
			this.TextBoxExSizeY.BackgroundImage = null;
			this.TextBoxExSizeY.DecimalOnly = true;
			this.TextBoxExSizeY.DefaultText = false;
			this.TextBoxExSizeY.DigitOnly = false;
			this.TextBoxExSizeY.Font = null;
			this.TextBoxExSizeY.Name = "TextBoxExSizeY";
			this.TextBoxExSizeY.SignDecimalOnly = false;
			//
			// TextBoxExSizeX
			//
			this.TextBoxExSizeX.AccessibleDescription = null;
			this.TextBoxExSizeX.AccessibleName = null;
			resources.ApplyResources(this.TextBoxExSizeX, "TextBoxExSizeX");
			this.TextBoxExSizeX.BackgroundImage = null;
			this.TextBoxExSizeX.DecimalOnly = true;
			this.TextBoxExSizeX.DefaultText = false;
			this.TextBoxExSizeX.DigitOnly = false;
			this.TextBoxExSizeX.Font = null;
			this.TextBoxExSizeX.Name = "TextBoxExSizeX";
			this.TextBoxExSizeX.SignDecimalOnly = false;
			//
			// label4
			//
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			//
			// label3
			//
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			//
			// label2
			//
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			//
			// label1
			//
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			//
			// groupBox2
			//
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.listViewZeros);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			//
			// listViewZeros
			//
			this.listViewZeros.AccessibleDescription = null;
			this.listViewZeros.AccessibleName = null;
			resources.ApplyResources(this.listViewZeros, "listViewZeros");
			this.listViewZeros.BackgroundImage = null;
			this.listViewZeros.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStatus,
            this.columnHeaderText,
            this.columnHeaderX,
            this.columnHeaderY,
            this.columnHeaderZ,
            this.columnHeaderA});
			this.listViewZeros.Font = null;
			this.listViewZeros.FullRowSelect = true;
			this.listViewZeros.GridLines = true;
			this.listViewZeros.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewZeros.HideSelection = false;
			this.listViewZeros.MultiSelect = false;
			this.listViewZeros.Name = "listViewZeros";
			this.listViewZeros.StateImageList = this.imageListStatus;
			this.listViewZeros.UseCompatibleStateImageBehavior = false;
			this.listViewZeros.View = System.Windows.Forms.View.Details;
			this.listViewZeros.SelectedIndexChanged += new System.EventHandler(this.listViewZeros_SelectedIndexChanged);
			//
			// columnHeaderStatus
			//
			resources.ApplyResources(this.columnHeaderStatus, "columnHeaderStatus");
			//
			// columnHeaderText
			//
			resources.ApplyResources(this.columnHeaderText, "columnHeaderText");
			//
			// columnHeaderX
			//
			resources.ApplyResources(this.columnHeaderX, "columnHeaderX");
			//
			// columnHeaderY
			//
			resources.ApplyResources(this.columnHeaderY, "columnHeaderY");
			//
			// columnHeaderZ
			//
			resources.ApplyResources(this.columnHeaderZ, "columnHeaderZ");
			//
			// columnHeaderA
			//
			resources.ApplyResources(this.columnHeaderA, "columnHeaderA");
			//
			// imageListStatus
			//
			this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
			this.imageListStatus.TransparentColor = System.Drawing.Color.White;
			this.imageListStatus.Images.SetKeyName(0, "");
			this.imageListStatus.Images.SetKeyName(1, "");
			//
			// groupBox3
			//
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.colorEditMaterialColor);
			this.groupBox3.Controls.Add(this.radioButtonCentre);
			this.groupBox3.Controls.Add(this.radioButtonLeftDown);
			this.groupBox3.Controls.Add(this.checkBoxMaterialView);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			//
			// colorEditMaterialColor
			//
			resources.ApplyResources(this.colorEditMaterialColor, "colorEditMaterialColor");
			this.colorEditMaterialColor.BackgroundImage = null;
			this.colorEditMaterialColor.Name = "colorEditMaterialColor";
			this.colorEditMaterialColor.Properties.AccessibleDescription = null;
			this.colorEditMaterialColor.Properties.AccessibleName = null;
			this.colorEditMaterialColor.Properties.AutoHeight = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.AutoHeight")));
			this.colorEditMaterialColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditMaterialColor.Properties.Buttons"))))});
			this.colorEditMaterialColor.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("colorEditMaterialColor.Properties.Mask.AutoComplete")));
			this.colorEditMaterialColor.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.Mask.BeepOnError")));
			this.colorEditMaterialColor.Properties.Mask.EditMask = resources.GetString("colorEditMaterialColor.Properties.Mask.EditMask");
			this.colorEditMaterialColor.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.Mask.IgnoreMaskBlank")));
			this.colorEditMaterialColor.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("colorEditMaterialColor.Properties.Mask.MaskType")));
			this.colorEditMaterialColor.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("colorEditMaterialColor.Properties.Mask.PlaceHolder")));
			this.colorEditMaterialColor.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.Mask.SaveLiteral")));
			this.colorEditMaterialColor.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.Mask.ShowPlaceHolders")));
			this.colorEditMaterialColor.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("colorEditMaterialColor.Properties.Mask.UseMaskAsDisplayFormat")));
			this.colorEditMaterialColor.Properties.NullValuePrompt = resources.GetString("colorEditMaterialColor.Properties.NullValuePrompt");
			//
			// radioButtonCentre
			//
			this.radioButtonCentre.AccessibleDescription = null;
			this.radioButtonCentre.AccessibleName = null;
			resources.ApplyResources(this.radioButtonCentre, "radioButtonCentre");
			this.radioButtonCentre.BackgroundImage = null;
			this.radioButtonCentre.Font = null;
			this.radioButtonCentre.Name = "radioButtonCentre";
			//
			// radioButtonLeftDown
			//
			this.radioButtonLeftDown.AccessibleDescription = null;
			this.radioButtonLeftDown.AccessibleName = null;
			resources.ApplyResources(this.radioButtonLeftDown, "radioButtonLeftDown");
			this.radioButtonLeftDown.BackgroundImage = null;
			this.radioButtonLeftDown.Checked = true;
			this.radioButtonLeftDown.Font = null;
			this.radioButtonLeftDown.Name = "radioButtonLeftDown";
			this.radioButtonLeftDown.TabStop = true;
			//
			// checkBoxMaterialView
			//
			this.checkBoxMaterialView.AccessibleDescription = null;
			this.checkBoxMaterialView.AccessibleName = null;
			resources.ApplyResources(this.checkBoxMaterialView, "checkBoxMaterialView");
			this.checkBoxMaterialView.BackgroundImage = null;
			this.checkBoxMaterialView.Font = null;
			this.checkBoxMaterialView.Name = "checkBoxMaterialView";
			this.checkBoxMaterialView.CheckedChanged += new System.EventHandler(this.checkBoxMaterialView_CheckedChanged);
			//
			// label11
			//
			this.label11.AccessibleDescription = null;
			this.label11.AccessibleName = null;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Font = null;
			this.label11.Name = "label11";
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
			// DlgMaterial
			//
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgMaterial";
			this.ShowInTaskbar = false;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.colorEditMaterialColor.Properties)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void listViewZeros_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if( listViewZeros.SelectedItems.Count == 1 )
			{
				// prüfe ob vorher etwas benutzt war
				int nUsedIndex = 0;
				myDocument.CncEditor.Edit.Positions.GetUsedIndex( 3 );
				if( nUsedIndex != -1 )
				{
					// Listview löschen
					foreach( ListViewItem lvi in listViewZeros.Items )
					{
						// Rows that show the used image are set back to unused, icon and text, so
						// after the new selection is marked at most one row shows as used.
						if( lvi.StateImageIndex == 0 )
						{
							lvi.StateImageIndex = 1;
							lvi.SubItems[0].Text = myDocument.GetResourceString("cncGraF_29");
						}
					}
				}

				// Passes the row's zero-based index plus one together with type 3; the third row
				// (index 2) is sent as 3.
				myDocument.CncEditor.Edit.Positions.SetUsed( listViewZeros.SelectedItems[0].Index + 1, 3 );

				// nur das ausgewählte setzen
				listViewZeros.Items[ listViewZeros.SelectedItems[0].Index ].StateImageIndex = 0;
				listViewZeros.Items[ listViewZeros.SelectedItems[0].Index ].SubItems[0].Text = myDocument.GetResourceString("cncGraF_28");
				listViewZeros.Refresh();
			}
		}

		private void checkBoxMaterialView_CheckedChanged(object sender, System.EventArgs e)
		{
			InitDialog();
		}

		protected override void OnClosed(EventArgs e)
		{
			// Also runs when Escape closes the form, because CancelButton points at the OK button.
			De.Selmerex.CncGraF.Settings.TableWidthSettings.SaveWidth( listViewZeros.Columns , myDocument.Settings.WidthForMaterialZTable.WidthList );

			base.OnClosed (e);
		}

		/// <summary>
		/// KeyPreview is set, so F1 reaches this handler even while a child control has focus; the
		/// key still goes on to the base handler.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if( e.KeyCode == Keys.F1 )
			{
				myDocument.ShowHelp("MaterialParameters.htm", this );
			}
			base.OnKeyDown (e);
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			myDocument.ShowHelp("MaterialParameters.htm", this );
		}

		/// <summary>
		/// Returns the raw text with no number conversion; callers must parse it.
		/// </summary>
		public string SizeX
		{
			get
			{
				return TextBoxExSizeX.Text;
			}
			set
			{
				TextBoxExSizeX.Text = value;
			}
		}

		public string SizeY
		{
			get
			{
				return TextBoxExSizeY.Text;
			}
			set
			{
				TextBoxExSizeY.Text = value;
			}
		}

		public string SizeZ
		{
			get
			{
				return TextBoxExSizeZ.Text;
			}
			set
			{
				TextBoxExSizeZ.Text = value;
			}
		}

		public bool LeftDown
		{
			get
			{
				return radioButtonLeftDown.Checked;
			}
			set
			{
				radioButtonLeftDown.Checked = value;
			}
		}

		public bool Centre
		{
			get
			{
				return radioButtonCentre.Checked;
			}
			set
			{
				radioButtonCentre.Checked = value;
			}
		}

		public bool MaterialView
		{
			get
			{
				return checkBoxMaterialView.Checked;
			}
			set
			{
				checkBoxMaterialView.Checked = value;
			}
		}

		/// <summary>
		/// The colour is carried as a packed ARGB int; opaque red, 0xFFFF0000, reads back as
		/// -65536.
		/// </summary>
		public int MaterialColor
		{
			get
			{
				return colorEditMaterialColor.Color.ToArgb();
			}
			set
			{
				colorEditMaterialColor.Color = Color.FromArgb( value );
			}
		}
	}
}
