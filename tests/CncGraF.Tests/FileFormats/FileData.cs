using System;
using System.IO;
using De.Selmerex.Utility.CNC;

namespace CncGraF.Tests.FileFormats
{
    /// <summary>Test files under Data/, temp files for the readers, and the list as the program loads it.</summary>
    static class FileData
    {
        public static string Path(string aName)
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", aName);
        }

        public static string Temp()
        {
            return System.IO.Path.GetTempFileName();
        }

        /// <summary>Reads the polygons the reader wrote to its temp file, as Document/Data does after Create.</summary>
        public static PolygonList Load(PolygonList aList)
        {
            aList.Init(0);
            return aList;
        }

        public static string Write(string aText)
        {
            string file = Temp();
            File.WriteAllText(file, aText);
            return file;
        }

        public static double Distance(Polygon aPolygon, double aX, double aY)
        {
            return Math.Sqrt((aPolygon.X - aX) * (aPolygon.X - aX) + (aPolygon.Y - aY) * (aPolygon.Y - aY));
        }
    }
}
