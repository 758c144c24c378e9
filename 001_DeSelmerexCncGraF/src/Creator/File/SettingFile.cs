using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using De.Selmerex.CncGraF.Settings;

namespace De.Selmerex.CncGraF.Creator.File
{
    /// <summary>
    /// Zusammenfassung für SettingFile.
    /// </summary>
    public class SettingFile
    {
        public SettingFile()
        {
        }
        /// <summary>
        /// Returns null when the file does not exist or the root is not GeneralSettings;
        /// deserialisation errors reach the caller.
        /// </summary>
        public GeneralSettings Load(string aFullPath)
        {
            GeneralSettings myDocument = null;

            if (System.IO.File.Exists(aFullPath))
            {
                // Declare an XmlTextReader object, passing the complete path\filename string to
                // the constructor.

                XmlTextReader myReader = null;
                try
                {
                    // Creat an XmlSerializer object that can serialize objects of Type
                    // GeneralSettings.
                    XmlSerializer mySerializer = new XmlSerializer(typeof(GeneralSettings));

                    // Create an XmlTextReader object that reads from the XML file. Provide the name
                    // of the XML file in its constructor. 
                    myReader = new XmlTextReader(aFullPath);
                    // With no resolver, DTDs and external entities named in the file are not
                    // fetched.
                    myReader.XmlResolver = null;

                    // Call the Deserialize method to return the object.
                    myDocument = mySerializer.Deserialize(myReader) as GeneralSettings;
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                finally
                {
                    // The reader is closed even when deserialisation fails, so the file is not
                    // left open.
                    if (myReader != null) myReader.Close();
                    // A full collection runs after every load, whether it succeeded or not.
                    System.GC.Collect(System.GC.MaxGeneration);
                }
            }
            return myDocument;
        }

        /// <summary>
        /// Creates or overwrites the file; a null encoding makes XmlTextWriter write UTF-8.
        /// </summary>
        public void Save(string aFullPath, GeneralSettings aSettings)
        {
            XmlTextWriter myTextWriter = null;
            try
            {
                // Creat an XmlSerializer object that can serialize objects of Type
                // GeneralSettings.
                XmlSerializer mySerializer = new XmlSerializer(typeof(GeneralSettings));

                // Create an XmlTextWriter object that writes to the XML file. Provide the name
                // of the XML file in its constructor. 
                myTextWriter = new XmlTextWriter(aFullPath, null);
                // Indented with spaces, two per level by default, so the file stays readable by
                // hand.
                myTextWriter.Formatting = Formatting.Indented;
                myTextWriter.IndentChar = ' ';

                //Serialize the settings to the XML file.
                mySerializer.Serialize(myTextWriter, aSettings);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (myTextWriter != null) myTextWriter.Close();
            }
        }
    }
}
