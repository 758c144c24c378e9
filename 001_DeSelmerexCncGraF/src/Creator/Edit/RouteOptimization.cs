/*
 * Runs the route optimization dialog for the CNC editor and, when confirmed, replaces the vector
 * and drill polygon lists with the processed ones. Settings go from the document into the dialog
 * and back, and an undo snapshot is taken. Route ordering per active tool, smoothing and rounding
 * then run in that order before the vectors are stored, the pause state is reset and the view is
 * redrawn. Smoothing and rounding touch only the vectors; drills are only reordered.
 */
using System.ComponentModel;
using System.Windows.Forms;

using De.Selmerex.Utility.CNC;
using De.Selmerex.PolygonRoute.Optimization;
using De.Selmerex.PolygonRoute.Dialogs;
using De.Selmerex.Help;

namespace De.Selmerex.CncGraF.Creator.Edit
{
    /// <summary>
    /// Kontextmenu "Bearbeiten-Routenoptimierung".
    /// </summary>
    public class RouteOptimization
    {
        private CncGraFApp myParent;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public RouteOptimization(CncGraFApp aParent)
        {
            myParent = aParent;
        }

        public void Create()
        {
            Start();
        }

        /// <summary>
        /// Startet den Dialog "Optimierung der Route".
        /// </summary>
        public void Start()
        {
            // The help path is built from the startup folder and the culture name, e.g. culture
            // "de" gives "help.de.chm" next to the executable, opened at the path optimisation
            // page.
            HelpSettings myHelpSettings = new HelpSettings(Application.StartupPath + "\\help." + myParent.Document.Settings.CultureName + ".chm", "PathOptimisation.htm");
            DlgRoute myDialog = new DlgRoute(myParent.Document.Settings.CultureName, myParent.Document.CncEditor.GetVectors().ActiveTools, myHelpSettings, "NC-EAS(Y)");
            myParent.Document.Settings.Route.UpdateToDialog(myDialog);

            // Route ordering is switched off in the dialog when vectors exist but are not 2D, and
            // message 71 tells the user before the dialog opens.
            if (myParent.Document.CncEditor.GetVectors().List.Count > 0 && myParent.Document.CncEditor.GetVectors().GetDimension() != Dimension.Level2D)
            {
                myParent.ShowOK("cncGraF_71", 71, MessageBoxIcon.Asterisk);
                myDialog.DisableRoute();
            }

            // The same message and lock apply when there are drills but no vectors.
            if (myParent.Document.CncEditor.GetDrills().List.Count > 0 &&
                myParent.Document.CncEditor.GetVectors().List.Count == 0)
            {
                myParent.ShowOK("cncGraF_71", 71, MessageBoxIcon.Asterisk);
                myDialog.DisableRoute();
            }

            DialogResult mySwitch = myDialog.ShowDialog();

            if (mySwitch == DialogResult.OK)
            {
                myParent.Document.Settings.Route.UpdateToSettings(myDialog);
                // The snapshot is taken after the settings update but before any list changes, so
                // the whole optimization can be undone as one step.
                myParent.Document.CncEditor.Edit.Undo.Save();

                PolygonList myPolygons = myParent.Document.CncEditor.GetVectors();
                Route myRoute = new Route("Selmerex electronics", new C_cncGraF().RouteCode, myParent.Document.Settings.Route);
                // Routenoptimierung
                if (myParent.Document.Settings.Route.RouteOn)
                {
                    // One Route instance is fed the full vector list once per active tool, with
                    // that tool's properties; its List afterwards replaces the vectors.
                    foreach (Txx myTool in myParent.Document.CncEditor.GetVectors().ActiveTools)
                    {
                        ToolProperty myToolPro = myParent.Document.CncEditor.GetVectors().Tools.GetTool(myTool.T);
                        myRoute.Create(myPolygons.List, myToolPro);
                    }
                    myPolygons.List = myRoute.List;
                    PolygonList myDrillPolygonList = myParent.Document.CncEditor.GetDrills();
                    // A fresh Route is used for the drills, so the drill result is built apart
                    // from the vector result.
                    myRoute = new Route("Selmerex electronics", new C_cncGraF().RouteCode, myParent.Document.Settings.Route);
                    foreach (Txx myTool in myParent.Document.CncEditor.GetDrills().ActiveTools)
                    {
                        ToolProperty myToolPro = myParent.Document.CncEditor.GetDrills().Tools.GetTool(myTool.T);
                        myRoute.Create(myDrillPolygonList.List, myToolPro);
                    }
                    myDrillPolygonList.List = myRoute.List;
                    myParent.Document.CncEditor.SetDrills(myDrillPolygonList);
                }
                // Glättung der Punkte.
                if (myParent.Document.Settings.Route.SmoothOn == true)
                {
                    Smooth mySmooth = new Smooth();
                    // The smooth factor is stored in thousandths, e.g. 50 is passed as 0.05,
                    // together with the editor unit.
                    myPolygons.List = mySmooth.Create(myPolygons.List, myParent.Document.Settings.Route.SmoothFactor / 1000.0, myParent.Document.Settings.Editor.Unit);
                }
                // Rundung der Vektoren.
                if (myParent.Document.Settings.Route.MakeRound == true)
                {
                    Round myRound = new Round();
                    myPolygons = myRound.Create(myPolygons);
                }
                // After the new vectors are set, the pause state is reset against the editor, the
                // view zooms to fit, and message 73 confirms.
                myParent.Document.CncEditor.SetVectors(myPolygons);
                myParent.Document.Pause.Reset(myParent.Document.CncEditor);
                myParent.Document.CncEditor.View.Draw(De.Selmerex.Editor.View.Drawing.ZoomAll);
                myParent.ShowOK("cncGraF_73", 73, MessageBoxIcon.Asterisk);
            }
        }
    }
}
