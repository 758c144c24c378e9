using System.Windows.Forms;
using De.Selmerex.CncGraF.Dialog.Info;

namespace De.Selmerex.CncGraF.Creator
{
    public class Copyright
    {
        private int myIndex;

        #region interface Methoden
        public Copyright()
        {
        }

        public void Show(CncGraFApp aParent, string aKey)
        {
            if (myIndex < "DE".Length && aKey.Length == 2 && "DE"[myIndex] == aKey[1])
            {
                myIndex++;
                if ("DE".Length == myIndex)
                {
                    DlgCopyright lDlg = new DlgCopyright();
                    lDlg.ShowDialog(aParent);
                    myIndex = 0;
                }
            }
            else
            {
                // A mismatching key resets without being retried as a first letter.
                myIndex = 0;
            }
        }
        #endregion interface Methoden

    }
}
