/*
 * Shared constants plus a helper that turns a file size or byte count into a step interval of one
 * thousandth of it, never below 1.
 */
namespace De.Selmerex.Utility.CNC
{
	using System;
	using System.IO;

	public class C_Basics
	{
		public const int ReadBytes = 800;
		public const double C_PIBy2 = Math.PI / 2;

		public C_Basics()
		{
			
		}

		public static int GetInterval(string aFile)
		{
			// Integer division: a 2500-byte file gives 2, and anything under 1000 bytes gives 0,
			// which is raised to 1.
			int interval = (int)((new FileInfo(aFile)).Length / 1000);
			if (interval == 0)
				return 1;
			return interval;
		}

        public static int GetInterval(Int64 aLength)
        {
            int interval = (int)((aLength) / 1000);
            if (interval == 0)
                return 1;
            return interval;
        }
	}
}
