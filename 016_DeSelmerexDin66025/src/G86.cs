/*
 * Parses the parameters of a G86 command from one text line and turns them into polygons. Set
 * first runs Init, which looks for each of the letters X, Y, U, V, I, J, K, D, H, E, F and Z at or
 * after the given index and reads the number that follows the first match. It then passes the
 * polygon and this object to a G86Rectangle, which reads the parsed values through the read-only
 * properties. Polygons returns that rectangle's list, so it is read after Set. The fields persist
 * between calls, so a letter missing from a line keeps its earlier value, or 0.0 on first use.
 */
using System;
using System.Collections;
using System.IO;
using De.Selmerex.Utility.CNC;
using De.Selmerex.Utility.Parser;

namespace De.Selmerex.Din66025
{
    public class G86
    {
        // private
        private double myX= 0.0;
        private double myY= 0.0;
        private double myU= 0.0;
        private double myV= 0.0;
        private double myI= 0.0;
        private double myJ= 0.0;
        private double myK= 0.0;
        private double myD= 0.0;
        private double myH= 0.0;
        private double myE= 0.0;
        private double myF= 0.0;
        private double myZ= 0.0;
        /// <summary>
        /// One rectangle builder is created with the object and reused by every call to Set.
        /// </summary>
        private G86Rectangle myG86Rectangle= new G86Rectangle();

        // public
        public double X
        {
            get { return (myX); }
        } // X

        public double Y
        {
            get { return (myY); }
        } // Y

        public double U
        {
            get { return (myU); }
        } // U

        public double V
        {
            get { return (myV); }
        } // V

        public double I
        {
            get { return (myI); }
        } // I

        public double J
        {
            get { return (myJ); }
        } // J

        public double K
        {
            get { return (myK); }
        } // K

        public double D
        {
            get { return (myD); }
        } // D

        public double H
        {
            get { return (myH); }
        } // H

        public double E
        {
            get { return (myE); }
        } // E

        public double F
        {
            get { return (myF); }
        } // F

        public double Z
        {
            get { return (myZ); }
        } // Z

        /// <summary>
        /// Sets the G086 commands parameters.
        /// </summary>
        /// <param name="aPolygon">owner.</param>
        /// <param name="aLine">the line to parse.</param>
        /// <param name="aIndex">the 'G86' start position in 'aLine'.</param>
        /// <returns>last state when parsing the parameters.</returns>
        public int Set(Polygon aPolygon, string aLine, int aIndex)
        {
            // Parsing must come first so that Create sees this line's values rather than earlier
            // ones.
            int index= Init(aLine, aIndex);

            // Create gets this object as well as the polygon and reads the parameters through the
            // public getters.
            myG86Rectangle.Create(aPolygon, this);

            return (index);
        } // Set

        /// <summary>
        /// Initializes all parameters.
        /// </summary>
        /// <param name="aLine">the line to parse.</param>
        /// <param name="aIndex">the 'G86' start position in 'aLine'.</param>
        /// <returns>last state when parsing the parameters.</returns>
        private int Init(string aLine, int aIndex)
        {
            // The search finds the first X anywhere from aIndex onward, not just the one right
            // after the G86 word; for "G86 X10 Y5" with aIndex 0, X is at index 4, so the value is
            // read from index 5.
            int i= aLine.IndexOf("X", aIndex);
            if (i != -1)
            {
                myX= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("Y", aIndex);
            if (i != -1)
            {
                myY= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("U", aIndex);
            if (i != -1)
            {
                myU= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("V", aIndex);
            if (i != -1)
            {
                myV= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("I", aIndex);
            if (i != -1)
            {
                myI= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("J", aIndex);
            if (i != -1)
            {
                myJ= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("K", aIndex);
            if (i != -1)
            {
                myK= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("D", aIndex);
            if (i != -1)
            {
                myD= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("H", aIndex);
            if (i != -1)
            {
                myH= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("E", aIndex);
            if (i != -1)
            {
                myE= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("F", aIndex);
            if (i != -1)
            {
                myF= DllString.StrToF(aLine.Substring(i+1));
            } // if

            i= aLine.IndexOf("Z", aIndex);
            if (i != -1)
            {
                myZ= DllString.StrToF(aLine.Substring(i+1));
            } // if

            // The result is the position of the Z search alone, or -1 when the line has no Z after
            // aIndex; no other letter affects it.
            return (i);
        } // Init

        /// <summary>
        /// Gets the created polygons.
        /// </summary>
        public ArrayList Polygons
        {
            // The list is fetched from the rectangle builder on each read and reflects the most
            // recent Set.
            get { return (myG86Rectangle.GetArrayList()); }
        } // Polygons

    } // G86
} // De.Selmerex.Din66025
