using System.Collections;
using System.IO;

namespace De.Selmerex.SMC4D.Mill
{
	/// <summary>
	/// Writes steps to a step file, replacing a file that is already there.
	/// </summary>
	public class StepWriter
	{
		private BinaryWriter myWriter;

		public StepWriter(string aStepFile)
		{
			myWriter = new BinaryWriter(new FileStream(aStepFile, FileMode.Create, FileAccess.Write, FileShare.Read));
		}

		public void Write(Step aStep)
		{
			aStep.Write(myWriter);
		}

		public void Write(IList aStepList)
		{
			foreach (Step aStep in aStepList)
				aStep.Write(myWriter);
		}

		public void Close()
		{
			myWriter.Close();
		}
	}
}
