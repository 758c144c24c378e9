/*
 * Moves SMC controller settings between an XML file and the GeneralSettings object passed to the
 * constructor. Load reads a CustomerControlSettings through XmlSerializer and spreads its parts
 * over GeneralSettings, while the first Save gathers the same parts into a new
 * CustomerControlSettings and writes it as indented XML. The second Save writes a caller-supplied
 * object unchanged. All state lives in that one GeneralSettings instance, so a Load replaces what
 * other code later reads from it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using De.Selmerex.CncGraF.Settings;
using De.Selmerex.CncGraF.Settings.SMC4D;

namespace De.Selmerex.CncGraF.Dialog.Settings.SMC4D
{
	/// <summary>
	/// Zusammenfassung für SMCFile.
	/// </summary>
	public class SMCFile
	{
		/// <summary>
		/// Load writes into this object and Save reads from it; it is set only in the constructor.
		/// </summary>
		private GeneralSettings myGeneralSettings;
		
		public SMCFile(GeneralSettings aGeneralSettings)
		{
			myGeneralSettings=aGeneralSettings;
		}
		/// <summary>
		/// Copies controller values under SMC, axis lengths to both the editor and each SMC axis,
		/// and the tool, reference and start-signal groups; aSettings is read without a null check.
		/// </summary>
		private void SetCustomerSettings(CustomerControlSettings aSettings)
		{
			myGeneralSettings.SMC.AxisX=aSettings.SMCSettings.AxisX;

			myGeneralSettings.SMC.AxisY=aSettings.SMCSettings.AxisY;
			myGeneralSettings.SMC.AxisZ=aSettings.SMCSettings.AxisZ;
			myGeneralSettings.SMC.AxisA=aSettings.SMCSettings.AxisA;
			myGeneralSettings.SMC.Backlash=aSettings.SMCSettings.Backlash;
			myGeneralSettings.SMC.ConstantWorkingSpeed=aSettings.SMCSettings.ConstantWorkingSpeed;
			myGeneralSettings.SMC.HeightSensor=aSettings.SMCSettings.HeightSensor;
			myGeneralSettings.SMC.Hood=aSettings.SMCSettings.Hood;
			myGeneralSettings.SMC.JobAcceleration=aSettings.SMCSettings.JobAcceleration;
			myGeneralSettings.SMC.LimitingMotorCurrent=aSettings.SMCSettings.LimitingMotorCurrent;
			myGeneralSettings.SMC.ManualAdvanceAcceleration=aSettings.SMCSettings.ManualAdvanceAcceleration;
			myGeneralSettings.SMC.MaximumSpeedXY=aSettings.SMCSettings.MaximumSpeedXY;
			myGeneralSettings.SMC.MeasureToolSpeed=aSettings.SMCSettings.MeasureToolSpeed;
			myGeneralSettings.SMC.MeasureScanSpeed=aSettings.SMCSettings.MeasureScanSpeed;
			myGeneralSettings.SMC.Name=aSettings.SMCSettings.Name;
			myGeneralSettings.SMC.Pause=aSettings.SMCSettings.Pause;

			// Pins sits at the top level of GeneralSettings, not under SMC.
			myGeneralSettings.Pins=aSettings.Pins;
			myGeneralSettings.SMC.ReferenceAcceleration=aSettings.SMCSettings.ReferenceAcceleration;
			myGeneralSettings.SMC.ReferenceSequence=aSettings.SMCSettings.ReferenceSequence;
			myGeneralSettings.SMC.Rotate=aSettings.SMCSettings.Rotate;
			myGeneralSettings.SMC.SMCJobAcceleration=aSettings.SMCSettings.SMCJobAcceleration;
			myGeneralSettings.SMC.StartStopSpeed=aSettings.SMCSettings.StartStopSpeed;
			myGeneralSettings.SMC.SwitchByte=aSettings.SMCSettings.SwitchByte;
			myGeneralSettings.SMC.Tangential=aSettings.SMCSettings.Tangential;

			myGeneralSettings.SMC.AxisX.DoubleRefPinInvert=aSettings.SMCSettings.AxisX.DoubleRefPinInvert;
			
			myGeneralSettings.Editor.AxisLength.X=aSettings.AxisLength.X;
			myGeneralSettings.Editor.AxisLength.Y=aSettings.AxisLength.Y;
			myGeneralSettings.Editor.AxisLength.Z=aSettings.AxisLength.Z;
			myGeneralSettings.Editor.AxisLength.A=aSettings.AxisLength.A;		

			// These must follow the AxisX to AxisA assignments above, because those replace the
			// axes, and a length set earlier would go to the replaced values.
			myGeneralSettings.SMC.AxisX.AxisLength=aSettings.AxisLength.X;
			myGeneralSettings.SMC.AxisY.AxisLength=aSettings.AxisLength.Y;
			myGeneralSettings.SMC.AxisZ.AxisLength=aSettings.AxisLength.Z;
			myGeneralSettings.SMC.AxisA.AxisLength=aSettings.AxisLength.A;		

			// Rotate 16.07.2004 03:54:42 
			myGeneralSettings.Editor.Rotate.Axis=0;
			
			// Reads SMC.Rotate after it was loaded above; the axis code stays 0 unless rotation is
			// on, then XAxis gives 1 and YAxis gives 2, with YAxis winning, so On, XAxis and YAxis
			// all true gives 2.
			myGeneralSettings.Editor.Rotate.Diameter=(float)myGeneralSettings.SMC.Rotate.Diameter;
			if (myGeneralSettings.SMC.Rotate.On)
			{
				if (myGeneralSettings.SMC.Rotate.XAxis)
				{
					myGeneralSettings.Editor.Rotate.Axis=1;	
				}
				if (myGeneralSettings.SMC.Rotate.YAxis)
				{
					myGeneralSettings.Editor.Rotate.Axis=2;	
				}
			}

			myGeneralSettings.AutoToolChange=aSettings.AutoToolChangeSettings;
			myGeneralSettings.Editor.AutoTool=aSettings.AutoToolSettings;
			myGeneralSettings.SMC.Z2=aSettings.Z2Settings;
			myGeneralSettings.ExternStartSignals=aSettings.ExternStartSignals;
			myGeneralSettings.ReferenceSMCSettings=aSettings.ReferenceSettings;
			myGeneralSettings.DoubleX2Y2=aSettings.DoubleX2Y2Settings;
		}

		/// <summary>
		/// SMCSettings takes the SMC settings as a whole, then its Name is set from the target path
		/// without folder or extension, so saving to mill.xml stores the name mill.
		/// </summary>
		private CustomerControlSettings GetCustomerSettings(string aFullPath)
		{
			CustomerControlSettings myControlSettings=new CustomerControlSettings();
			// Achsen in mm	
			myControlSettings.AxisLength.X=myGeneralSettings.Editor.AxisLength.X;
			myControlSettings.AxisLength.Y=myGeneralSettings.Editor.AxisLength.Y;
			myControlSettings.AxisLength.Z=myGeneralSettings.Editor.AxisLength.Z;
			myControlSettings.AxisLength.A=myGeneralSettings.Editor.AxisLength.A;			

			myControlSettings.SMCSettings=myGeneralSettings.SMC;

			myControlSettings.SMCSettings.Name=System.IO.Path.GetFileNameWithoutExtension(aFullPath);
		
			myControlSettings.AutoToolChangeSettings=myGeneralSettings.AutoToolChange;
			myControlSettings.AutoToolSettings=myGeneralSettings.Editor.AutoTool;
			myControlSettings.Z2Settings=myGeneralSettings.SMC.Z2;
			myControlSettings.ExternStartSignals=myGeneralSettings.ExternStartSignals;
			myControlSettings.ReferenceSettings=myGeneralSettings.ReferenceSMCSettings;
			myControlSettings.DoubleX2Y2Settings=myGeneralSettings.DoubleX2Y2;

			return myControlSettings;
		}

		/// <summary>
		/// A missing file, malformed XML or a wrong root element throws to the caller; finally
		/// closes the reader either way.
		/// </summary>
		public void Load(string aFullPath)
		{
			XmlTextReader myReader=null;
			try
			{
				XmlSerializer serializer=new XmlSerializer(typeof(CustomerControlSettings));
				myReader=new XmlTextReader(aFullPath);
				// If the cast yields null, SetCustomerSettings fails on its first member access
				// with a NullReferenceException.
				SetCustomerSettings(serializer.Deserialize(myReader) as CustomerControlSettings);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (myReader!=null) myReader.Close();
			}

		}

		/// <summary>
		/// Creates or overwrites aFullPath; a null encoding makes XmlTextWriter write UTF-8.
		/// </summary>
		public void Save(string aFullPath)
		{
			XmlTextWriter myWriter=null;
			try
			{
				XmlSerializer serializer=new XmlSerializer(typeof(CustomerControlSettings));
				myWriter=new XmlTextWriter(aFullPath,null);
				myWriter.Formatting=Formatting.Indented;
				serializer.Serialize(myWriter,GetCustomerSettings(aFullPath));
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (myWriter!=null) myWriter.Close();
				
			}
		}
		/// <summary>
		/// Writes the given object as is, without reading GeneralSettings or setting Name from the
		/// path.
		/// </summary>
		public void Save(string aFullPath,CustomerControlSettings aCustomerControlSettings)
		{
			XmlTextWriter myWriter=null;
			try
			{
				XmlSerializer serializer=new XmlSerializer(typeof(CustomerControlSettings));
				myWriter=new XmlTextWriter(aFullPath,null);
				myWriter.Formatting=Formatting.Indented;
				serializer.Serialize(myWriter,aCustomerControlSettings);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				if (myWriter!=null) myWriter.Close();
				
			}
		}
	}
}
