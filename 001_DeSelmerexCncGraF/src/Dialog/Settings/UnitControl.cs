/*
 * Lets the user pick a unit width from four fixed radio choices or type a free value, and converts
 * between that choice and a double through Unit. The CheckedChanged handler keeps the free text
 * box enabled only while the free radio button is checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using De.Selmerex.TextBox;



namespace De.Selmerex.CncGraF.Dialog.Settings
 {
  public partial class UnitControl : UserControl
   {
    public UnitControl ()
     {
      InitializeComponent ();
     }

    /// <summary>
    /// Gets or sets the unit of width between two neighbouring points
    /// </summary>
    [Description ("Eingabe der Einheit")]
    [Category ("Apperance")]     
    public double Unit 
     {
      get
       {
        // The buttons are tested in a fixed order. If none of the four fixed buttons is checked,
        // the free text is parsed, and float.Parse throws on text that is not a number.
        if (myRadioButton1mil.Checked)
         {
          return 0.0254f;
         }
        if (myRadioButton1_40.Checked)
         {
          return 0.025f;
         }
        if (myRadioButton1_100.Checked)
         {
          return 0.01f;
         }
        if (myRadioButton1_1000.Checked)
         {
          return 0.001f;
         }
        return float.Parse (TextBoxExUnitFreeDev.Text);
       }
      set
       { 
        TextBoxExUnitFreeDev.Enabled = false;
        // Casting to float first lets a value read back from the getter match again, since the
        // getter returns a float literal widened to double. For example, 0.0254 becomes 0.0254f
        // and checks myRadioButton1mil.
        if ((float) value == 0.0254f)
         {
          myRadioButton1mil.Checked = true;
          return;
         }
        if ((float) value == 0.025f)
         {
          myRadioButton1_40.Checked = true;
          return;
         }
        if ((float) value == 0.01f)
         {
          myRadioButton1_100.Checked = true;
          return;
         }
        if ((float) value == 0.001f)
         {
          myRadioButton1_1000.Checked = true;
          return;
         }
        // Only a value matching none of the fixed choices enables the text box. Its text is then
        // value.ToString(), which is formatted by the current culture.
        TextBoxExUnitFreeDev.Enabled = true;
        myRadioButtonFreeDev.Checked = true;
        TextBoxExUnitFreeDev.Text = value.ToString ();
       }
     }

    public string UnitFreeDev
     {
      get { return TextBoxExUnitFreeDev.Text; }
     }

    public bool IsFreeDevChecked
     {
      get { return myRadioButtonFreeDev.Checked; }
     }

    private void myRadioButtonFreeDev_CheckedChanged (object sender, EventArgs e)
     {
      TextBoxExUnitFreeDev.Enabled = myRadioButtonFreeDev.Checked;
     }
   }
 }
