namespace De.Selmerex.Utility.CNC
{
    /// <summary>
    /// Zusammenfassung für C_MessageText.
    /// </summary>
    public class C_MessageText
    {
		/// <summary>
		/// Text used to identify the file read event.
		/// </summary>
		public const string C_ReadEvent			=	"read file";

        public C_MessageText()
        {
        }
    }
}
