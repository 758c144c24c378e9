/*
 * Opens the settings dialog of each import reader (HPGL, SiebMaier, AI/EPS, DIN 66025) with chosen
 * properties. Inside the running dialog it checks the layout and the shown values, changes some of
 * them and presses OK. After the dialog closes it checks that the changes reached the properties
 * object. Answer drives each modal dialog, and AssertLaidOut walks the whole control tree
 * recursively.
 */
using System;
using System.Windows.Forms;
using De.Selmerex.AIEPS;
using De.Selmerex.Din66025;
using De.Selmerex.Hpgl;
using De.Selmerex.SiebMaier;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Formulary;
using Xunit;

namespace CncGraF.Tests.FileFormats
{
    /// <summary>
    /// Each reader's ShowProperties opens its import dialog modally with the stored settings; OK
    /// writes the dialog's values back. The dialog is answered from a timer inside its modal loop.
    /// </summary>
    public class ImportDialogTests
    {
        /// <summary>
        /// aShow blocks in the dialog's modal loop, and the timer ticks inside that loop. Once a
        /// form of type T is visible, the tick stops the timer, runs aOnShown, clicks OK and closes
        /// the form if it is still open. An exception from aOnShown is held until aShow returns so
        /// that the dialog still gets closed, and it is then rethrown wrapped. If no T ever
        /// appears, aShow has to return by itself and the NotNull assertion fails.
        /// </summary>
        internal static void Answer<T>(Action aShow, Action<T> aOnShown) where T : Form
        {
            T shown = null;
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The ?? keeps the first match across ticks, so a later form of the same type does
                // not replace it.
                foreach (Form f in Application.OpenForms)
                    shown = shown ?? f as T;
                // The form is not yet created or not yet visible, so the next 50 ms tick tries
                // again.
                if (shown == null || !shown.Visible)
                    return;
                // The timer stops before the callback, so the dialog is answered only once.
                timer.Stop();
                try
                {
                    aOnShown(shown);
                }
                catch (Exception e)
                {
                    error = e;
                }
                // The OK button is matched by its DialogResult or by the name buttonOK. Only the
                // form's direct children are searched.
                foreach (Control c in shown.Controls)
                    if (c is Button && (((Button)c).DialogResult == DialogResult.OK || c.Name == "buttonOK"))
                        ((Button)c).PerformClick();
                // If no OK button closed the form, Close ends the modal loop, so aShow still
                // returns.
                if (shown.Visible)
                    shown.Close();
            };
            timer.Start();
            aShow();
            timer.Dispose();
            Assert.NotNull(shown);
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>The .resx gives every control a place inside its parent, apart from its siblings.</summary>
        internal static void AssertLaidOut(Control aParent)
        {
            foreach (Control c in aParent.Controls)
            {
                // Parts inside a NumericUpDown belong to that control and are skipped, and a
                // NumericUpDown is not descended into below.
                if (!c.Visible || c.Parent is NumericUpDown)
                    continue;
                // Every visible control needs a non-empty size that lies wholly within its
                // parent's client area.
                Assert.True(c.Width > 0 && c.Height > 0 && aParent.ClientRectangle.Contains(c.Bounds), c.Name + " " + c.Bounds + " in " + aParent.Name);
                foreach (Control other in aParent.Controls)
                    Assert.True(other == c || !other.Visible || !other.Bounds.IntersectsWith(c.Bounds), c.Name + " overlaps " + other.Name);
                if (!(c is NumericUpDown))
                    AssertLaidOut(c);
            }
        }

        [Fact]
        public void HpglDialogShowsAndKeepsTheSettings()
        {
            HpglProperties properties = new HpglProperties();
            properties.ArcSolution = ArcDetail.High;
            properties.Unit = 0.025;
            properties.TimePostToolLowering = 300;
            HpglReader reader = new HpglReader(properties, FileData.Temp());

            Answer<DlgImportHPGL>(() => reader.ShowProperties(null, null), dlg =>
            {
                AssertLaidOut(dlg);
                // ArcDetail.High is shown as 2 in the dialog, and a 3 set there comes back as
                // ArcDetail.VeryHigh.
                Assert.Equal(2, dlg.HPGL.ArcSolution);
                Assert.Equal(0.025, dlg.HPGL.Unit, 6);
                Assert.Equal(300, dlg.HPGL.HpglTimePostToolLowering);
                dlg.HPGL.ArcSolution = 3;
                dlg.HPGL.ViewProperties = false;
            });

            Assert.Equal(ArcDetail.VeryHigh, properties.ArcSolution);
            Assert.False(properties.ViewPropertiesDialog);
        }

        [Fact]
        public void SiebMaierDialogShowsAndKeepsTheSettings()
        {
            SiebMaierProperties properties = new SiebMaierProperties();
            properties.Unit = 0.01;
            SiebMaierReader reader = new SiebMaierReader(properties, FileData.Temp());

            Answer<DlgImportSiebMaier>(() => reader.ShowProperties(null, null), dlg =>
            {
                AssertLaidOut(dlg);
                Assert.Equal(0.01, dlg.SiebMaier.Unit, 6);
                dlg.SiebMaier.Always5SiebMaier = true;
            });

            Assert.True(properties.Always5SiebMaier);
        }

        [Fact]
        public void AiEpsDialogShowsAndKeepsTheSettings()
        {
            AIProperties properties = new AIProperties();
            AIEPSReader reader = new AIEPSReader(properties, FileData.Temp());

            Answer<DlgImportAIEPS>(() => reader.ShowProperties(null, null), dlg =>
            {
                AssertLaidOut(dlg);
                // A new AIProperties starts at ArcDetail.Medium, and the 0 set in the dialog comes
                // back as ArcDetail.Low.
                Assert.Equal((byte)ArcDetail.Medium, dlg.Postscript.ArcSolution);
                dlg.Postscript.ArcSolution = 0;
            });

            Assert.Equal(ArcDetail.Low, properties.ArcSolution);
        }

        [Fact]
        public void Din66025DialogShowsAndKeepsTheSettings()
        {
            DinProperties properties = new DinProperties();
            // Tools are given before the reader is built, sized by the polygon list's tool count.
            properties.Tools = new ToolList(PolygonList.C_ToolCount);
            properties.Relay4.On = true;
            properties.Relay4.RelayNumber = 10;
            properties.M04Input = 5;
            Din66025Reader reader = new Din66025Reader(properties, FileData.Temp());

            Answer<DlgImportDIN66025>(() => reader.ShowProperties(null, null), dlg =>
            {
                AssertLaidOut(dlg);
                Assert.True(dlg.DIN66025.UseDinR4);
                Assert.Equal(10, dlg.DIN66025.R2Free);       // relay 4 is the second free output
                Assert.Equal(5, dlg.DIN66025.M04Input);
                dlg.DIN66025.G0203Relativ = true;
                dlg.DIN66025.R2Free = 11;
            });

            // The flag is passed straight through, and R2Free comes back as the relay number of
            // relay 4.
            Assert.True(properties.G0203Relativ);
            Assert.Equal(11, properties.Relay4.RelayNumber);
        }
    }
}
