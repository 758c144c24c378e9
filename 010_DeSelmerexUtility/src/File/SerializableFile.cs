/*
 * Writes an object graph to a file and reads one back with BinaryFormatter. Each method opens its
 * own stream and closes it in finally, whether serialization succeeded or threw, and any error
 * reaches the caller.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace De.Selmerex.Utility.File
{
    public class SerializableFile
    {
        #region Öffentliche Methoden        
        /// <summary>
        /// Speichert ein Verzeichniseintrag
        /// </summary>
        /// <param name="aFileName">Ablage</param>
        /// <param name="aObject">Zu speicherndes Objekt</param>
        public void Save(string aFileName, Object aObject)
        {
            System.IO.Stream aStream = null;
            
            try
            {               
                // OpenWrite creates a missing file, but on an existing file it writes from the
                // start without truncating, so a shorter new graph leaves old bytes after it.
                aStream = System.IO.File.OpenWrite(aFileName);                
                
                BinaryFormatter binaryWrite = new BinaryFormatter();
                
                // Every object reachable from aObject must be of a type marked Serializable, or
                // BinaryFormatter throws a SerializationException.
                binaryWrite.Serialize(aStream, aObject);
            }
            catch (Exception anException)
            {
                throw anException;
            }
            finally
            {
                if (aStream != null)
                {
                    aStream.Close();
                }
            }
        }

        /// <summary>
        /// Liest einen Verzeichniseintrag ein
        /// </summary>
        /// <param name="aFileName">Ablage</param>
        /// <returns>Deserialisiertes Objekt</returns>
        public Object Open(string aFileName)
        {
            System.IO.Stream aStream = null;
            
            object aResult = null;
            
            try
            {               
                // FileMode.Open throws FileNotFoundException when the file is missing, before
                // anything is read.
                aStream = System.IO.File.Open(aFileName, System.IO.FileMode.Open);
                
                BinaryFormatter binaryRead = new BinaryFormatter();
                
                // The root object comes back typed as object, and the caller casts it to the type
                // it saved.
                aResult = binaryRead.Deserialize(aStream);
            }
            catch (Exception anException)
            {
                throw anException;
            }
            finally
            {
                if (aStream != null)
                {
                    aStream.Close();
                }
            }

            return aResult;
        }
        #endregion        
    }
}
