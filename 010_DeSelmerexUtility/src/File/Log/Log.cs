/*
 * Appends text lines to a log file and can also echo them to the console. An instance opens its
 * StreamWriter in append mode on the first Write, then keeps it open and flushes after every line
 * until Close. The static WriteLine overloads instead open, write and close a new stream on each
 * call, always with the Standard label.
 */
using System;
using System.IO;

namespace De.Selmerex.Utility.File.Log
{
    internal class Log
    {
        public enum LogLevel
        {
            NoneLevelAndTime = 0,
            Low = 1,
            Standard = 2,
            High = 3,
            VeryHigh = 4
        }

        #region Variables
        bool myOutToConsole = false;

        bool myDate = true;

        /// <summary>
        /// Constructors without aLevel leave it at 0, NoneLevelAndTime, so Write then adds no date
        /// or level prefix.
        /// </summary>
        LogLevel myLevel;

        /// <summary>
        /// Built at construction from the current directory with a backslash separator;
        /// constructors that take aFile replace it.
        /// </summary>
        string myFile = Directory.GetCurrentDirectory() + @"\" + "Log.txt";

        private StreamWriter myStreamWriter = null;
        #endregion
        #region Initalisierung
        public Log(bool aOutToConsole)
        {
            myOutToConsole = aOutToConsole;
        }

        public Log(string aFile, LogLevel aLevel, bool aOutToConsole)
        {
            myFile = aFile;
            myLevel = aLevel;
            myOutToConsole = aOutToConsole;
        }

        public Log(string aFile, bool aOutToConsole)
        {
            myFile = aFile;
            myOutToConsole = aOutToConsole;
        }

        public Log(LogLevel aLevel, bool aOutToConsole)
        {
            myLevel = aLevel;
            myOutToConsole = aOutToConsole;
        }
        #endregion
        #region Public Methoden
        /// <summary>
        /// Takes effect only before the first Write; once the writer is open, lines keep going to
        /// the file it was opened on.
        /// </summary>
        public void SetFile(string aFile)
        {
            myFile = aFile;
        }
        public void Write(string aString)
        {
            string myString;

            // With dates on, the text gets a date and level label followed by the enum's name, so
            // Standard gives "<Date: ... Level: StandardStandard> text"; NoneLevelAndTime and
            // SetDate(false) both give the bare text.
            if (myDate)
            {
                switch (myLevel)
                {
                    case LogLevel.NoneLevelAndTime:
                        myString = aString;
                        break;
                    case LogLevel.Low:
                        myString = "<Date: " + DateTime.Now + " Level: Low" + myLevel + "> " + aString;
                        break;
                    case LogLevel.Standard:
                        myString = "<Date: " + DateTime.Now + " Level: Standard" + myLevel + "> " + aString;
                        break;
                    case LogLevel.High:
                        myString = "<Date: " + DateTime.Now + " Level: High" + myLevel + "> " + aString;
                        break;
                    // VeryHigh and any value outside the enum land here.
                    default:
                        myString = "<Date: " + DateTime.Now + " Level: Very High" + myLevel + "> " + aString;
                        break;
                }
            }
            else
            {
                myString = aString;
            }

            if (myOutToConsole)
            {
                System.Console.WriteLine(myString);
            }

            // Opened lazily on the first Write, creating the file if it is missing and appending
            // otherwise.
            if (myStreamWriter == null)
            {
                FileStream aFileStream = new System.IO.FileStream(myFile, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                myStreamWriter = new StreamWriter(aFileStream);
            }

            myStreamWriter.WriteLine(myString);
            // Flushing every line puts it in the file even if Close is never called.
            myStreamWriter.Flush();
        }

        public void SetDate(bool aDate)
        {
            myDate = aDate;
        }

        public void RemoveLogFile()
        {
            // File.Delete raises no error when only the file itself is missing.
            System.IO.File.Delete(myFile);
        }

        public static void WriteLine(string aString, bool aOutToConsole)
        {
            string myString = "<Date: " + DateTime.Now + " Level: Standard> " + aString;

            if (aOutToConsole)
            {
                Console.WriteLine(myString);
            }

            // Relative name, resolved against the current directory at call time.
            System.IO.FileStream aFileStream = new System.IO.FileStream("Log.txt", System.IO.FileMode.Append, System.IO.FileAccess.Write);

            StreamWriter aStreamWriter = new System.IO.StreamWriter(aFileStream);

            aStreamWriter.WriteLine(myString);

            aStreamWriter.Close();
        }

        public static void WriteLine(string aString, string aFullPath, bool aOutToConsole)
        {
            string myString = "<Date: " + DateTime.Now + " Level: Standard> " + aString;

            if (aOutToConsole)
            {
                Console.WriteLine(myString);
            }

            System.IO.FileStream aFileStream = new System.IO.FileStream(aFullPath, System.IO.FileMode.Append, System.IO.FileAccess.Write);

            StreamWriter aStreamWriter = new System.IO.StreamWriter(aFileStream);

            aStreamWriter.WriteLine(myString);

            aStreamWriter.Close();
        }

        public void Close()
        {
            if (myStreamWriter != null)
            {
                myStreamWriter.Close();
            }
        }
        #endregion
    }
}
