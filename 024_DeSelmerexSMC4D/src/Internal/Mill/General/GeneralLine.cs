/*
 * Holds one output line: four axis deltas, a speed and end speed, three output bytes, a line
 * index, an ID and a repeat count. Clone makes a deep copy of both arrays, and ToString renders
 * the line as fixed-width text columns.
 */
using System;

namespace De.Selmerex.SMC4D.Internal.Mill.General
{
    public class GeneralLine : ICloneable
    {
        private int[] myDelta = new int[4];
        /// <summary>
        /// Speed and EndSpeed are bytes, so each holds 0 to 255.
        /// </summary>
        private byte mySpeed = 0;
        private byte myEndSpeed = 0;

        private byte[] myOutByte = new byte[3];

        private int myLineIndex = 0;

        private int myID = 0;
        private int myRepeat = 0;

        public GeneralLine()
        {
        }

        /// <summary>
        /// Copies element by element into the new object's own arrays of length 3 and 4, so the
        /// clone shares no array with the original. Arrays assigned through the setters must not be
        /// longer than that, or the copy loop runs past the end of the target.
        /// </summary>
        public object Clone()
        {
            GeneralLine aClonedObject = new GeneralLine();

            for (int Idx = 0; Idx < this.myOutByte.Length; Idx++)
            {
                aClonedObject.OutByte[Idx] = this.myOutByte[Idx];
            }

            aClonedObject.Speed = this.mySpeed;
            aClonedObject.EndSpeed = this.myEndSpeed;

            aClonedObject.LineIndex = this.myLineIndex;

            aClonedObject.Repeat = this.myRepeat;
            aClonedObject.ID = this.myID;

            for (int Idx = 0; Idx < this.myDelta.Length; Idx++)
            {
                aClonedObject.Delta[Idx] = this.myDelta[Idx];
            }

            return aClonedObject;
        }

        /// <summary>
        /// Builds ten 9-character columns, 90 characters in all. Each value gets trailing spaces
        /// and the string is cut at the next multiple of 9, so -1234 becomes '-1234' plus four
        /// spaces, and a value longer than 9 characters is truncated. OutByte[2] and ID are not
        /// shown.
        /// </summary>
        public override String ToString()
        {
            String myToString = this.myDelta[0].ToString() + "          ";
            myToString = myToString.Substring(0, 9);

            myToString = myToString + this.myDelta[1].ToString() + "          ";
            myToString = myToString.Substring(0, 18);

            myToString = myToString + this.myDelta[2].ToString() + "          ";
            myToString = myToString.Substring(0, 27);

            myToString = myToString + this.myDelta[3].ToString() + "          ";
            myToString = myToString.Substring(0, 36);

            myToString = myToString + this.mySpeed.ToString() + "          ";
            myToString = myToString.Substring(0, 45);

            myToString = myToString + this.myEndSpeed.ToString() + "          ";
            myToString = myToString.Substring(0, 54);

            myToString = myToString + this.myOutByte[0].ToString() + "          ";
            myToString = myToString.Substring(0, 63);

            myToString = myToString + this.myOutByte[1].ToString() + "          ";
            myToString = myToString.Substring(0, 72);

            myToString = myToString + this.myLineIndex.ToString() + "            ";
            myToString = myToString.Substring(0, 81);

            myToString = myToString + this.myRepeat.ToString() + "            ";
            myToString = myToString.Substring(0, 90);

            return myToString;
        }

        /// <summary>
        /// The setter stores the caller's array itself, not a copy.
        /// </summary>
        public int[] Delta
        {
            get { return this.myDelta; }
            set { this.myDelta = value; }
        }
        public byte Speed
        {
            get { return this.mySpeed; }
            set { this.mySpeed = value; }
        }
        public byte EndSpeed
        {
            get { return this.myEndSpeed; }
            set { this.myEndSpeed = value; }
        }
        public byte[] OutByte
        {
            get { return this.myOutByte; }
            set { this.myOutByte = value; }
        }
        public int LineIndex
        {
            get { return this.myLineIndex; }
            set { this.myLineIndex = value; }
        }
        public int ID
        {
            get { return this.myID; }
            set { this.myID = value; }
        }
        public int Repeat
        {
            get { return this.myRepeat; }
            set { this.myRepeat = value; }
        }
    }
}
