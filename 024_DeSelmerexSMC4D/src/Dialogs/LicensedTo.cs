using System.Drawing;
using System.Windows.Forms;

using De.Selmerex.SMC4D.Basics;

namespace De.Selmerex.SMC4D.Dialogs
{
	/// <summary>
	/// Line of the info dialogs that names the controller the program is licensed to: its label
	/// (SMC_Name) and the serial number read from it.
	/// </summary>
	public class LicensedTo : UserControl
	{
		private Label labelName;
		private Label labelSN;
		private Connector myConnector;

		public LicensedTo()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			labelName = new Label();
			labelSN = new Label();
			SuspendLayout();
			labelName.AutoSize = true;
			labelName.Location = new Point(3, 8);
			labelName.Name = "labelName";
			labelName.Text = "S/N:";
			labelSN.AutoSize = true;
			labelSN.Location = new Point(120, 8);
			labelSN.Name = "labelSN";
			labelSN.Text = "-";
			Controls.Add(labelName);
			Controls.Add(labelSN);
			Name = "LicensedTo";
			Size = new Size(410, 55);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Label in front of the serial number, e.g. "SMC4D S/N:".
		/// </summary>
		public string SMC_Name
		{
			get { return labelName.Text; }
			set { labelName.Text = value; }
		}

		/// <summary>
		/// The serial number as stored in the controller, without the blanks and zero bytes that
		/// fill its 8 bytes.
		/// </summary>
		public static string GetSN(string aSN)
		{
			if (aSN == null)
				return "";
			return aSN.Trim('\0', ' ');
		}

		public void InitLicensedTo(Connector aConnector)
		{
			myConnector = aConnector;
		}

		public void DeleteLicensedTo()
		{
			myConnector = null;
		}

		/// <summary>
		/// With aRead, reads the serial number of the connected controller and shows it; "-" while
		/// no controller is connected.
		/// </summary>
		public void Check(bool aRead)
		{
			if (!aRead || myConnector == null)
				return;
			string aSN = "";
			try
			{
				if (myConnector.Enabled)
					aSN = GetSN(new SMCInfo(myConnector).GetSN());
			}
			catch (SMCException)
			{
			}
			labelSN.Text = aSN.Length > 0 ? aSN : "-";
		}
	}
}
