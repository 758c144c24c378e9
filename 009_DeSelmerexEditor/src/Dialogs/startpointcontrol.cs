/*
 * A small tool window that lets the user show or hide the editor's start-point markers and change
 * their colour. Each change is written straight into the editor's view settings and followed by a
 * redraw, so there is no apply step. The constructor only stores the editor, and the form's first
 * creation forces the markers on.
 */
namespace De.Selmerex.Editor.Dialogs {
	public class StartPointControl : System.Windows.Forms.Form {
		#region Deklarationen

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.ColorEdit colorEditStartPoints;
		private System.Windows.Forms.Label label7;
		private DevExpress.Utils.Frames.NotePanel notePanel3;

		private DevExpress.XtraEditors.CheckEdit checkEditView;
		private System.Windows.Forms.Button buttonClose;

		private CncEditor myCncEditor;
		#endregion

		protected override void Dispose(bool disposing) {
			if( disposing ) {
				if (components != null) {
          (components as System.IDisposable).Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPointControl));
			
			this.checkEditView = new DevExpress.XtraEditors.CheckEdit();
			this.notePanel3 = new DevExpress.Utils.Frames.NotePanel();
			this.colorEditStartPoints = new DevExpress.XtraEditors.ColorEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.buttonClose = new System.Windows.Forms.Button();

			((System.ComponentModel.ISupportInitialize)(this.checkEditView.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditStartPoints.Properties)).BeginInit();
			this.SuspendLayout();
			
			// checkEditView
      resources.ApplyResources(checkEditView,"checkEditView");
      this.checkEditView.Name = "checkEditView";
      this.checkEditView.Properties.Caption = resources.GetString("checkEditView.Properties.Caption");
      this.checkEditView.CheckedChanged += new System.EventHandler(this.checkEditView_CheckedChanged);
			
			// notePanel3
      this.notePanel3.ArrowImage = ((System.Drawing.Image)(resources.GetObject("notePanel3.ArrowImage")));
      this.notePanel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      resources.ApplyResources(notePanel3,"notePanel3");
      this.notePanel3.Name = "notePanel3";
      this.notePanel3.TabStop = false;
			
			// colorEditStartPoints
      resources.ApplyResources(colorEditStartPoints,"colorEditStartPoints");
      this.colorEditStartPoints.Name = "colorEditStartPoints";
      this.colorEditStartPoints.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("colorEditStartPoints.Properties.Buttons"))))});
      this.colorEditStartPoints.EditValueChanged += new System.EventHandler(this.colorEditStartPoints_EditValueChanged);
			
			// label7
      resources.ApplyResources(label7,"label7");
      this.label7.Name = "label7";
			
			// buttonClose
      resources.ApplyResources(buttonClose,"buttonClose");
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.UseVisualStyleBackColor = true;
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			
			// StartPointControl
      resources.ApplyResources(this,"$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.checkEditView);
      this.Controls.Add(this.notePanel3);
      this.Controls.Add(this.colorEditStartPoints);
      this.Controls.Add(this.label7);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "StartPointControl";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.checkEditView.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEditStartPoints.Properties)).EndInit();

			this.ResumeLayout(false);
		}
		#endregion

		#region Konstruktor
		public StartPointControl(CncEditor aCncEditor) {
			InitializeComponent();
			myCncEditor = aCncEditor;
		}/* End Constructor */
		#endregion

		/// <summary>
		/// Runs when the form's handle is first created. It turns the markers on in the settings,
		/// redrawing only if they were off, then loads the stored colour into the editor. Setting
		/// the checkbox or colour here fires their change handlers if the value differs, and those
		/// handlers write the same value back and redraw.
		/// </summary>
		protected override void OnCreateControl() {
            if (!myCncEditor.Settings.View.ShowStartPoints) {
                myCncEditor.Settings.View.ShowStartPoints = true;
                myCncEditor.View.Redraw();
            }

			ShowStartPoints = true;
			StartPointsColor = myCncEditor.Settings.View.StartPointsColor;
			
			base.OnCreateControl();
		}/* End Sub */

		#region Eigenschaften
		/// <summary>
		/// The settings keep the colour as a packed ARGB integer, and the ToArgb/FromArgb round
		/// trip carries alpha along.
		/// </summary>
		private int StartPointsColor {
			get { return colorEditStartPoints.Color.ToArgb(); } 
			set { colorEditStartPoints.Color = System.Drawing.Color.FromArgb(value); }
		}

		private bool ShowStartPoints {
			get { return checkEditView.Checked; }
			set { checkEditView.Checked = value; }
		}
		#endregion

		#region StartPointControl
		private void colorEditStartPoints_EditValueChanged(object sender, System.EventArgs e) {
			myCncEditor.Settings.View.StartPointsColor = colorEditStartPoints.Color.ToArgb();
			myCncEditor.View.Redraw();
		}/* End Sub */

		private void checkEditView_CheckedChanged(object sender, System.EventArgs e) {
			myCncEditor.Settings.View.ShowStartPoints = checkEditView.Checked;
			myCncEditor.View.Redraw();
		}/* End Sub */
		#endregion

		private void buttonClose_Click(object sender, System.EventArgs e) {
			Close();
		}/* End Sub */
	}/* End Class */
}/* End Namespace */
