/*
 * A Windows Forms user control pairs a text box with a vertical scroll bar to edit a
 * floating-point number inside a minimum and maximum. Scrolling, leaving the control and setting
 * Value, Minimum or Maximum all go through SetValue. SetValue parses the text, adds a step, clamps
 * the result to the range and writes back the rounded number. myValue and the text box text are
 * the shared state it keeps in step, and out-of-range input can briefly flash the text red.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using De.Selmerex.TextBox;

namespace FloatingUpDown
{
	public class FloatingUpDown : System.Windows.Forms.UserControl
	{
		private TextBoxEx textBoxEx;
		private System.Windows.Forms.VScrollBar vScrollBar;
		/// <summary>
		/// Milliseconds the red flash lasts; Thread.Sleep blocks the UI thread for this long.
		/// </summary>
		private const Byte C_Sleep = 200;		
		private double myValue;
		private System.ComponentModel.Container components = null;
		private int myRoundfloats = 3;
		private double myMinimum = 0;
		private double myMaximum = 500;
		private bool myViewLimit = false;
		private double myIncrement = 1;

		public FloatingUpDown()
		{
			// The designer sets the text to "1", while myValue stays 0 until the first SetValue
			// call.
			InitializeComponent();			
		}
		/// <summary>
		/// Beim Verlassen wird der eingegebene Wert über SetValue geprüft und begrenzt.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave (EventArgs e) 
		{  
			// A step of 0 re-checks typed text against the range without changing it by an
			// increment.
			SetValue (0);
			base.OnLeave(e);
		}
		/// <summary>
		/// Wert + Increment / Decrement, falls dieser innerhalb des Maximum und Minimum ist.
		/// </summary>
		/// <param name="aIncement"></param>
		private void SetValue(double aIncement)			
		{
			try
			{				
				// The text is parsed fresh each time, so typed edits count. Unparsable text
				// throws, and the empty catch leaves both text and myValue unchanged. Example:
				// text "4.5" with step 1 gives 5.5.
				double parse = double.Parse(textBoxEx.Text) + aIncement;
				if (parse <= myMaximum && parse >= myMinimum)
				{
					myValue = parse;
					textBoxEx.Text = Math.Round(myValue, myRoundfloats).ToString();
				}
				else
					if (parse < Math.Round(myMinimum, myRoundfloats))
					{
						// Below-range results snap to the minimum. For example, with minimum 0,
						// text "0.4" and step -1, parse is -0.6, so the text becomes "0".
						Limit();
						myValue = myMinimum;
						textBoxEx.Text = Math.Round(myValue, myRoundfloats).ToString();
					}
					else
						if (parse > Math.Round(myMaximum, myRoundfloats))
						{
							Limit();
							myValue = myMaximum;
							textBoxEx.Text = Math.Round(myValue, myRoundfloats).ToString();
						}
			}	
			catch {}
		}
		/// <summary>
		/// Bereich wurde überschritten, bei ViewLimit leuchtet das Eingabefeld kurz rot auf.
		/// </summary>
		private void Limit()
		{
			// Update forces an immediate repaint, because the sleep keeps the message loop from
			// painting the red colour.
			if (myViewLimit)
			{
				Color saveColor = textBoxEx.ForeColor;
				textBoxEx.ForeColor = System.Drawing.Color.Red;
				textBoxEx.Update();
				Thread.Sleep(C_Sleep);
				textBoxEx.ForeColor = saveColor;
				textBoxEx.Update();
			}
		}	
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region PROPERTIES
		/// <summary>
		/// Aktueller Wert
		/// </summary>
		[Category("Apperance")]
		[Description("Aktueller Wert")]
		public double Value
		{
			get
			{				
				return myValue;
			}
			set
			{
				// The value is written unrounded, then reparsed, clamped and rounded by SetValue,
				// so myValue can end up different from the assigned value.
				myValue = value;
				textBoxEx.Text = myValue.ToString();
				SetValue(0);
			}
		}
		/// <summary>
		/// Rundefunktion
		/// </summary>
		[Category("Apperance")]
		[Description("Anzahl der Nachkomma Stellen, auf die Zahl aufgerundet wird")]
		public int RoundDecimals
		{
			get
			{
				return myRoundfloats;
			}
			set
			{
				myRoundfloats = value;
			}
		}
		/// <summary>
		/// Festlegen des Minimums
		/// </summary>
		[Category("Apperance")]
		[Description("Zeigt den minimalen Wert für das numerische Ab-Auf-Steuerelement")]
		public double Minimum
		{
			get
			{
				return myMinimum;
			}
			set
			{
				// The bound is rounded with the current RoundDecimals; changing RoundDecimals
				// later does not re-round bounds already stored.
				myMinimum = Math.Round(value, myRoundfloats);
				SetValue(0);
			}
		}
		/// <summary>
		/// Festlegen des Maximum
		/// </summary>
		[Category("Apperance")]
		[Description("Zeigt den maximalen Wert für das numerische Ab-Auf-Steuerelement")]
		public double Maximum
		{
			get
			{
				return myMaximum;
			}
			set
			{
				myMaximum = Math.Round(value, myRoundfloats);
				SetValue(0);
			}		
		}
		/// <summary>
		/// Bei Überschreiten des Minimums oder Maximums leuchtet das Eingabefeld kurz rot auf
		/// </summary>
		[Category("Apperance")]
		[Description("Wenn Bereich überschritten, dann wird beim Zurücksetzen das Eingabefeld kurz Gelb aufläuchten")]
		public bool ViewLimit
		{
			get
			{
				return myViewLimit;
			}
			set
			{
				myViewLimit = value;
			}
		}
		#endregion

		private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
		{			
			// On a vertical scroll bar the up arrow raises SmallDecrement, so SmallDecrement adds
			// the step and SmallIncrement subtracts it.
			if (e.Type == ScrollEventType.SmallIncrement)
			{
				SetValue(-myIncrement);				
			}
			if (e.Type == ScrollEventType.SmallDecrement)			
			{				
				SetValue(myIncrement);			
			}
		}
		[Category("Apperance")]
		[Description("Zeigt die Größe von Inkrement/Decrement mit jedem Klicken der Schaltfläche an")]
		public double Increment
		{
			get
			{
				return myIncrement;
			}
			set
			{
				// No check is made, so a negative Increment reverses the arrows.
				myIncrement = value;
			}
		}
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.textBoxEx = new De.Selmerex.TextBox.TextBoxEx();
			this.SuspendLayout();
			// 
			// vScrollBar
			// 
			this.vScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.None)));
			this.vScrollBar.Location = new System.Drawing.Point(62, 0);
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(17, 20);
			this.vScrollBar.TabIndex = 1;
			this.vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar_Scroll);
			// 
			// textBoxEx
			// 
			this.textBoxEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.None)));
			this.textBoxEx.DecimalOnly = false;
			this.textBoxEx.DefaultText = true;
			this.textBoxEx.DigitOnly = false;
			this.textBoxEx.Location = new System.Drawing.Point(0, 0);
			this.textBoxEx.Name = "textBoxEx";
			this.textBoxEx.SignDecimalOnly = true;
			this.textBoxEx.Size = new System.Drawing.Size(62, 20);
			this.textBoxEx.TabIndex = 2;
			this.textBoxEx.Text = "1";
			// 
			// FloatingUpDown
			// 
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.textBoxEx);
			this.Name = "FloatingUpDown";
			this.Size = new System.Drawing.Size(80, 20);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
