using System;

namespace De.Selmerex.CncGraF.Document
{
    /// <summary>
    /// Exception der Dateiverwaltung.
    /// </summary>
    public class FileException : Exception
    {
        /// <summary>
        /// Status codes carried in Status; the constructors accept any int, not only these three.
        /// </summary>
        public const int Cancel = 1;
        public const int READ_ABORT = 2;
        public const int UNKNOWN_TYPE = 3;

        private int myStatus;
        /// <summary>
        /// Message returns this field instead of the base message, so the one-argument constructor
        /// yields an empty string.
        /// </summary>
        private string myMessage = string.Empty;

        /// <summary>
        /// Dateiverwaltungsexeption.
        /// </summary>
        /// <param name="aStatus">Status</param>
        public FileException(int aStatus)            
        {
            myStatus=aStatus;            
        }

        /// <summary>
        /// Dateiverwaltungsexeption.
        /// </summary>
        /// <param name="aStatus">Status</param>
        /// <param name="aMessage">statische Message</param>
        public FileException(int aStatus, string aMessage)
        {
            myStatus = aStatus;
            myMessage = aMessage;
        }
        /// <summary>
        /// Exception Status
        /// </summary>
        public int Status
        {
            get { return myStatus; }
            // Status stays writable after construction, so a handler can reclassify the exception
            // before rethrowing.
            set { myStatus = value; }
        }
        /// <summary>
        /// Message
        /// </summary>
        public override string Message
        {
            get { return myMessage; }
        }
    }
}
