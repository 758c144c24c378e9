/*
 * Shows a modal dialog with an RTF instruction text and lets the user jog single machine axes
 * while a button is held, at a speed taken from a numeric field. The constructor loads the text,
 * builds one ManualMove over the document's connector and coordinate positions, and wires every
 * jog button to its own press handlers and to shared release handlers. A mouse press or Space key
 * press registers the dialog as the document's runtime and then starts a step on one axis.
 * Releasing the mouse or Space stops the step. The I_Runtime members let the document stop the
 * move, read its status and refresh coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using De.Selmerex.CncGraF.Document;
using De.Selmerex.SMC4D.Move;
using De.Selmerex.CncGraF.SMC4D;

namespace De.Selmerex.SwitchAssist.Dialog
{
  public class DlgSwitchAssist : System.Windows.Forms.Form, I_Runtime
  {
    #region VisibleControls
    private System.Windows.Forms.RichTextBox richTextBox;
    private System.Windows.Forms.Button buttonAbort;
    private System.Windows.Forms.Button buttonComplete;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button buttonXMinus;
    private System.Windows.Forms.Button buttonZPlus;
    private System.Windows.Forms.Button buttonYPlus;
    private System.Windows.Forms.Button buttonYMinus;
    /// <summary>
    /// Holds the jog speed for every axis. The designer sets Minimum to 1 and Value to 5. The value
    /// is read only when a step starts, so a change affects the next press, not a running step.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numericUpDownSpeed1;
    private System.Windows.Forms.Button buttonZMinus;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button buttonXPlus;
    private System.Windows.Forms.Button buttonAPlus;
    private System.Windows.Forms.Button buttonAMinus;
    #endregion

    #region Local variables
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Supplies the settings, connector, coordinates and RunTime registry that the constructor and
    /// handlers use.
    /// </summary>
    private CncGraFDoc myDocument;
    /// <summary>
    /// The single move object shared by all jog handlers. Its Status decides whether a new press
    /// may start a step.
    /// </summary>
    private ManualMove myManualMove;
    #endregion

    #region Constructor
    public DlgSwitchAssist(CncGraFDoc aDocument)
    {
      // Must run first, because this call creates the rich text box and buttons used below.
      InitializeComponent();
      myDocument = aDocument;

      // An IOException while reading the help file only shows an error box, and construction goes
      // on.
      try
      {
        // Builds the path from the program folder, the document's culture name and ".rtf". With
        // culture name "de" it reads SwitchAssist.de.rtf next to the executable.
        richTextBox.LoadFile(
          System.Windows.Forms.Application.StartupPath + "\\SwitchAssist." + myDocument.Settings.CultureName + ".rtf");
      }
      catch (IOException e)
      {
        MessageBox.Show(this, e.Message, "NC-EAS(Y)",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      // Built after myDocument is assigned, because it takes the document's connector and both its
      // absolute and relative global positions.
      myManualMove = new ManualMove(myDocument.Connector,
        myDocument.CoordinateAdmin.AbsolutGlobPosition,
        myDocument.CoordinateAdmin.RelativGlobPosition);

      myManualMove.IgnoreMonitoring = true;

      // Attaches the handlers after InitializeComponent, since the buttons must exist by then.
      InitEvents();
      // Changes button captions only. Axis indices are fixed in the handlers.
      InitZ2();
    }

    private void InitZ2()
    {
      // With Z2 switched on, both A buttons are captioned "Z2". Their handlers still step axis
      // index 4 in either case.
      if (myDocument.Settings.SMC.Z2.On)
      {
        this.buttonAPlus.Text = "Z2";
        this.buttonAMinus.Text = "Z2";
      }

    }

    /// <summary>
    /// Each jog button gets the shared release handlers buttonSpaceUp and buttonMouseUp, plus its
    /// own MouseDown and KeyDown handlers. The press handlers are the only code here that calls
    /// Step, so a jog button without them moves nothing.
    /// </summary>
    private void InitEvents()
    {
      this.buttonXPlus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonXPlus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonXPlus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonXPlus_KeyDown);
      this.buttonXPlus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonXPlus_MouseDown);

      this.buttonXMinus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonXMinus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonXMinus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonXMinus_KeyDown);
      this.buttonXMinus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonXMinus_MouseDown);

      this.buttonYPlus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonYPlus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonYPlus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonYPlus_KeyDown);
      this.buttonYPlus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonYPlus_MouseDown);

      this.buttonYMinus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonYMinus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonYMinus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonYMinus_KeyDown);
      this.buttonYMinus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonYMinus_MouseDown);

      this.buttonZPlus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonZPlus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonZPlus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonZPlus_KeyDown);
      this.buttonZPlus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonZPlus_MouseDown);

      this.buttonZMinus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonZMinus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonZMinus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonZMinus_KeyDown);
      this.buttonZMinus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonZMinus_MouseDown);

      this.buttonAPlus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonAPlus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonAPlus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonAPlus_KeyDown);
      this.buttonAPlus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonAPlus_MouseDown);

      this.buttonAMinus.KeyUp +=
        new System.Windows.Forms.KeyEventHandler(this.buttonSpaceUp);
      this.buttonAMinus.MouseUp +=
        new System.Windows.Forms.MouseEventHandler(this.buttonMouseUp);
      this.buttonAMinus.KeyDown +=
        new System.Windows.Forms.KeyEventHandler(this.buttonAMinus_KeyDown);
      this.buttonAMinus.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.buttonAMinus_MouseDown);
    }
    #endregion

    #region Designer
    /// <summary>
    /// Die nun benutzte Ressource bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container is disposed only on an explicit Dispose (disposing true).
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof(DlgSwitchAssist));
      this.richTextBox = new System.Windows.Forms.RichTextBox();
      this.buttonAbort = new System.Windows.Forms.Button();
      this.buttonComplete = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.buttonAPlus = new System.Windows.Forms.Button();
      this.buttonAMinus = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.buttonXMinus = new System.Windows.Forms.Button();
      this.buttonZPlus = new System.Windows.Forms.Button();
      this.buttonYPlus = new System.Windows.Forms.Button();
      this.buttonYMinus = new System.Windows.Forms.Button();
      this.numericUpDownSpeed1 = new System.Windows.Forms.NumericUpDown();
      this.buttonZMinus = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.buttonXPlus = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed1)).BeginInit();
      this.SuspendLayout();
      // 
      // richTextBox
      // 
      this.richTextBox.AccessibleDescription = null;
      this.richTextBox.AccessibleName = null;
      resources.ApplyResources(this.richTextBox, "richTextBox");
      this.richTextBox.BackColor = System.Drawing.Color.White;
      this.richTextBox.BackgroundImage = null;
      this.richTextBox.Font = null;
      this.richTextBox.Name = "richTextBox";
      this.richTextBox.ReadOnly = true;
      this.richTextBox.ShowSelectionMargin = true;
      // 
      // buttonAbort
      // 
      this.buttonAbort.AccessibleDescription = null;
      this.buttonAbort.AccessibleName = null;
      resources.ApplyResources(this.buttonAbort, "buttonAbort");
      this.buttonAbort.BackgroundImage = null;
      this.buttonAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonAbort.Font = null;
      this.buttonAbort.Name = "buttonAbort";
      // 
      // buttonComplete
      // 
      this.buttonComplete.AccessibleDescription = null;
      this.buttonComplete.AccessibleName = null;
      resources.ApplyResources(this.buttonComplete, "buttonComplete");
      this.buttonComplete.BackgroundImage = null;
      this.buttonComplete.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonComplete.Font = null;
      this.buttonComplete.Name = "buttonComplete";
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = null;
      this.groupBox1.AccessibleName = null;
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.BackgroundImage = null;
      this.groupBox1.Controls.Add(this.buttonAPlus);
      this.groupBox1.Controls.Add(this.buttonAMinus);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.buttonXMinus);
      this.groupBox1.Controls.Add(this.buttonZPlus);
      this.groupBox1.Controls.Add(this.buttonYPlus);
      this.groupBox1.Controls.Add(this.buttonYMinus);
      this.groupBox1.Controls.Add(this.numericUpDownSpeed1);
      this.groupBox1.Controls.Add(this.buttonZMinus);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.buttonXPlus);
      this.groupBox1.Font = null;
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // buttonAPlus
      // 
      this.buttonAPlus.AccessibleDescription = null;
      this.buttonAPlus.AccessibleName = null;
      resources.ApplyResources(this.buttonAPlus, "buttonAPlus");
      this.buttonAPlus.BackgroundImage = null;
      this.buttonAPlus.Name = "buttonAPlus";
      // 
      // buttonAMinus
      // 
      this.buttonAMinus.AccessibleDescription = null;
      this.buttonAMinus.AccessibleName = null;
      resources.ApplyResources(this.buttonAMinus, "buttonAMinus");
      this.buttonAMinus.BackgroundImage = null;
      this.buttonAMinus.Name = "buttonAMinus";
      // 
      // label1
      // 
      this.label1.AccessibleDescription = null;
      this.label1.AccessibleName = null;
      resources.ApplyResources(this.label1, "label1");
      this.label1.Font = null;
      this.label1.Name = "label1";
      // 
      // buttonXMinus
      // 
      this.buttonXMinus.AccessibleDescription = null;
      this.buttonXMinus.AccessibleName = null;
      resources.ApplyResources(this.buttonXMinus, "buttonXMinus");
      this.buttonXMinus.BackgroundImage = null;
      this.buttonXMinus.Name = "buttonXMinus";
      // 
      // buttonZPlus
      // 
      this.buttonZPlus.AccessibleDescription = null;
      this.buttonZPlus.AccessibleName = null;
      resources.ApplyResources(this.buttonZPlus, "buttonZPlus");
      this.buttonZPlus.BackgroundImage = null;
      this.buttonZPlus.Name = "buttonZPlus";
      // 
      // buttonYPlus
      // 
      this.buttonYPlus.AccessibleDescription = null;
      this.buttonYPlus.AccessibleName = null;
      resources.ApplyResources(this.buttonYPlus, "buttonYPlus");
      this.buttonYPlus.BackgroundImage = null;
      this.buttonYPlus.Name = "buttonYPlus";
      // 
      // buttonYMinus
      // 
      this.buttonYMinus.AccessibleDescription = null;
      this.buttonYMinus.AccessibleName = null;
      resources.ApplyResources(this.buttonYMinus, "buttonYMinus");
      this.buttonYMinus.BackgroundImage = null;
      this.buttonYMinus.Name = "buttonYMinus";
      // 
      // numericUpDownSpeed1
      // 
      this.numericUpDownSpeed1.AccessibleDescription = null;
      this.numericUpDownSpeed1.AccessibleName = null;
      resources.ApplyResources(this.numericUpDownSpeed1, "numericUpDownSpeed1");
      this.numericUpDownSpeed1.Font = null;
      this.numericUpDownSpeed1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numericUpDownSpeed1.Name = "numericUpDownSpeed1";
      this.numericUpDownSpeed1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      // 
      // buttonZMinus
      // 
      this.buttonZMinus.AccessibleDescription = null;
      this.buttonZMinus.AccessibleName = null;
      resources.ApplyResources(this.buttonZMinus, "buttonZMinus");
      this.buttonZMinus.BackgroundImage = null;
      this.buttonZMinus.Name = "buttonZMinus";
      // 
      // label4
      // 
      this.label4.AccessibleDescription = null;
      this.label4.AccessibleName = null;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Font = null;
      this.label4.Name = "label4";
      // 
      // buttonXPlus
      // 
      this.buttonXPlus.AccessibleDescription = null;
      this.buttonXPlus.AccessibleName = null;
      resources.ApplyResources(this.buttonXPlus, "buttonXPlus");
      this.buttonXPlus.BackgroundImage = null;
      this.buttonXPlus.Name = "buttonXPlus";
      // 
      // DlgSwitchAssist
      // 
      this.AcceptButton = this.buttonComplete;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.buttonAbort;
      this.Controls.Add(this.buttonAbort);
      this.Controls.Add(this.buttonComplete);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.richTextBox);
      this.Font = null;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = null;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DlgSwitchAssist";
      this.ShowInTaskbar = false;
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSpeed1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #region public properties
    /// <summary>
    /// Stops the shared move only when its status is Running. Abort goes through this method.
    /// </summary>
    public void Terminate()
    {
      if (myManualMove.Status == De.Selmerex.SMC4D.Move.State.Running)
      {
        myManualMove.Stop();
      }
    }

    /// <summary>
    /// Write-only. NumericUpDown throws ArgumentOutOfRangeException for values outside its Minimum
    /// and Maximum, so for example 0 is rejected because Minimum is 1.
    /// </summary>
    public decimal Speed1
    {
      set { this.numericUpDownSpeed1.Value = value; }
    }

    #endregion

    #region Events

    #region --- Stopping Events ---
    /// <summary>
    /// Only a Space release stops the step, which pairs with the KeyDown handlers, since they start
    /// a step only on Space.
    /// </summary>
    private void buttonSpaceUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space)
        myManualMove.Stop();
    }

    /// <summary>
    /// Any mouse button release stops the move. Stop is called even when no step is running.
    /// </summary>
    private void buttonMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      myManualMove.Stop();
    }
    #endregion

    #region --- Y ---
    /// <summary>
    /// Y uses axis index 1, X uses 0, Z uses 2, and the A/Z2 buttons use 4. Plus buttons pass true
    /// and minus buttons pass false.
    /// </summary>
    private void buttonYPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // The Running check keeps a second press from restarting a step that is already active. It
      // also covers repeated KeyDown events while Space is held.
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        // Called before Step, so the document already holds this dialog as its runtime when the
        // move starts.
        myDocument.RunTime.Set(this);
        // The last argument is 0 in every handler. The speed is the field's decimal value cast to
        // float, so the default 5 becomes 5.0f.
        myManualMove.Step(1, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonYPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Only Space starts a keyboard jog, matching buttonSpaceUp, which stops it.
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(1, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonYMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(1, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonYMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(1, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }
    #endregion

    #region --- X ---
    /// <summary>
    /// Same pattern as Y, stepping axis index 0.
    /// </summary>
    private void buttonXPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(0, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonXPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(0, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonXMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(0, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonXMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(0, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }
    #endregion

    #region --- Z ---
    /// <summary>
    /// Same pattern as Y, stepping axis index 2.
    /// </summary>
    private void buttonZPlus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(2, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonZPlus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(2, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonZMinus_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(2, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonZMinus_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(2, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }
    #endregion

    #region --- Z2 / A-Achse ---
    /// <summary>
    /// Steps axis index 4 whatever caption InitZ2 has set.
    /// </summary>
    private void buttonAPlus_MouseDown(object sender, MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(4, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonAPlus_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(4, true, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonAMinus_MouseDown(object sender, MouseEventArgs e)
    {
      if (myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(4, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    private void buttonAMinus_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == System.Windows.Forms.Keys.Space &&
        myManualMove.Status != De.Selmerex.SMC4D.Move.State.Running)
      {
        myDocument.RunTime.Set(this);
        myManualMove.Step(4, false, (float)this.numericUpDownSpeed1.Value, 0);
      }
    }

    #endregion
    #endregion

    #region I_Runtime Members
    /// <summary>
    /// Stops the move through Terminate, so it has no effect when no step is running.
    /// </summary>
    public void Abort()
    {
      Terminate();
    }

    /// <summary>
    /// Left empty, so a pause request does not affect this dialog's move.
    /// </summary>
    public void Pause()
    {
    }

    /// <summary>
    /// Passes the move's own status through, so Running here means a jog step is active.
    /// </summary>
    public int Status
    {
      get { return myManualMove.Status; }
    }

    public String RunName
    {
      get { return "DlgSwitchAssist"; }
    }

    /// <summary>
    /// Only refreshes the document's coordinates through CoordinateAdmin. The move itself is not
    /// touched.
    /// </summary>
    public void Check()
    {
      myDocument.CoordinateAdmin.UpdateCoordinates();
    }

    public bool LockDialog
    {
      get { return false; }
    }
    /// <summary>
    /// Tact requests are ignored by this dialog.
    /// </summary>
    public void TactPlus() { }
    public void TactMinus() { }
    #endregion

  }
}
