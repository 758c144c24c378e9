using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using De.Selmerex.Utility.CNC;
using Xunit;

namespace CncGraF.Tests.CncFileEdit
{
    /// <summary>
    /// The File menu as its handlers run it from the main window, the file dialogs answered.
    /// </summary>
    public class FileMenuTests : IDisposable
    {
        readonly FileEditApp myTest = new FileEditApp();

        public void Dispose()
        {
            myTest.Dispose();
        }

        /// <summary>Loads aFile the way Open does after its dialog (and the recent-file entries do).</summary>
        void Load(string aFile)
        {
            myTest.App.Document.Load(aFile, false);
            FileEditApp.Pump(() => false, 0.3);
        }

        [Fact]
        public void OpenOfEachFileTypeGivesTheDrawingOfTheFile()
        {
            // file, type the reader took, vectors, drills (arcs, circles and curves come as lines)
            object[][] files = {
                new object[] { "triangle.grf4", "*.grf4", 4, 3 },
                new object[] { "job.nc", "*.nc;*.ncp", 39, 0 },
                new object[] { "square_circle.plt", "*.plt", 71, 0 },
                new object[] { "layers.dxf", "*.dxf", 83, 0 },
                new object[] { "curve.eps", "*.ai;*.eps", 18, 0 },
                new object[] { "drills.drl", "*.drl", 0, 11 } };
            foreach (object[] file in files)
            {
                myTest.Answer = FileEditApp.Files(FileEditApp.Data((string)file[0]));
                myTest.Click("openToolStripMenuItem");
                Assert.Equal(FileEditApp.Data((string)file[0]), myTest.App.Document.FullPath);
                Assert.Equal(file[1], myTest.App.Document.FileType);
                Assert.Equal(file[2], myTest.Vectors);
                Assert.Equal(file[3], myTest.Drills);
            }
            // The DXF reader's layer dialog was shown and taken with OK.
            Assert.Contains(myTest.Dialogs, d => d.StartsWith("LayerDlg"));
        }

        [Fact]
        public void SaveAsGrf4AndReopenGivesTheSameDrawing()
        {
            Load(FileEditApp.Data("square_circle.plt"));
            PolygonList before = myTest.App.Document.CncEditor.GetVectors();
            float[] first = { before.GetPolygon(5).X, before.GetPolygon(5).Y }, last = { before.GetPolygon(70).X, before.GetPolygon(70).Y };
            string file = FileEditApp.Temp("saved.grf4");

            myTest.Answer = FileEditApp.Files(file);
            myTest.Click("saveAsToolStripMenuItem");
            Assert.True(File.Exists(file));
            Assert.Equal("*.grf4", myTest.App.Document.FileType);

            myTest.Answer = null;
            Load(FileEditApp.Data("drills.drl"));
            Load(file);
            PolygonList after = myTest.App.Document.CncEditor.GetVectors();
            Assert.Equal(71, after.GetCount());
            Assert.Equal(0, myTest.Drills);
            Assert.Equal(first, new[] { after.GetPolygon(5).X, after.GetPolygon(5).Y });
            Assert.Equal(last, new[] { after.GetPolygon(70).X, after.GetPolygon(70).Y });
        }

        [Fact]
        public void SaveAsGrf4AndReopenKeepsTheScaleFactorOfAllAxes()
        {
            Load(FileEditApp.Data("square_circle.plt"));
            myTest.App.Document.Settings.Editor.Factor.XYZ = 2;
            myTest.App.Document.Settings.Editor.Factor.Type = De.Selmerex.Editor.Settings.Factor.C_FactorXYZA;
            string file = FileEditApp.Temp("factor.grf4");

            myTest.Answer = FileEditApp.Files(file);
            myTest.Click("saveAsToolStripMenuItem");
            myTest.Answer = null;
            Load(file);
            Assert.Equal(2, myTest.App.Document.Settings.Editor.Factor.GetSelectedFactor().X);
        }

        [Fact]
        public void RecentFilesListTheLoadedFilesNewestFirstAndReopenThem()
        {
            ToolStripMenuItem item1 = myTest.App.ItemLastFile1, item2 = myTest.App.ItemLastFile2;
            Assert.False(item1.Visible);
            string plt = FileEditApp.Copy("square_circle.plt"), drl = FileEditApp.Copy("drills.drl");
            Load(plt);
            Load(drl);
            Load(plt);
            Load(drl);

            Assert.Equal(2, myTest.App.Document.Settings.LastFile.Count);
            Assert.Equal("&1 drills.drl", item1.Text);
            Assert.Equal("&2 square_circle.plt", item2.Text);
            Assert.False(myTest.App.ItemLastFile3.Visible);

            myTest.Click("file2toolStripMenuItem");
            Assert.Equal(plt, myTest.App.Document.FullPath);
            Assert.Equal(71, myTest.Vectors);
            Assert.Equal("&1 square_circle.plt", item1.Text);

            // A listed file that is gone is reported and dropped from the list.
            File.Delete(drl);
            myTest.Click("file2toolStripMenuItem");
            Assert.Contains("(6)", myTest.Messages);
            Assert.Single(myTest.App.Document.Settings.LastFile);
            Assert.False(item2.Visible);
        }

        [Fact]
        public void InsertFileAddsItsVectorsToTheDrawing()
        {
            Load(FileEditApp.Data("triangle.grf4"));
            myTest.Answer = FileEditApp.Files(FileEditApp.Data("square_circle.plt"));
            myTest.Click("insertFileToolStripMenuItem");

            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgInsertUnit"));
            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgInsertFile"));
            Assert.Equal(4 + 71, myTest.Vectors);
            Assert.Equal(3, myTest.Drills);
            Assert.Equal(FileEditApp.Data("triangle.grf4"), myTest.App.Document.FullPath);
        }

        [Fact]
        public void InsertIntoADrawingWithoutVectorsScalesTheVectorsToTheChosenUnit()
        {
            Load(FileEditApp.Data("square_circle.plt"));
            PolygonList read = myTest.App.Document.CncEditor.GetVectors();
            float width = read.Max.X - read.Min.X;
            // A drawing of drills only: its vectors have no dimension yet, the file's are 2D.
            Load(FileEditApp.Data("drills.drl"));
            double unit = myTest.App.Document.CncEditor.Settings.Unit;
            myTest.Answer = FileEditApp.Files(FileEditApp.Data("square_circle.plt"), delegate(Form form)
            {
                if (form is De.Selmerex.CncGraF.Dialog.File.DlgInsertUnit)   // unit 1/1000 mm
                    FileEditApp.Control<RadioButton>(FileEditApp.Control<Control>(form, "unitControl"), "myRadioButton1_1000").Checked = true;
                if (form.AcceptButton != null) form.AcceptButton.PerformClick();
                else form.Close();
            });
            myTest.Click("insertFileToolStripMenuItem");

            PolygonList inserted = myTest.App.Document.CncEditor.GetVectors();
            Assert.Equal(71, myTest.Vectors);
            Assert.Equal(width * 0.001 / unit, inserted.Max.X - inserted.Min.X, 2);
        }

        [Fact]
        public void UnreadableFileShowsTheReadErrorAndKeepsTheDrawing()
        {
            Load(FileEditApp.Data("drills.drl"));
            Load(FileEditApp.Data("broken.grf4"));

            Assert.Contains("(15)- The file " + FileEditApp.Data("broken.grf4") + " could not be read", myTest.Messages);
            Assert.Equal(FileEditApp.Data("drills.drl"), myTest.App.Document.FullPath);
            Assert.Equal(11, myTest.Drills);
            Assert.Single(myTest.App.Document.Settings.LastFile);
        }

        [Fact]
        public void InsertOfAFileTheChosenReaderFindsNothingInLeavesTheDrawing()
        {
            // The readers write to the temp file cnc.$$$ that jobs, simulations and time
            // calculations fill with step records (81 bytes each); a reader that writes nothing
            // must not hand those on as vectors.
            Load(FileEditApp.Data("triangle.grf4"));
            File.WriteAllBytes(Path.Combine(myTest.App.Document.CurrentDirectory, "cnc.$$$"), new byte[5 * 81]);
            myTest.App.Document.Settings.FileType.SetLastFileType = true;
            myTest.App.Document.Settings.FileType.LastFileType = "*.plt";   // the HPGL filter, a GRF4 file picked
            myTest.Answer = FileEditApp.Files(FileEditApp.Data("triangle.grf4"));
            myTest.Click("insertFileToolStripMenuItem");

            Assert.Contains(myTest.Dialogs, d => d.StartsWith("DlgInsertFile"));
            Assert.Equal(4, myTest.Vectors);
            Assert.Equal(3, myTest.Drills);
        }

        [Fact]
        public void TracerTurnsTheDarkAreaOfAPictureIntoTheDrawingAtMaterialZero()
        {
            Load(FileEditApp.Data("square_circle.plt"));
            string file = FileEditApp.Temp("square.png");
            using (Bitmap picture = new Bitmap(100, 80))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 20, 10, 40, 30);
                }
                picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            myTest.Click("tracerToolStripMenuItem");
            Control tracer = (Control)myTest.Field("tracer");
            myTest.Answer = FileEditApp.Files(file);
            FileEditApp.Find<Button>(tracer, b => b.Text == "Picture...").PerformClick();
            FileEditApp.Find<Button>(tracer, b => b.Text == "Trace").PerformClick();
            FileEditApp.Pump(() => false, 0.3);

            // A new drawing: pen up to the start, the four corners, back to the start; 40 x 30
            // pixels at 96 dpi, its lower left corner moved to the material's zero.
            PolygonList vectors = myTest.App.Document.CncEditor.GetVectors();
            Assert.Equal("", myTest.App.Document.FullPath);
            Assert.Equal(6, vectors.GetCount());
            Assert.Equal(new[] { 0f, 0f }, new[] { vectors.Min.X, vectors.Min.Y });
            Assert.Equal(40 * 25.4f / 96, vectors.Max.X, 2);
            Assert.Equal(30 * 25.4f / 96, vectors.Max.Y, 2);
        }
    }

    /// <summary>
    /// Auto file load: with the setting on (a settings file brings it), a path written into the
    /// watched text file is loaded, and the watch goes on.
    /// </summary>
    public class AutoFileLoadTests : IDisposable
    {
        readonly string myControlFile = FileEditApp.Temp("autofile.txt");
        readonly FileEditApp myTest;

        public AutoFileLoadTests()
        {
            myTest = new FileEditApp(s => { s.AutoFileLoadSettings.On = true; s.AutoFileLoadSettings.AutoTextFile = myControlFile; });
        }

        public void Dispose()
        {
            myTest.Dispose();
        }

        [Fact]
        public void AFileNamedInTheWatchedTextFileIsLoadedEachTimeItIsWritten()
        {
            foreach (string plt in new[] { FileEditApp.Copy("square_circle.plt"), FileEditApp.Copy("square_circle.plt") })
            {
                File.WriteAllText(myControlFile, plt + "\r\n");
                Assert.True(FileEditApp.Pump(() => myTest.App.Document.FullPath == plt, 30), "not loaded: " + plt);
                Assert.Equal(71, myTest.Vectors);
                Assert.Contains("(207)", myTest.Messages);
            }
        }
    }

    /// <summary>A file named on cnc.exe's command line is loaded at the start in its unit, as Open loads it.</summary>
    public class CommandLineFileTests
    {
        [Fact]
        public void AFileOnTheCommandLineIsLoadedInItsUnit()
        {
            using (var test = new FileEditApp(null, new[] { FileEditApp.Data("layers.dxf") }))
            {
                Assert.True(FileEditApp.Pump(() => test.App.Document.FullPath == FileEditApp.Data("layers.dxf"), 30), "not loaded");
                Assert.Equal(83, test.Vectors);
                // fresh settings: the editor's unit is 1 mil until a file brings its own; a DXF comes in mm
                Assert.Equal(test.App.Document.Settings.FileType.DXFProperties.Unit, test.App.Document.Settings.Editor.Unit);
            }
        }
    }
}
