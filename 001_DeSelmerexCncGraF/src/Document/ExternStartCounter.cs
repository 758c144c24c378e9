namespace De.Selmerex.CncGraF.Document
{
	/// <summary>
	/// Counts the polls in a row that found an external start input active; ExtStartSignal takes
	/// the input as settled once the count reaches CheckInputHoodCounter.
	/// </summary>
	public class ExternStartCounter
	{
		private int myCheckInputHoodCounter;
		private int myCounter = 0;

		public ExternStartCounter()
		{
		}

		/// <summary>
		/// Polls in a row that make the input count as settled.
		/// </summary>
		public int CheckInputHoodCounter
		{
			get { return myCheckInputHoodCounter; }
			set { myCheckInputHoodCounter = value; }
		}

		/// <summary>
		/// Counts this poll; true once CheckInputHoodCounter polls in a row have been counted.
		/// </summary>
		public bool IsCounter()
		{
			if (myCounter < myCheckInputHoodCounter)
			{
				myCounter++;
			}
			return myCounter >= myCheckInputHoodCounter;
		}

		/// <summary>
		/// The input went inactive (or its function ran): counting starts again.
		/// </summary>
		public void Reset()
		{
			myCounter = 0;
		}
	}
}
