using System;

namespace De.Selmerex.Editor.Settings
{
    /// <summary>
    /// Serializable settings with one View flag that starts true.
    /// </summary>
    [Serializable]
    public class SymbolSettings
    {
        private bool myView = true;

        public SymbolSettings()
        {
        }

        public bool View
        {
            get { return myView; }
            set { myView = value; }
        }
    }
}
