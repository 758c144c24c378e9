/*
 * Shows the T value of the currently selected Txx in a small tool window. From there the user can
 * apply a direction flag and a tool number through the editor's Property object, or add the tool
 * to the radius editing set. The constructor stores the editor and subscribes to the SelectorPoint
 * select and deselect events. It then loads saved settings through
 * EditorProperty.UpdateToDlgProperty and fills the controls from the given Txx. Every later
 * selection change re-runs InitDialog. OnClosed writes the dialog state back through
 * EditorProperty.UpdateFromDlgProperty, and Dispose removes the two event subscriptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.CncGraF.Creator.Edit;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.Editor;
using De.Selmerex.Editor.Selector;
using De.Selmerex.TextBox;
using De.Selmerex.Utility.CNC;

namespace De.Selmerex.CncGraF.Dialog.Edit {
	/// <summary>
	/// Zusammenfassung für DlgProperty.
	/// </summary>
	public class DlgProperty : System.Windows.Forms.Form {
        /// <summary>
        /// Editor whose selector events drive this dialog and whose Edit.Property and Edit.Radius
        /// the buttons act on; assigned in Init.
        /// </summary>
        private CncEditor myCncEditor;
        /// <summary>
        /// Txx currently shown; null when nothing is selected or the selected Txx has T equal to
        /// 254.
        /// </summary>
        private Txx myTxx;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label labelTool;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private De.Selmerex.TextBox.TextBoxEx textBoxExTxx;
        private System.Windows.Forms.Button buttonSetProperty;
        private System.Windows.Forms.Label labelAddToEditing;
        private System.Windows.Forms.Button buttonAddToEditing;
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public DlgProperty(CncEditor aCncEditor, Txx aTxx) {
            //
            // Erforderlich für Windows Form-Designer-Unterstützung
            //
            InitializeComponent();
            // Init must run before InitDialog, because InitDialog reads myCncEditor.Edit.Radius
            // and would fail on a null editor.
            Init(aCncEditor);
            InitDialog(aTxx);
        }

        /// <summary>
        /// Subscribes to the selector events before EditorProperty pushes stored settings, such as
        /// ChangeDirection, into the controls.
        /// </summary>
        public void Init(CncEditor aCncEditor) {
            myCncEditor = aCncEditor;

            InitPropertyEvent();
            EditorProperty myEditorProperty = new EditorProperty(myCncEditor);
            myEditorProperty.UpdateToDlgProperty(this);
        }

        /// <summary>
        /// Combo index 0 reads as true; every other index reads as false, including -1 when nothing
        /// is selected. The setter selects 0 for true and 1 for false.
        /// </summary>
        public bool ChangeDirection {
            get {
                if (comboBoxDirection.SelectedIndex == 0) {
                    return true;
                }
                else {
                    return false;
                }
            }
            set {
                if (value == true) {
                    comboBoxDirection.SelectedIndex = 0;
                }
                else {
                    comboBoxDirection.SelectedIndex = 1;
                }
            }
        }

        private void InitPropertyEvent() {
            myCncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnDeSelectedEventHandler += new SelectorPoint.DeSelectEventHandler(this.OnDeSelectedEventHandler);
            myCncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnSelectedEventHandler += new SelectorPoint.PropertyEventHandler(this.OnSelectedEventHandler);
        }

        private void OnDeSelectedEventHandler() {
            InitDialog(null);
        }

        private void OnSelectedEventHandler(object source, PropertyEventArgs e) {
            InitDialog(e.Txx);
        }

        /// <summary>
        /// Handles three cases. If T is not 254, it shows T and enables editing. If T is 254, it
        /// clears the text but keeps editing enabled. If the Txx is null, it clears and disables
        /// everything. Add-to-editing is enabled only when T is not already an active mill tool and
        /// the radius list is not empty.
        /// </summary>
        private void InitDialog(Txx aTxx) {
            if (aTxx != null && aTxx.T != 254) {
                this.textBoxExTxx.Text = aTxx.T.ToString();
                myTxx = aTxx;
                this.textBoxExTxx.Enabled = true;
                this.buttonSetProperty.Enabled = true;
                this.comboBoxDirection.Enabled = true;

                if (myCncEditor.Edit.Radius.GetMillPolygonList().IsInActiveTools(aTxx.T) == false &&
                    myCncEditor.GetRadius().List.Count > 0) {
                    this.labelAddToEditing.Enabled = true;
                    this.buttonAddToEditing.Enabled = true;
                }
                else {
                    this.labelAddToEditing.Enabled = false;
                    this.buttonAddToEditing.Enabled = false;
                }
                return;
            }
            else {
                myTxx = null;
                this.textBoxExTxx.Text = "";

                if (aTxx == null) {
                    this.textBoxExTxx.Enabled = false;
                    this.buttonSetProperty.Enabled = false;
                    this.comboBoxDirection.Enabled = false;
                }
                else {
                    this.textBoxExTxx.Enabled = true;
                    this.buttonSetProperty.Enabled = true;
                    this.comboBoxDirection.Enabled = true;
                }
                this.labelAddToEditing.Enabled = false;
                this.buttonAddToEditing.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the dialog state into the editor settings before the base close processing runs.
        /// </summary>
        protected override void OnClosed(EventArgs e) {
            EditorProperty myEditorProperty = new EditorProperty(myCncEditor);

            myEditorProperty.UpdateFromDlgProperty(this);
            base.OnClosed (e);
        }

        private void buttonSetProperty_Click(object sender, System.EventArgs e) {
            // An empty text box sends -1 as the tool number. Text that is not numeric or is
            // outside Int32 range makes Convert.ToInt32 throw.
            if (this.textBoxExTxx.Text.Length > 0) {
                myCncEditor.Edit.Property.SetProperty(ChangeDirection, Convert.ToInt32(this.textBoxExTxx.Text));
            }
            else {
                myCncEditor.Edit.Property.SetProperty(ChangeDirection, -1);
            }
        }

        private void buttonAddToEditing_Click(object sender, System.EventArgs e) {
            // Re-checks the same conditions InitDialog used, because the selection or the active
            // tools may have changed since the button was enabled.
            if (myTxx != null &&
                myCncEditor.Edit.Radius.GetMillPolygonList().IsInActiveTools(myTxx.T) == false &&
                myCncEditor.GetRadius().List.Count > 0) {
                myCncEditor.Edit.Undo.Save();
                // The unchecked byte cast keeps only the low 8 bits, so T = 300 would pass 44.
                myCncEditor.Edit.Radius.AddToEditing((byte)myTxx.T);
                // The active tool numbers are refreshed after the add. The button is then disabled
                // because the tool now counts as active.
                myCncEditor.GetRadius().UpdateActiveToolNumbers();
                this.labelAddToEditing.Enabled = false;
                this.buttonAddToEditing.Enabled = false;
            }
        }

		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(myCncEditor != null) {
					// Removal works with new delegate instances, because delegates with the same
					// target and method compare equal.
					myCncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnDeSelectedEventHandler -= new SelectorPoint.DeSelectEventHandler(this.OnDeSelectedEventHandler);
					myCncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnSelectedEventHandler -= new SelectorPoint.PropertyEventHandler(this.OnSelectedEventHandler);
				}
				if(components != null) {
					components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgProperty));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelAddToEditing = new System.Windows.Forms.Label();
            this.buttonAddToEditing = new System.Windows.Forms.Button();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.labelTool = new System.Windows.Forms.Label();
            this.textBoxExTxx = new De.Selmerex.TextBox.TextBoxEx();
            this.buttonSetProperty = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelAddToEditing);
            this.groupBox1.Controls.Add(this.buttonAddToEditing);
            this.groupBox1.Controls.Add(this.comboBoxDirection);
            this.groupBox1.Controls.Add(this.labelDirection);
            this.groupBox1.Controls.Add(this.labelTool);
            this.groupBox1.Controls.Add(this.textBoxExTxx);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelAddToEditing
            // 
            resources.ApplyResources(this.labelAddToEditing, "labelAddToEditing");
            this.labelAddToEditing.Name = "labelAddToEditing";
            // 
            // buttonAddToEditing
            // 
            resources.ApplyResources(this.buttonAddToEditing, "buttonAddToEditing");
            this.buttonAddToEditing.Name = "buttonAddToEditing";
            this.buttonAddToEditing.UseVisualStyleBackColor = true;
            this.buttonAddToEditing.Click += new System.EventHandler(this.buttonAddToEditing_Click);
            // 
            // comboBoxDirection
            // 
            resources.ApplyResources(this.comboBoxDirection, "comboBoxDirection");
            this.comboBoxDirection.DisplayMember = "1";
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.Items.AddRange(new object[] {
            resources.GetString("comboBoxDirection.Items"),
            resources.GetString("comboBoxDirection.Items1")});
            this.comboBoxDirection.Name = "comboBoxDirection";
            // 
            // labelDirection
            // 
            resources.ApplyResources(this.labelDirection, "labelDirection");
            this.labelDirection.Name = "labelDirection";
            // 
            // labelTool
            // 
            resources.ApplyResources(this.labelTool, "labelTool");
            this.labelTool.Name = "labelTool";
            // 
            // textBoxExTxx
            // 
            resources.ApplyResources(this.textBoxExTxx, "textBoxExTxx");
            this.textBoxExTxx.DecimalOnly = false;
            this.textBoxExTxx.DefaultText = false;
            this.textBoxExTxx.DigitOnly = true;
            this.textBoxExTxx.Name = "textBoxExTxx";
            this.textBoxExTxx.SignDecimalOnly = false;
            // 
            // buttonSetProperty
            // 
            resources.ApplyResources(this.buttonSetProperty, "buttonSetProperty");
            this.buttonSetProperty.Name = "buttonSetProperty";
            this.buttonSetProperty.Click += new System.EventHandler(this.buttonSetProperty_Click);
            // 
            // DlgProperty
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonSetProperty);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "DlgProperty";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
