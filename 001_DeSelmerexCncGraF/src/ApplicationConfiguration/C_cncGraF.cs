// The program's callers name this class unqualified from every namespace below De.Selmerex.CncGraF.
global using De.Selmerex.CncGraF.ApplicationConfiguration;

using System;
using System.IO;

namespace De.Selmerex.CncGraF.ApplicationConfiguration
{
	/// <summary>
	/// Where the program keeps its settings (config.xml, machine\*.xml, video.xml, Lxx, tools), and
	/// the caller key it hands to the PolygonRoute correction and optimisation.
	/// </summary>
	public class C_cncGraF
	{
		/// <summary>
		/// Name of the program's folder under the user's application data; the setup tool keeps its
		/// hc.xml in the same folder.
		/// </summary>
		public const string C_NameofCncGraF = "NC-TARN(Y)";

		private readonly string myConfigDirectory = Path.Combine(Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tarnwerk Systems"), C_NameofCncGraF);

		public C_cncGraF()
		{
		}

		/// <summary>
		/// The settings folder; Program.CheckSettingDirectories creates it at the start.
		/// </summary>
		public string ConfigDirectory
		{
			get { return myConfigDirectory; }
		}

		/// <summary>
		/// Caller key of PolygonRoute's Route and Radius. The key is a secret the sources don't hold;
		/// this holds none, so both stay locked.
		/// </summary>
		public byte[] RouteCode
		{
			get { return new byte[0]; }
		}
	}
}
