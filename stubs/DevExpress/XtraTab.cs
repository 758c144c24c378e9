// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage) on the Windows Forms tab control.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A tab control; SelectedTabPage is the page shown.</summary>
    public class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }
    }

    /// <summary>A page of an XtraTabControl.</summary>
    public class XtraTabPage : TabPage { }
}
