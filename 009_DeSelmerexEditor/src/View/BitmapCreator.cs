/*
 * Builds the editor's view image by painting a fixed stack of layers onto one 24-bit bitmap, then
 * overlays cross, tangential and embossing symbols on that bitmap. Every public redraw goes
 * through ThreadLock, which hops to the thread pool and from there back onto the editor's UI
 * thread with BeginInvoke, so the drawing runs later on the UI thread rather than inside the
 * caller. Command 0 creates a new bitmap, paints all layers, shows a copy in the PictureBox and
 * recomputes the scroll range; the other commands reuse the existing bitmap. The EditorTool
 * members switch colors and pause view on the vector, drill and radius layers before a redraw.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Threading;

using De.Selmerex.Editor.View.Symbols;
using De.Selmerex.Editor.Selector.Drawing;
using De.Selmerex.Utility.Formulary;
using De.Selmerex.Editor.View.Basics;

namespace De.Selmerex.Editor.View
{   
    public class BitmapCreator
    {
        public delegate void Action();

        /// <summary>
        /// Command codes for ThreadLock; 0, used by Redraw, means a full rebuild. Codes that have
        /// no case in the switch only add their symbol overlay.
        /// </summary>
        private const int C_DrawBitmap = 97;
        private const int C_DrawCross1 = 98;
        private const int C_DrawCross2 = 99;
        private const int C_DrawEmbossing = 100;
        private const int C_DrawTangetial = 101;

        private ArrayList myDrawList = new ArrayList();
        private Bitmap myBitmap;
        private Color myBackGroundColor = Color.DimGray;
        protected CncEditor myCncEditor;

        private Symbol mySymbol;
        private SelectorDrawing mySelectorDrawing;
        private Vector myVector;
        private RadiusCorrection myRadiusCorrection;
        private RadiusLCorrection myRadiusLCorrection;
        private Drill myDrill;
		protected Progress myProgress;
        private VHScrollBar myVHScrollBar;

        /// <summary>
        /// Positions of the two crosses; the second one starts from a clone of the position passed
        /// to the constructor.
        /// </summary>
        protected PointD3D myCross1Position = new PointD3D(0.0, 0.0, 0.0);
        protected PointD3D myCross2Position = new PointD3D(0.0, 0.0, 0.0);

        protected bool myRotate1 = true;
        protected bool myRotate2 = true;

        public BitmapCreator(CncEditor aCncEditor, PointD3D aCrossPosition)
        {
            myCncEditor = aCncEditor;

            myCross1Position = aCrossPosition;
            myCross2Position = (PointD3D)aCrossPosition.Clone();

            myVHScrollBar = new VHScrollBar(myCncEditor);

            myProgress = new Progress(myCncEditor);
            myVector = new Vector(myCncEditor);
            myDrill = new Drill(myCncEditor);
            mySymbol = new Symbol(myCncEditor);
            mySelectorDrawing = new SelectorDrawing(myCncEditor);
            myRadiusCorrection = new RadiusCorrection(myCncEditor);
            myRadiusLCorrection = new RadiusLCorrection(myCncEditor);
           
            SetDrawArrayList();
        }

        private void SetDrawArrayList()
        {
            // Layers paint in this order, so later entries cover earlier ones: area, material and
            // raster come first, and the selection drawing comes last.
            myDrawList.Add(new Area(myCncEditor)); 
            myDrawList.Add(new Material(myCncEditor)); 
            myDrawList.Add(new Raster(myCncEditor));
            myDrawList.Add(myVector);
            
            myDrawList.Add(myRadiusCorrection);
            myDrawList.Add(myRadiusLCorrection);
            
            myDrawList.Add(myDrill);
            myDrawList.Add(new RestrictedArea(myCncEditor));
            myDrawList.Add(new AutoTool(myCncEditor));
            
            myDrawList.Add(myProgress);

            myDrawList.Add(new Scan(myCncEditor));
            myDrawList.Add(new RotateAxis(myCncEditor));
            
            myDrawList.Add(mySymbol);
            myDrawList.Add(mySelectorDrawing); 
        }

        public Progress Progress
        {
            get{return myProgress;}
        }

        public SelectorDrawing SelectorDrawing
        {
            get{return mySelectorDrawing;}
        }

        public VHScrollBar VHScrollBar
        {
            get { return myVHScrollBar; }
        }

        #region EditorTool
        /// <summary>
        /// Setting one color switches both the vector and drill layers to that single color until
        /// SetToolColor clears SameColor.
        /// </summary>
        public void SetColor(int aArgb)
        {
            SetVectorColor(aArgb);
            SetDrillColor(aArgb);
        }

        public void SetVectorColor(int aArgb)
        {
            myVector.Argb = aArgb;
            myVector.SameColor = true;
        }

        public void SetDrillColor(int aArgb)
        {
            myDrill.Argb = aArgb;
            myDrill.SameColor = true;
        }

        public void AddVectorTxxColorTypical(byte aTxx)
        {
            myVector.AddTxxColorTypical(aTxx);
        }

        public void ClearVectorTxxColorTypical()
        {
            myVector.ClearVectorTxxColorTypical();
        }

        public void AddDrillTxxColorTypical(byte aTxx)
        {
            myDrill.ColorTypical.TxxColorTypicalList.Add(aTxx);
        }

        public void ClearDrillTxxColorTypical()
        {
            myDrill.ColorTypical.Clear();
        }

        /// <summary>
        /// Pause view shows the given color on vectors and drills. DelPauseView clears only the
        /// pause flags and leaves that color in place.
        /// </summary>
        public void SetPauseView(int aArgb)
        {
            myVector.Pause = true;
            myRadiusLCorrection.Pause = true;
            myDrill.Pause = true;
            myVector.Argb = aArgb;
            myDrill.Argb = aArgb;
        }

        public void DelPauseView()
        {
            myVector.Pause = false;
            myRadiusLCorrection.Pause = false;
            myDrill.Pause = false;
        }

        public void SetToolColor()
        {
            myVector.SameColor = false;
            myDrill.SameColor = false;
        }
        #endregion

        public void Redraw()
        {
            ThreadLock(0, null);
        }

        protected void ShowBitmap(Graphics aGraphics)
        {
            ThreadLock(BitmapCreator.C_DrawBitmap, aGraphics);
        }

        protected void SetOldBitmapDirect(Graphics aGraphics)
        {
            if (myBitmap != null)
            {
                aGraphics.DrawImage(myBitmap, 0, 0);
            }
        }

        public void RedrawCross1()
        {
            ThreadLock(C_DrawCross1, null);
        }

        public void RedrawCross2()
        {
            ThreadLock(C_DrawCross2, null);
        }

        

        public void RedrawTangetial()
        {
            ThreadLock(C_DrawTangetial, null);
        }

        public void RedrawEmbossing()
        {
            ThreadLock(C_DrawEmbossing, null);
        }

        /// <summary>
        /// The queued work runs after this method has returned, so the bitmap and aGraphics are
        /// used later. If the PictureBox has zero width or height, the command does nothing, and
        /// the wait cursor is not disabled either.
        /// </summary>
        private void ThreadLock(int aCommand, Graphics aGraphics)
        {
            ThreadPool.QueueUserWorkItem(delegate(object e)
            {
                myCncEditor.BeginInvoke(new Action(delegate()
                {
                    if (myCncEditor.PictureBox.Width > 0 && myCncEditor.PictureBox.Height > 0)
                    {
                        switch (aCommand)
                        {
                            case 0:
                                CreateBitmap();
                                if (myBitmap != null)
                                {
                                    DrawBitmap();
                                    // The PictureBox receives its own clone, so later symbol
                                    // overlays drawn into myBitmap do not alter the image it
                                    // already shows.
                                    myCncEditor.PictureBox.Image = (Bitmap)myBitmap.Clone();
                                }
                                myVHScrollBar.SetPosition();
                                myCncEditor.View.CursorLook.DisableWait();
                                break;
                            case C_DrawBitmap:
                                if (myBitmap != null)
                                {
                                    aGraphics.DrawImage(myBitmap, 0, 0);
                                }
                                break;

                            case C_DrawCross1:
                                // For cross 1, the progress difference is repainted on the bitmap
                                // first, and the cross is drawn over it below.
                                myProgress.DrawDiference(myBitmap);
                                break;
                        }


                        // Symbol overlays need a bitmap from an earlier full redraw; until one
                        // exists, they are skipped.
                        if (myBitmap != null)
                        {
                            if (aCommand == BitmapCreator.C_DrawCross1)
                            {
                                mySymbol.CreateCross1(myBitmap, myCross1Position, myRotate1); 
                            }

                            if (aCommand == BitmapCreator.C_DrawTangetial)
                            {
                                mySymbol.CreateTangetial(myBitmap, myCross1Position, myRotate2);
                            }

                            if (aCommand == BitmapCreator.C_DrawCross2)
                            {
                                mySymbol.CreateCross2(myBitmap, myCross2Position, myRotate2); 
                            }

                            if (aCommand == BitmapCreator.C_DrawEmbossing)
                            {
                                mySymbol.CreateEmbossing(myBitmap, myCross2Position, myRotate2);
                            }
                        }
                    }
                }));
            });
        }

        private void DrawBitmap()
        {
            try
            {
                foreach (Object o in myDrawList)
                {
                    // Every list entry must implement I_BitmapCreator or the cast throws. Any
                    // exception stops the remaining layers and shows its message and stack trace
                    // in a message box.
                    I_BitmapCreator c = (I_BitmapCreator)o;
                    c.Draw(myBitmap);
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message + e.StackTrace); }
        }

        private void CreateBitmap()
        {
            // The size comes from the vector layer's GetSize. A zero or negative size keeps the
            // previous bitmap.
            Size aBitmapSize = myVector.GetSize();
            if (aBitmapSize.Width > 0 && aBitmapSize.Height > 0)
            {
                if(myBitmap != null)
                {
                    // The old bitmap reference is dropped and a garbage collection is forced
                    // before the new full-size bitmap is allocated.
                    myBitmap = null;
                    System.GC.Collect();
                }
                myBitmap = new Bitmap(aBitmapSize.Width, aBitmapSize.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics aGraphics = Graphics.FromImage(myBitmap);

                // The new bitmap starts filled with the editor's back color, and the layers draw
                // over it.
                aGraphics.Clear(myCncEditor.BackColor);
            }
        }
    }
}
