namespace De.Selmerex.GlView
{
	partial class GLView
	{
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private OpenGLControlProfessional openGLControlProfessional1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ProgressBar progressBar1;

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.openGLControlProfessional1 = new De.Selmerex.GlView.OpenGLControlProfessional();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 40;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// progressBar1
			// 
			this.progressBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressBar1.Location = new System.Drawing.Point(0, 0);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(423, 23);
			this.progressBar1.TabIndex = 1;
			this.progressBar1.Visible = false;
			// 
			// openGLControlProfessional1
			// 
			this.openGLControlProfessional1.BackColor = System.Drawing.Color.Yellow;
			this.openGLControlProfessional1.BackFaceCulling = false;
			this.openGLControlProfessional1.BackgroundBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
			this.openGLControlProfessional1.BackgroundMode = OpenGLControl.backgroundType.Gradient;
			this.openGLControlProfessional1.BackgroundTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
			this.openGLControlProfessional1.ChordalErr = 0.1F;
			this.openGLControlProfessional1.DefaultSTLColor = System.Drawing.Color.YellowGreen;
			this.openGLControlProfessional1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.openGLControlProfessional1.EdgeWeight = 2F;
			this.openGLControlProfessional1.FieldOfView = 200F;
			this.openGLControlProfessional1.Location = new System.Drawing.Point(0, 0);
			this.openGLControlProfessional1.Name = "openGLControlProfessional1";
			this.openGLControlProfessional1.PanButtonDown = false;
			this.openGLControlProfessional1.PickBoxSize = 6;
			this.openGLControlProfessional1.PointSize = 3F;
			this.openGLControlProfessional1.ProgressBarValue = 0;
			this.openGLControlProfessional1.ProjectionMode = OpenGLControl.projectionType.Parallel;
			this.openGLControlProfessional1.RotateButtonDown = true;
			this.openGLControlProfessional1.SelectByBoxButtonDown = true;
			this.openGLControlProfessional1.SelectByPickButtonDown = false;
			this.openGLControlProfessional1.SelectVisibleByBoxButtonDown = false;
			this.openGLControlProfessional1.SelectVisibleByPickButtonDown = false;
			this.openGLControlProfessional1.ShadingMode = OpenGLControl.shadingType.Shaded;
			this.openGLControlProfessional1.ShadowMode = OpenGLControl.shadowType.None;
			this.openGLControlProfessional1.ShowBoundingBox = false;
			this.openGLControlProfessional1.ShowLabels = false;
			this.openGLControlProfessional1.ShowLegend = false;
			this.openGLControlProfessional1.ShowLights = false;
			this.openGLControlProfessional1.ShowNodes = false;
			this.openGLControlProfessional1.ShowNormals = false;
			this.openGLControlProfessional1.ShowOrigin = false;
			this.openGLControlProfessional1.ShowParkPos = false;
			this.openGLControlProfessional1.ShowProgress = false;
			this.openGLControlProfessional1.ShowUcsIcon = true;
			this.openGLControlProfessional1.Size = new System.Drawing.Size(423, 300);
			this.openGLControlProfessional1.TabIndex = 0;
			this.openGLControlProfessional1.TransparencyAmount = ((byte)(40));
			this.openGLControlProfessional1.WireframeWeight = 15F;
			this.openGLControlProfessional1.ZoomButtonDown = false;
			this.openGLControlProfessional1.ZoomWindowButtonDown = false;
			this.openGLControlProfessional1.Paint += new System.Windows.Forms.PaintEventHandler(this.openGLControlProfessional1_Paint);
			this.openGLControlProfessional1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.openGLControlProfessional1_KeyUp);
			this.openGLControlProfessional1.OnSelectedEventHandler += new OpenGLControlStandard.selectedEventHandler(this.openGLControlProfessional1_OnSelectedEventHandler);
			this.openGLControlProfessional1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.openGLControlProfessional1_KeyDown);
			// 
			// GLView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.openGLControlProfessional1);
			this.Name = "GLView";
			this.Size = new System.Drawing.Size(423, 300);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
