using System.Collections.Generic;
using System.IO;

namespace De.Selmerex.Utility.File
{
    /// <summary>
    /// Sammelt Verzechnis- und Datei-Informationen
    /// </summary>
    public class DirectoryFiles
    {
        public DirectoryFiles()
        {
        }

        /// <summary>
        /// Liest Dateinamen eines Directory
        /// </summary>
        /// <param name="aDirectory">Directory</param>
        /// <param name="aExt">ext basierende Datei o. Pattern</param>
        /// <returns>Liste der Dateinamen mit erweiterung</returns>
        public static List<string> GetFiles(string aDirectory, string aExt)
        {
            // A missing folder gives an empty list, not an exception.
            List<string> list = new List<string>();
            if (Directory.Exists(aDirectory))
            {
                // Liest Dateinamen eines Directory
                string[] files = Directory.GetFiles(aDirectory, aExt);

                for (int i = 0; i < files.Length; i++)
                {
                    list.Add(files[i]);
                }
            }
            return list;
        }


        /// <summary>
        /// Lists the subfolders of aDirectory, not recursive; empty list if the folder does not
        /// exist.
        /// </summary>
        public static List<string> GetDirectories(string aDirectory)
        {
            List<string> list = new List<string>();
            if (Directory.Exists(aDirectory))
            {
                // Liest Unterverzeichnisse eines Directory
                string[] files = Directory.GetDirectories(aDirectory,"*.*");

                for (int i = 0; i < files.Length; i++)
                {
                    list.Add(files[i]);
                }
            }
            return list;
        }

    }
}
