/*
 * Shows a wizard page header. A white panel with padding fills the control; inside it the title
 * docks at the top, the image at the right and the description fills the rest. Two one-pixel
 * panels docked at the bottom form the line below. Title, Description and Image pass straight
 * through to the labels and the picture box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gui.Wizard
{
	/// <summary>
	/// Kopf einer Wizardseite: Titel, Beschreibung und Bild rechts, darunter eine Trennlinie.
	/// Header of a wizard page: title, description and an image at the right, an etched line below.
	/// </summary>
	public class Header : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel pnlDockPadding;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Panel pnl3dDark;
		private System.Windows.Forms.Panel pnl3dBright;

		public Header()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Docking is applied from the last added control back, so pnl3dBright takes the bottom
		/// edge, pnl3dDark the line above it, and the padded panel fills what remains, giving dark
		/// over white.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlDockPadding = new System.Windows.Forms.Panel();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.pnl3dDark = new System.Windows.Forms.Panel();
			this.pnl3dBright = new System.Windows.Forms.Panel();
			this.pnlDockPadding.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDockPadding
			// 
			this.pnlDockPadding.BackColor = System.Drawing.SystemColors.Window;
			this.pnlDockPadding.Controls.Add(this.lblDescription);
			this.pnlDockPadding.Controls.Add(this.lblTitle);
			this.pnlDockPadding.Controls.Add(this.picIcon);
			this.pnlDockPadding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDockPadding.Padding = new System.Windows.Forms.Padding(8, 6, 4, 4);
			this.pnlDockPadding.Name = "pnlDockPadding";
			this.pnlDockPadding.Size = new System.Drawing.Size(324, 62);
			// 
			// lblDescription
			// 
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDescription.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Text = "Description";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(264, 18);
			this.lblTitle.Text = "Title";
			// 
			// picIcon
			// 
			this.picIcon.Dock = System.Windows.Forms.DockStyle.Right;
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(48, 52);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picIcon.TabStop = false;
			// 
			// pnl3dDark
			// 
			this.pnl3dDark.BackColor = System.Drawing.SystemColors.ControlDark;
			this.pnl3dDark.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl3dDark.Name = "pnl3dDark";
			this.pnl3dDark.Size = new System.Drawing.Size(324, 1);
			// 
			// pnl3dBright
			// 
			this.pnl3dBright.BackColor = System.Drawing.Color.White;
			this.pnl3dBright.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl3dBright.Name = "pnl3dBright";
			this.pnl3dBright.Size = new System.Drawing.Size(324, 1);
			// 
			// Header
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CausesValidation = false;
			this.Controls.Add(this.pnlDockPadding);
			this.Controls.Add(this.pnl3dDark);
			this.Controls.Add(this.pnl3dBright);
			this.Name = "Header";
			this.Size = new System.Drawing.Size(324, 64);
			this.pnlDockPadding.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shown bold at the top of the header.
		/// </summary>
		[Category("Appearance")]
		public string Title
		{
			get { return this.lblTitle.Text; }
			set { this.lblTitle.Text = value; }
		}

		/// <summary>
		/// Shown below the title.
		/// </summary>
		[Category("Appearance")]
		public string Description
		{
			get { return this.lblDescription.Text; }
			set { this.lblDescription.Text = value; }
		}

		/// <summary>
		/// Shown at the right of the header.
		/// </summary>
		[Category("Appearance")]
		public Image Image
		{
			get { return this.picIcon.Image; }
			set { this.picIcon.Image = value; }
		}
	}
}
