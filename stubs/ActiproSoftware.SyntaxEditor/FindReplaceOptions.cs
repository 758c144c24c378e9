// Stand-in for ActiproSoftware.SyntaxEditor.FindReplaceOptions: what the find/replace dialog searches
// for and how; the main window keeps one instance, so the dialog opens with the last search.
namespace ActiproSoftware.SyntaxEditor
{
    public enum FindReplaceSearchType
    {
        Normal,
        RegularExpression
    }

    public class FindReplaceOptions
    {
        private string myFindText = "";
        private string myReplaceText = "";

        public FindReplaceOptions()
        {
        }

        public string FindText
        {
            get { return myFindText; }
            set { myFindText = value ?? ""; }
        }

        public string ReplaceText
        {
            get { return myReplaceText; }
            set { myReplaceText = value ?? ""; }
        }

        public bool MatchCase { get; set; }

        /// <summary>Only matches not inside a longer word.</summary>
        public bool MatchWholeWord { get; set; }

        /// <summary>Search towards the start of the text.</summary>
        public bool SearchUp { get; set; }

        public FindReplaceSearchType SearchType { get; set; }
    }
}
