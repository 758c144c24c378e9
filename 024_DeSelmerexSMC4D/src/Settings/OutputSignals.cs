using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace De.Selmerex.SMC4D.Settings
{
	/// <summary>
	/// The switched outputs set after an event (reference run done, park position reached).
	/// </summary>
	[Serializable]
	public class OutputSignals
	{
		private List<OutputSignal> myOutputs = new List<OutputSignal>();

		public OutputSignals()
		{
		}

		[XmlElement("OutputSignal", typeof(OutputSignal))]
		public List<OutputSignal> Outputs
		{
			get { return myOutputs; }
		}

		/// <summary>
		/// The first output of the given type, or null if there is none.
		/// </summary>
		public OutputSignal Get(OutputSignal.OutputType aType)
		{
			foreach (OutputSignal aOutput in myOutputs)
			{
				if (aOutput.Type == aType)
					return aOutput;
			}
			return null;
		}

		/// <summary>
		/// The switch byte that turns the output on: pins 1 to 4 are bits 1, 2, 4, 8 of the first
		/// byte, pins 5 to 8 bits 16 to 128 of the second. An inverted output is on at 0.
		/// </summary>
		public byte GetRelay(OutputSignal aOutput)
		{
			if (aOutput.Invert || aOutput.Pin < 1 || aOutput.Pin > 8)
				return 0;
			if (aOutput.Pin < 5)
				return (byte)(1 << (aOutput.Pin - 1));
			return (byte)(0x10 << (aOutput.Pin - 5));
		}
	}
}
