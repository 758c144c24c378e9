/*
 * Draws polylines onto a bitmap or a Graphics through a GdiVector that shares its ArgbVector with
 * this class. Callers set colour, same-colour, pause and radius flags through the properties.
 * Every Draw overload first runs InitGdi to push those values into the GdiVector, then calls
 * Create with a list and a pixel offset. Without an explicit list, the editor's own vector list is
 * drawn, with its Bytes form preferred over List.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using De.Selmerex.Utility.Formulary;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Editor.View;

namespace De.Selmerex.Editor.View.Basics
{
    public class Vector : I_BitmapCreator
    {
        private CncEditor myCncEditor;

        private GdiVector myGdiVector;
        private ArgbVector myArgbVector;
        private bool mySameColor;
        /// <summary>
        /// Write-only. Left false, it lets InitGdi grey this drawing out whenever the radius list
        /// has entries.
        /// </summary>
        private bool myIsRadius;
        private bool myPause;
        private bool myViewDirection = true;
        private bool myViewVectorPoints = true;
        private int myArgb = Color.Black.ToArgb();
        /// <summary>
        /// Normaler Konstuktor
        /// </summary>
        public Vector (CncEditor aCncEditor, bool aViewDirection, bool aViewVectorPoints)
        {
            // The view flags have no setters and are handed to the GdiVector only here, so
            // changing them needs a new instance.
            myCncEditor = aCncEditor;
            myViewDirection = aViewDirection;
            myViewVectorPoints = aViewVectorPoints;
            myArgbVector = new ArgbVector(myCncEditor);
            myGdiVector = new GdiVector(aCncEditor, myArgbVector, aViewDirection, aViewVectorPoints);
        }
        /// <summary>
        /// temperörer Konstuktor
        /// </summary>
        public Vector (CncEditor aCncEditor)
        {
            myCncEditor = aCncEditor;
            myArgbVector = new ArgbVector(myCncEditor);
            // This constructor always turns on direction and point display in the GdiVector.
            myGdiVector = new GdiVector(aCncEditor, myArgbVector, true, true);
        }
        public ArgbVector ArgbVector
        {
            get
            {
                return myArgbVector;
            }
        }
        public bool SameColor
        {
            get
            {
                return mySameColor;
            }
            set
            {
                mySameColor = value;
            }
        }
        public bool IsRadius
        {
            set
            {
                myIsRadius = value;
            }
        }
        public bool Pause
        {
            get
            {
                return myPause;
            }
            set
            {
                myPause = value;
            }
        }
        public int Argb
        {
            get
            {
                return myArgb;
            }
            set
            {
                myArgb = value;
            }
        }
        public void AddTxxColorTypical (byte aTxx)
        {
            // Adds aTxx to the GdiVector's ColorTypical list; ClearVectorTxxColorTypical empties
            // it through ColorTypical.Clear.
            myGdiVector.ColorTypical.TxxColorTypicalList.Add(aTxx);
        }
        public void ClearVectorTxxColorTypical()
        {
            myGdiVector.ColorTypical.Clear();
        }
        // Zeichnen
        public void Draw(Bitmap aBitmap)
        {
            InitGdi ();
            // Bytes is drawn when it is set; otherwise the List of byte arrays is drawn. Both are
            // drawn with no offset.
            if (myCncEditor.GetVectors().Bytes != null)
            {
                myGdiVector.Create(Graphics.FromImage(aBitmap), myCncEditor.GetVectors().Bytes, new Point(0, 0));
            }
            else
            {
                myGdiVector.Create(Graphics.FromImage(aBitmap), myCncEditor.GetVectors().List, new Point(0, 0));
            }
        }
        public void Draw(Graphics aGraphics, List<Byte[]> aList, Point aMove)
        {
            InitGdi();
            // aMove shifts the drawing; the other overloads pass (0,0).
            myGdiVector.Create(aGraphics, aList, aMove);
        }
        public void Draw(Bitmap aBitmap, List<Byte[]> aList)
        {
            InitGdi();
            myGdiVector.Create(Graphics.FromImage(aBitmap), aList, new Point(0, 0));
        }
        public void Draw(Graphics aGraphics, List<Byte[]> aList)
        {
            InitGdi();
            myGdiVector.Create(aGraphics, aList, new Point(0, 0));
        }
        public System.Drawing.Size GetSize ()
        {
            int hScrollBarHeight;
	        Size viewSize;
	
	        // One pixel more than the scrollbar height is taken off both width and height. For
	        // example, an 800x600 PictureBox with a 17-pixel scrollbar gives 782x582.
	        hScrollBarHeight = myCncEditor.HScrollBar.Height + 1;
            viewSize = myCncEditor.PictureBox.Size;
	        // If either side is not larger than that margin, the size is returned unchanged, so it
	        // never goes negative.
	        if  (viewSize.Width > hScrollBarHeight && viewSize.Height > hScrollBarHeight)
	        {
		        viewSize.Width = viewSize.Width - hScrollBarHeight;
                viewSize.Height = viewSize.Height - hScrollBarHeight;
	        }
	        return viewSize;
        }
        private void InitGdi()
        {
            // Values are pushed on every draw because the one GdiVector serves all overloads, and
            // the properties can change between draws.
            myGdiVector.Argb = myArgb;
            myGdiVector.SameColor = mySameColor;
            myGdiVector.SelectArgbColor = myCncEditor.Settings.View.InAcitveVectorColor;
            myGdiVector.Pause = myPause;
            // This branch overrides the Argb and SameColor just set, so non-radius vectors are
            // drawn entirely in the inactive colour.
            if (!myIsRadius && myCncEditor.GetRadius().List.Count > 0)
            {// keine Radius aber Radius vorhanden, dann grau anzeigen
                myGdiVector.SameColor = true;
                myGdiVector.Argb = myCncEditor.Settings.View.InAcitveVectorColor;
                myGdiVector.RadiusC = true;
            }            
        }
    }
}
