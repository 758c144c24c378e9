/*
 * A fixed tool-window dialog with First, Back, Next and Last buttons that raise parameterless
 * events to whoever subscribed, plus a Close button. The dialog keeps no position of its own. The
 * caller sets the four Enabled properties to match where it stands and reacts to the events. A
 * click with no subscriber does nothing.
 */
namespace De.Selmerex.Editor.Dialogs {

	public class DlgShowWorkSequencing : System.Windows.Forms.Form {
    #region Deklarationen
    public delegate void FirstEventHandler();
    public delegate void BackEventHandler();
    public delegate void NextEventHandler();
    public delegate void LastEventHandler();

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Button buttonBack;
    private System.Windows.Forms.Button buttonNext;
    private System.Windows.Forms.LabelWithDivider labelWithDividerInfo;
    private System.Windows.Forms.Button buttonFirst;
    private System.Windows.Forms.Button buttonLast;
    #endregion

		/// <summary>
		/// The designer container is disposed only on an explicit dispose, while the base call runs
		/// in both cases so the form's handle and controls are released.
		/// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgShowWorkSequencing));
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.labelWithDividerInfo = new System.Windows.Forms.LabelWithDivider();
            this.buttonFirst = new System.Windows.Forms.Button();
            this.buttonLast = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.AccessibleDescription = null;
            this.buttonClose.AccessibleName = null;
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.BackgroundImage = null;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Font = null;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.AccessibleDescription = null;
            this.buttonBack.AccessibleName = null;
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.BackgroundImage = null;
            this.buttonBack.Font = null;
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleDescription = null;
            this.buttonNext.AccessibleName = null;
            resources.ApplyResources(this.buttonNext, "buttonNext");
            this.buttonNext.BackgroundImage = null;
            this.buttonNext.Font = null;
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // labelWithDividerInfo
            // 
            this.labelWithDividerInfo.AccessibleDescription = null;
            this.labelWithDividerInfo.AccessibleName = null;
            resources.ApplyResources(this.labelWithDividerInfo, "labelWithDividerInfo");
            this.labelWithDividerInfo.Font = null;
            this.labelWithDividerInfo.Name = "labelWithDividerInfo";
            // 
            // buttonFirst
            // 
            this.buttonFirst.AccessibleDescription = null;
            this.buttonFirst.AccessibleName = null;
            resources.ApplyResources(this.buttonFirst, "buttonFirst");
            this.buttonFirst.BackgroundImage = null;
            this.buttonFirst.Font = null;
            this.buttonFirst.Name = "buttonFirst";
            this.buttonFirst.UseVisualStyleBackColor = true;
            this.buttonFirst.Click += new System.EventHandler(this.buttonFirst_Click);
            // 
            // buttonLast
            // 
            this.buttonLast.AccessibleDescription = null;
            this.buttonLast.AccessibleName = null;
            resources.ApplyResources(this.buttonLast, "buttonLast");
            this.buttonLast.BackgroundImage = null;
            this.buttonLast.Font = null;
            this.buttonLast.Name = "buttonLast";
            this.buttonLast.UseVisualStyleBackColor = true;
            this.buttonLast.Click += new System.EventHandler(this.buttonLast_Click);
            // 
            // DlgShowWorkSequencing
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.buttonLast);
            this.Controls.Add(this.buttonFirst);
            this.Controls.Add(this.labelWithDividerInfo);
            this.Controls.Add(this.buttonNext);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonClose);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = null;
            this.Name = "DlgShowWorkSequencing";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

		}
		#endregion

		#region Konstruktoren
		public DlgShowWorkSequencing() {
			InitializeComponent();
		}/* End Constructor */
		#endregion

		#region Buttons

		/// <summary>
		/// These are write-only switches. The dialog never enables or disables its navigation
		/// buttons itself, so the caller must update them after each navigation step.
		/// </summary>
		public bool ButtonFirstEnabled{ 
			set { buttonFirst.Enabled = value; }
		}/* End Property */

		public bool ButtonBackEnabled{ 
			set {  buttonBack.Enabled = value; } 
		}/* End Property */

		public bool ButtonNextEnabled{ 
			set {  buttonNext.Enabled = value; }
		}/* End Property */

		public bool ButtonLastEnabled{ 
			set { buttonLast.Enabled = value; }
		}/* End Property */
		#endregion

		public event FirstEventHandler OnFirstEventHandler;

		/// <summary>
		/// Each click handler checks for subscribers first, because invoking an event with no
		/// handlers would throw.
		/// </summary>
		private void buttonFirst_Click(object sender, System.EventArgs e) {
			if (OnFirstEventHandler != null) {
				OnFirstEventHandler();
			};
		}/* End Sub */

		public event BackEventHandler OnBackEventHandler;

		private void buttonBack_Click(object sender, System.EventArgs e) {
			if (OnBackEventHandler != null) {
				OnBackEventHandler();
			};
		}/* End Sub */

		public event NextEventHandler OnNextEventHandler;

		private void buttonNext_Click(object sender, System.EventArgs e) {
			if (OnNextEventHandler != null) {
				OnNextEventHandler();
			};
		}/* End Sub */

		public event LastEventHandler OnLastEventHandler;

		private void buttonLast_Click(object sender, System.EventArgs e) {
			if (OnLastEventHandler != null) {
				OnLastEventHandler();
			};
		}/* End Sub */

		/// <summary>
		/// The Close button also carries DialogResult.OK, so a modal ShowDialog returns OK.
		/// </summary>
		private void buttonClose_Click(object sender, System.EventArgs e) {
				Close();
		}/* End Sub */
	}/* End Class */
}/* End Namespace */
