/*
 * Restricts keyboard input of a TextBox to digits, unsigned decimals or signed decimals, chosen
 * through three flags. The KeyPress handler wired in InitializeComponent reads the culture's
 * decimal separator on each keystroke and calls the mask method for every flag that is set. A mask
 * accepts a key by leaving Handled false. With DefaultText on, OnCreateControl and the Text setter
 * record the last assigned text, which OnLeave restores when the box is left empty or holds only a
 * separator or minus sign.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace De.Selmerex.TextBox
{
	/// <summary>
	/// Maskierte Textbox 
	/// </summary>
	public class TextBoxEx : System.Windows.Forms.TextBox
	{
		private bool m_decimalOnly;
		[Category("Apperance"), Description("True, Eingabe der Zahlen mit Nachkomma erlauben")]
		public bool DecimalOnly
		{
			get
			{
				return m_decimalOnly;
			}
			set
			{
				m_decimalOnly= value;
				// Only turning a mode on clears the other two; setting it false leaves them
				// unchanged, so all three may be off.
				if (m_decimalOnly)
				{
					m_SignDecimalOnly	= false;
					m_digitOnly			= false;
				}
			}
		}
		private bool m_SignDecimalOnly;
		[Category("Apperance"), Description("True, Eingabe der positiven oder negativen Zahlen mit Nachkomma erlauben")]
		public bool SignDecimalOnly
		{
			get
			{
				return m_SignDecimalOnly;
			}
			set
			{
				m_SignDecimalOnly= value;
				if (m_SignDecimalOnly)
				{
					m_decimalOnly	= false;
					m_digitOnly		= false;
				}
			}
		}

		/// <summary>
		/// Refreshed from the current culture on each key press by SetDecimalKultur.
		/// </summary>
		private char myDecimal=',';
		private bool m_digitOnly;
		[Category("Apperance"), Description("True, Nur Zahlen erlauben")]
		public bool DigitOnly
		{
			get
			{
				return m_digitOnly;
			}
			set
			{
				m_digitOnly= value;
				if (m_digitOnly)
				{
					m_SignDecimalOnly	= false;
					m_decimalOnly		= false;
				}
			}
		}


		private string myDefaultText="";
		private bool mySetDefaultText=false;
		[Category("Apperance"), Description("True, Wenn TextboxEx sein Focus verliert und Eingabefeld leer ist, dann wird letzter Wert wiederhergestellt.")]
		public bool DefaultText
		{
			get
			{
				return mySetDefaultText;
			}
			set
			{
				mySetDefaultText=value;
			}
		}

		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TextBoxEx()
		{
			InitializeComponent();
		}

		protected override void OnCreateControl()
		{
			// Text assigned before the handle exists becomes the first value OnLeave can restore.
			myDefaultText=Text;
			base.OnCreateControl();
		}


		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBoxEx b	= (TextBoxEx)sender;
			SetDecimalKultur();
			if(b.m_digitOnly)
			{
				b.MaskDigit(e);
			}
			if(b.m_decimalOnly)
			{
				b.MaskDecimal(e);
			}
			if(b.m_SignDecimalOnly)
			{
				b.MaskSignDecimal(e);
			}
		}

		private void SetDecimalKultur()
		{
			float test=0.1f;
			// Formatting 0.1 with the current culture yields "0,1" or "0.1", so the character at
			// index 1 is the separator.
			myDecimal=test.ToString().ToCharArray()[1];
		}

		private 	void MaskDigit(System.Windows.Forms.KeyPressEventArgs e)
		{
			// 0x08 is backspace, accepted so that deleting still works.
			if(Char.IsDigit(e.KeyChar)|| e.KeyChar==(int)0x08)
			{			
				e.Handled=false;
				return;
			}
			e.Handled=true;
		}

		private 	void MaskSignDecimal(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Accepts digits, backspace, one separator when the caret is past position 0, and a
			// single minus only at position 0; with "-5" in the box, another '-' is rejected.
			if(Char.IsDigit(e.KeyChar)|| e.KeyChar==(int)0x08 || (e.KeyChar==this.myDecimal && this.SelectionStart>0 && Text.IndexOfAny((char[])myDecimal.ToString().ToCharArray())<0 || (e.KeyChar=='-' && this.SelectionStart==0 && Text.IndexOf("-")==-1)))
			{			
				if(Text.Length==0 && e.KeyChar==this.myDecimal)
				{
					e.Handled=true;
					return;
				}
				else
				{
					e.Handled=false;
					return;
				}
			}
			e.Handled=true;
		}
		private 	void MaskDecimal(System.Windows.Forms.KeyPressEventArgs e)
		{
			// Unlike the signed mask, the separator is allowed at any caret position as long as
			// none exists yet, so "12" accepts ',' but "1,2" does not.
			if(Char.IsDigit(e.KeyChar)|| e.KeyChar==myDecimal && Text.IndexOfAny((char[])myDecimal.ToString().ToCharArray())<0 || e.KeyChar==(int)0x08)
			{			
				if(Text.Length==0 && e.KeyChar==this.myDecimal)
				{
					e.Handled=true;
					return;
				}
				else
				{
					e.Handled=false;
					return;
				}
			}
			e.Handled=true;
		}

		protected override void OnLeave(EventArgs e)
		{
			if(mySetDefaultText)
			{
				if(Text.Length==0)
				{
					Text=(string)myDefaultText.Clone();
				}
				else
					if(Text.Length==1)
				{
					if(this.m_decimalOnly||this.m_SignDecimalOnly || this.m_digitOnly)
					{
						// A lone separator or minus is not a usable number, so it is replaced by
						// the default as well.
						if(base.Text[0]==this.myDecimal || base.Text[0]=='-')
						{
							Text=(string)myDefaultText.Clone();
						}
					}
				}
			}
			base.OnLeave (e);
		}

		public override string Text
		{
			get{
				if(this.m_decimalOnly|| this.m_SignDecimalOnly || this.m_digitOnly)
				{				
					if(base.Text.Length==1)
					{
						// A lone separator or minus reads as zero, so "-" returns "0" while the
						// box still shows the original character.
						if(base.Text[0]==this.myDecimal || base.Text[0]=='-')
						{
							return "0";
						}
					}
				}
				return base.Text;
			}
			set{
				if(mySetDefaultText)
				{
					// A null value is stored and shown as an empty string.
					myDefaultText=(value==null) ? "" : (string)value.Clone();
				}
				base.Text = (value==null) ? "" : (string)value.Clone();}
		}
	}
}
