namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Summary description for I_FileWriter.
	/// </summary>
	public interface I_FileWriter {
		void Save();
		/// <summary>
		/// Same progress pair as the reader: CurrentCount out of MaxCount.
		/// </summary>
		long CurrentCount {get;}
		long MaxCount {get;}
		string Message {get;}
		bool Saved {get;}
	}
}
