/*
 * Constant byte sizes of common .NET value types, matching what C# sizeof gives for each.
 */
using System;

namespace De.Selmerex.Utility.Formulary
{
	/// <summary>
	/// .NET-Datentypen und ihre byte-Größen.
	/// </summary>
	public class C_VarLength
	{
		public const Int32 Double = 8;
		public const Int32 Float = 4;
		public const Int32 Int = 4;
		public const Int32 UInt = 4;
		public const Int32 Byte = 1;
        /// <summary>
        /// One byte, as C# sizeof(bool) gives, although interop marshalling of bool uses four bytes
        /// by default.
        /// </summary>
        public const Int32 Bool = 1;
        
		public C_VarLength() {}
	}
}
