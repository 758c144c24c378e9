/*
 * Holds three settings values: a flag to reduce functions and two strings for a user name and a
 * code word. Each property reads and writes its own private field with no checks. The flag
 * defaults to false and both strings default to empty.
 */
namespace De.Selmerex.CncGraF.Settings
{
    public class FunctionalitySettings
    {
        /// <summary>
        /// Defaults to false, so functions are not reduced until this is set.
        /// </summary>
        private bool myReduceFunctions = false;


        /// <summary>
        /// ReduceFunctions
        /// </summary>
        public bool ReduceFunctions
        {
            get { return myReduceFunctions; }
            set { myReduceFunctions = value; }
        }


        /// <summary>
        /// User
        /// </summary>
        public string User
        {
            get { return myUser; }
            set { myUser = value; }
        }


        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            get { return myCode; }
            set { myCode = value; }
        }

        #region Privat_Members

        /// <summary>
        /// Both strings start empty rather than null.
        /// </summary>
        private string myUser = "";                 // Name des Users
        private string myCode = "";                 // Codewort zur Freischaltung
        #endregion
    }
}
