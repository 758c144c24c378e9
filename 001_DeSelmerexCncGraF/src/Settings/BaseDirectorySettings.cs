/*
 * Serializable holder for a base-directory setting: a directory string, empty by default, and a
 * Use flag, false by default. Both properties store and return values without any checks, so
 * callers must validate the path themselves.
 */
using System;

namespace De.Selmerex.CncGraF.Settings
{
    [Serializable()]
    public class BaseDirectorySettings
    {
        #region Members and Constructors
        private string myDirectory = "";
        private bool myUse;

        public BaseDirectorySettings()
        {
        }
        #endregion
        #region Properties

        public bool Use
        {
            set
            {
                myUse = value;
            }
            get
            {
                return myUse;
            }
        }
        public string Directory
        {
            set
            {
                myDirectory = value;
            }
            get
            {
                return myDirectory;
            }
        }
        #endregion
    }
}
