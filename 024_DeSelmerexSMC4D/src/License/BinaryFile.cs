using System.IO;

namespace De.Selmerex.SMC4D.License
{
    public class BinaryFile
    {
        public BinaryFile()
        {
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so a failed write can leave it shorter than
        /// before.
        /// </summary>
        public void Save(string aFile, byte[] aBytes )
        {
            // create or overwrite the file
            FileStream fileStream = new FileStream(aFile, FileMode.Create);

            // the binary writer which writes to the file
            BinaryWriter binaryWriter = null;

            try
            {
                // create a binary writer using the file stream created above
                binaryWriter = new BinaryWriter(fileStream);

                binaryWriter.Write(aBytes);
            }
            catch (IOException ex)
            {
                throw ex;
            }
            finally
            {
                // close the binary writer
                binaryWriter.Close();
            }
        }

        /// <summary>
        /// Reads the whole file; the length cast to int limits it to files under 2 GB.
        /// </summary>
        public byte[] Load(string aFile)
        {
            // create the fileStream
            FileStream fileStream = new FileStream(aFile, FileMode.Open);
            // create an instance of the binary reader
            BinaryReader binaryReader = null;

            try
            {
                // create a binary reader using the file stream created above
                binaryReader = new BinaryReader(fileStream);

                // Length comes from a second look at the path, so a file changed meanwhile can
                // yield fewer bytes.
                FileInfo fileInfo = new FileInfo(aFile);

                return binaryReader.ReadBytes((int)fileInfo.Length);


            }
            catch (IOException ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
            finally
            {
                // close the binary reader
                binaryReader.Close();
            }
        }
    }
}
