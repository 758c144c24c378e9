namespace De.Selmerex.Help
{
    /// <summary>
    /// Plain holder for a help-file lookup. Culture starts as "en-GB" and file and topic as empty
    /// strings. Each constructor overwrites only the values it receives, so the others keep those
    /// defaults.
    /// </summary>
    public class HelpSettings
    {
        string myCulture = "en-GB", myCHMFile = "", myTopicID = "";

        /// <summary>
        /// Die Sprache -> Default is Englisch.
        /// </summary>
        public string Culture
        {
            get { return myCulture; }
            set { myCulture = value; }
        }

        /// <summary>
        /// Die CHM File.
        /// </summary>
        public string CHMFile
        {
            get { return myCHMFile; }
            set { myCHMFile = value; }
        }

        /// <summary>
        /// Die TopicID.
        /// </summary>
        public string TopicID
        {
            get { return myTopicID; }
            set { myTopicID = value; }
        }

        /// <summary>
        /// Konstruktor mit der CHM File.
        /// </summary>
        /// <param name="aCHMFile"></param>
        public HelpSettings(string aCHMFile)
        {
            myCHMFile = aCHMFile;
        }

        /// <summary>
        /// Konstruktor mit der CHM File und der TopicID.
        /// </summary>
        /// <param name="aCHMFile"></param>
        /// <param name="aTopicID"></param>
        public HelpSettings(string aCHMFile, string aTopicID)
        {
            myCHMFile = aCHMFile;
            myTopicID = aTopicID;
        }

        /// <summary>
        /// Konstruktor mit der CHM File, TopicID und der Sprache.
        /// </summary>
        /// <param name="aCHMFile"></param>
        /// <param name="aTopicID"></param>
        /// <param name="aCulture"></param>
        public HelpSettings(string aCHMFile, string aTopicID, string aCulture)
        {
            myCHMFile = aCHMFile;
            myTopicID = aTopicID;
            // A null passed here replaces the "en-GB" default instead of falling back to it.
            myCulture = aCulture;
        }

        public HelpSettings()
        {
        }
    }
}
