/*
 * Runs a modeless tool-radius correction dialog for the editor's current selection and appends the
 * resulting path to the editor's radius list. Set creates the dialog once and hooks this object to
 * the dialog, the selector's select and deselect events and the property-changed event; later
 * calls only activate the open dialog. Selection and property changes refresh the dialog through
 * InitDlgSelected. The dialog's set-radius event runs OnSetRadiusEventHandler, which reads the
 * selection with GetIn, optionally runs the Radius corrector, wraps the result with AddUp and
 * appends it after an undo save. OnDisposed clears the fields so the next Set builds a fresh
 * dialog, and SetRadiusCorrectionAsDrill adds a single point at the selection centre instead.
 */
using System;
using System.Collections.Generic;

using De.Selmerex.PolygonRoute.Correction;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.Utility.Formulary;
using System.Windows.Forms;
using De.Selmerex.Settings;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;
using De.Selmerex.Editor.Selector;
using static De.Selmerex.GlView.GLView;
using Radius = De.Selmerex.PolygonRoute.Correction.Radius;

namespace De.Selmerex.CncGraF.Creator.Edit
{
  public class RadiusCorrectionSelected
  {
    /// <summary>
    /// Owning application; every access to the document, the editor and the settings goes through
    /// it.
    /// </summary>
    private CncGraFApp                    myParent;

    /// <summary>
    /// The open dialog, or null when none is open; Set uses this to choose between creating and
    /// activating the dialog, and the selection handlers do nothing while it is null.
    /// </summary>
    private DlgRadiusSelected             myDlgRadiusSelected;
    /// <summary>
    /// Corrector built together with the dialog; Create fills its OutPolygons, and GetOut reorders
    /// and extends that list in place.
    /// </summary>
    private Radius                        myRadius;
    /// <summary>
    /// Radius-list index where the last corrected output starts, or -1; it is set to a real index
    /// only after a correction that produced output, and reset on selection changes, on each set
    /// and on dispose.
    /// </summary>
    private int                           myStartIndex        = -1;

    public RadiusCorrectionSelected(CncGraFApp aParent)
    {
      myParent = aParent;
    }

    /// <summary>
    /// Opens the dialog or, if it is already open, activates it, so repeated calls neither stack
    /// dialogs nor subscribe the handlers twice.
    /// </summary>
    public void Set()
    {
      if (myDlgRadiusSelected == null)
      {
        myRadius = new Radius("Selmerex electronics", 
                              new C_cncGraF().RouteCode, 
                              myParent.Document.Settings.Route);

        // Help path is the startup folder plus the culture name, so culture "de" gives help.de.chm
        // next to the executable, opened at the tool-diameter-correction page.
        Help.HelpSettings aHelp = new Help.HelpSettings(Application.StartupPath + "\\help." + myParent.Document.Settings.CultureName + ".chm",
                                                        "ToolDiameterCorrection.htm");
        myDlgRadiusSelected               = new DlgRadiusSelected(aHelp);

        // Disposal is what resets this object; without this handler the field would keep pointing
        // at a disposed form and Set would try to activate it.
        myDlgRadiusSelected.Disposed += new System.EventHandler(OnDisposed);
        myDlgRadiusSelected.OnSetRadiusEventHandler += new DlgRadiusSelected.SetRadiusEventHandler(OnSetRadiusEventHandler);

        // Behandlung für selektierte Flächen
        myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnSelectedEventHandler += new SelectorPoint.PropertyEventHandler(OnSelectedEventHandler);
        myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.OnDeSelectedEventHandler += new SelectorPoint.DeSelectEventHandler(OnDeSelectedEventHandler);
  
        myParent.Document.CncEditor.Edit.Property.OnPropertyChangedEventHandler += new De.Selmerex.Editor.Edit.Property.PropertyChangedEventHandler(OnPropertyChangedEventHandler);

        // Initial dialog values come from the route settings; OnSetRadiusEventHandler writes them
        // back with UpdateToSettings before each run.
        myParent.Document.Settings.Route.UpdateToDialog(myDlgRadiusSelected);
        De.Selmerex.Utility.CNC.Txx        aTxx;

        // The first selected Txx decides the tool number and direction shown; with nothing
        // selected the dialog keeps its current values.
        aTxx                              = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.GetFirstTxx();
        if (aTxx != null)
        {
          myDlgRadiusSelected.Tool        = aTxx.T.ToString();
          myDlgRadiusSelected.Direction   = (int)myParent.Document.CncEditor.GetVectors().Tools.GetTool(aTxx.T).RadiusType;
        }
        // These values are provisional: InitDlgSelected below sets StartPoint and StartPointMax
        // again from whichever selection list is non-empty.
        myDlgRadiusSelected.StartPoint    = 0;
        myDlgRadiusSelected.StartPointMax = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count;

        InitDlgSelected();

        // As an owned form the dialog stays above the main window; it opens at the editor's mouse
        // position.
        myParent.AddOwnedForm(myDlgRadiusSelected);
        myDlgRadiusSelected.Location  = myParent.CNCEditor.Mouse;
        myDlgRadiusSelected.Show();
      }
      else
      {
        // Form.Select activates the existing dialog instead of creating a second one.
        myDlgRadiusSelected.Select();
      }
    }

    /// <summary>
    /// Adds a drill at the selection centre with the first selected tool, as three entries of the
    /// same point appended in the order SetUp, SetDown, SetUp.
    /// </summary>
    public void SetRadiusCorrectionAsDrill()
    {
      De.Selmerex.Utility.CNC.Txx          aTxx;
      
      aTxx                                = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.GetFirstTxx();

      // Both a first Txx and a non-empty selected vector list are required; otherwise message 161
      // is shown and nothing changes.
      if (aTxx != null && myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
      {
        Polygon                           aP;
        System.Drawing.PointF             aDrill;

        aDrill                            = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.Centre;
        aP                                = new Polygon(aDrill.X,
                                                        myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.Centre.Y,
                                                        0,
                                                        (byte) aTxx.T); 

        // The undo snapshot is taken before the radius list is changed.
        myParent.Document.CncEditor.Edit.Undo.Save();
        aP.SetUp();
        myParent.Document.CncEditor.GetRadius().List.Add(aP.ToByteArray());
        aP.SetDown();
        myParent.Document.CncEditor.GetRadius().List.Add(aP.ToByteArray());
        aP.SetUp();
        myParent.Document.CncEditor.GetRadius().List.Add(aP.ToByteArray());

        // The selection on the radius data is cleared after the point is added, then the view is
        // redrawn.
        myParent.Document.CncEditor.GetRadius().RemoveSelect();
        myParent.Document.CncEditor.View.Redraw();
      }
      else
      {
        myParent.ShowOK("cncGraF_161", 161, MessageBoxIcon.Information);
      }
    }

    #region Event von DlgSelected

    /// <summary>
    /// On a new selection the dialog switches to that element's tool and its stored direction,
    /// except for the polyline marker tool or a null Txx, which keep the previous tool; the
    /// start-point range is refreshed in every case.
    /// </summary>
    private void OnSelectedEventHandler(object source, PropertyEventArgs e)
    {
      if (myDlgRadiusSelected != null)
      {
        if (e.Txx != null
          && e.Txx.T != (byte)ToolType.dotUsedForPolyLine)
        {
          myDlgRadiusSelected.Tool        = e.Txx.T.ToString();
          myDlgRadiusSelected.Direction   = (int)myParent.Document.CncEditor.GetVectors().Tools.GetTool(e.Txx.T).RadiusType;
          myStartIndex                    = -1;
        }
        InitDlgSelected();
      }
    }

    /// <summary>
    /// Works like selection, but the event carries no arguments, so the tool is taken from the
    /// first selected Txx.
    /// </summary>
    private void OnPropertyChangedEventHandler()
    {
      if (myDlgRadiusSelected != null)
      {
        De.Selmerex.Utility.CNC.Txx        aTxx  = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.GetFirstTxx();

        if (aTxx != null
          && aTxx.T != (byte)ToolType.dotUsedForPolyLine)
        {
          myDlgRadiusSelected.Tool        = aTxx.T.ToString();
          myDlgRadiusSelected.Direction   = (int)myParent.Document.CncEditor.GetVectors().Tools.GetTool(aTxx.T).RadiusType;
          myStartIndex                    = -1;
        }
        InitDlgSelected();
      }
    }

    /// <summary>
    /// Tool and direction stay as they were; the refresh disables the set buttons once both
    /// selection lists are empty.
    /// </summary>
    private void OnDeSelectedEventHandler()
    {
      if (myDlgRadiusSelected != null)
      {
        InitDlgSelected();
      }
    }

    #endregion

    #region Eventhandler von DlgRadiusSelected
    /// <summary>
    /// Applies the dialog settings to the current selection; without a first selected Txx it
    /// returns without changing anything.
    /// </summary>
    void OnSetRadiusEventHandler()
    {
      De.Selmerex.Utility.CNC.Txx          aTxx  = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectorPoint.GetFirstTxx();

      if (aTxx == null)
      {
        return;
      }

      // Cleared before the run and set again only when the correction produces polygons.
      myStartIndex                            = -1;

      // aktuelle Einstellungen
      myParent.Document.Settings.Route.UpdateToSettings(myDlgRadiusSelected);

      // nur Aktuelletes tool
      ToolProperty                            aTool         = myParent.Document.CncEditor.GetVectors().Tools.GetTool(aTxx.T);
      // The direction is stored on the tool itself, so the selection handlers show this value the
      // next time the tool is selected.
      aTool.RadiusType                        = (RadiusType)myDlgRadiusSelected.Direction;


      // Einheiten einstellung fuer die Transformation
      myParent.Document.Settings.Route.Unit   = myParent.Document.Settings.Editor.Unit;
      // The route settings take the editor's unit and selected XY factor on every run, so the
      // correction uses the editor's current scaling.
      myParent.Document.Settings.Route.Factor = myParent.Document.Settings.Editor.Factor.GetSelectedFactorXY();


      // Without radius the selection is copied unchanged apart from SetDown, wrapped by AddUp and
      // appended; no correction runs and myStartIndex stays -1.
      if (myDlgRadiusSelected.WithoutRadius == true)
      {
        myParent.Document.CncEditor.Edit.Undo.Save();
        List<byte[]> aList  = GetIn();
        AddUp(aList);
        myParent.Document.CncEditor.GetRadius().List.AddRange(aList);
        myParent.Document.CncEditor.View.Redraw();
        myParent.Update3Dlines(ZommType.NoChange);
      }
      else
      {
        // When the correction yields no polygons, no undo state is saved and the radius list is
        // left as it was.
        myRadius.Create(GetIn(), myParent.Document.CncEditor.GetVectors().Tools.GetTool(aTxx.T), true);
        if (myRadius.OutPolygons.List.Count > 0)
        {
          myParent.Document.CncEditor.Edit.Undo.Save();
          // Recorded before AddRange, so it is the index of the first appended entry; a radius
          // list of 10 entries gives 10.
          myStartIndex                        = myParent.Document.CncEditor.GetRadius().List.Count;
          myParent.Document.CncEditor.GetRadius().List.AddRange(GetOut());
          myParent.Document.CncEditor.View.Redraw();
          myParent.Update3Dlines(ZommType.NoChange);
        }
      }
    }

    /// <summary>
    /// Runs when the dialog is disposed; dropping the dialog and the corrector makes the next Set
    /// recreate both. The selector and property handlers stay attached, which is why each of them
    /// checks the dialog field for null.
    /// </summary>
    private void OnDisposed(object sender, EventArgs e)
    {
      myRadius                                = null;
      myDlgRadiusSelected                     = null;
      myStartIndex                            = -1;

      myParent.Document.CncEditor.View.Redraw();

      GC.Collect();
      myParent.Focus();
    }
    #endregion


    /// <summary>
    /// The normal selection list is used when it has entries; the radius selection list is used
    /// only when it is empty. Each entry is rebuilt with SetDown, and with both lists empty the
    /// result is an empty list.
    /// </summary>
    private List<byte[]> GetIn()
    {
      List<byte[]>                      aInListe    = new List<byte[]>();
      Polygon                           aP          = null;

      if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
      {
        foreach (byte[] aByte in myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List)
        {
          aP                            = new Polygon(aByte);
          aP.SetDown();
          aInListe.Add(aP.ToByteArray());
        }
      }
      else if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count > 0)
      {
        foreach (byte[] aByte in myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List)
        {
          aP                            = new Polygon(aByte);
          aP.SetDown();
          aInListe.Add(aP.ToByteArray());
        }
      }

      // Start point 0 keeps the order; any larger value passes the list and the index to
      // StartPoint.Set.
      if (myDlgRadiusSelected.StartPoint > 0)
      {
        De.Selmerex.Utility.CNC.StartPoint aStart = new De.Selmerex.Utility.CNC.StartPoint();
        aStart.Set(aInListe, myDlgRadiusSelected.StartPoint);
      }

      // The reversal comes after the start point has been applied, so it works on the already
      // rearranged list.
      if (myParent.Document.Settings.Route.TurnRadiusCalculacion == true)
      {
        aInListe.Reverse();
      }

      return aInListe;
    }

    /// <summary>
    /// With TurnRadiusCalculacion set, the corrector's output is reversed in place as well, after
    /// GetIn has already reversed the input. The corrector's own list is returned, so it then also
    /// holds the SetUp entries that AddUp added.
    /// </summary>
    private List<byte[]> GetOut()
    {
      if (myParent.Document.Settings.Route.TurnRadiusCalculacion == true)
      {
        myRadius.OutPolygons.List.Reverse();
      }

      AddUp(myRadius.OutPolygons.List);

      return myRadius.OutPolygons.List;
    }

    /// <summary>
    /// Wraps a path with SetUp copies of its end points, for example [A, B, C] becomes [A up, A, B,
    /// C, C up]; an empty list stays empty. After the insert at index 0, the last index still holds
    /// the original last entry.
    /// </summary>
    private void AddUp(List<byte[]> aList)
    {
      if (aList.Count > 0)
      {
        De.Selmerex.Utility.CNC.Polygon aP = new Polygon(aList[0]);
        aP.SetUp();
        aList.Insert(0, aP.ToByteArray());

        aP = new Polygon(aList[aList.Count - 1]);
        aP.SetUp();
        aList.Add(aP.ToByteArray());
      }
    }

    /// <summary>
    /// setzt die Werte im dlg auf aktuellen stand
    /// </summary>
    private void InitDlgSelected()
    {
      // Uses the same list preference as GetIn, so the range matches the list that will be read; 5
      // selected entries allow start points 0 to 4.
      if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count > 0)
      {
        // auf Startpoint setzen für ein evt. neues Polygon
        myDlgRadiusSelected.StartPoint    = 0;
        myDlgRadiusSelected.StartPointMax = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedVectorList.List.Count - 1;

        // setzen möglich
        myDlgRadiusSelected.EnableSetDelButtons(true);
      }
      else if (myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count > 0)
      {
        myDlgRadiusSelected.StartPoint    = 0;
        myDlgRadiusSelected.StartPointMax = myParent.Document.CncEditor.Edit.SelectorRectPreparer.SelectedRadiusVectorList.List.Count - 1;
        myDlgRadiusSelected.EnableSetDelButtons(true);
      }
      else
      {
        // setzen nicht möglich
        myDlgRadiusSelected.EnableSetDelButtons(false);
        // With nothing selected the start index is also cleared.
        myDlgRadiusSelected.StartPoint    = 0;
        myDlgRadiusSelected.StartPointMax = 0;
        myStartIndex                      = -1;
      }
    }
  }
}
