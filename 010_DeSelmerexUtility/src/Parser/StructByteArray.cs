/*
 * Converts between structures and raw byte arrays through interop marshaling. The array is pinned
 * so the garbage collector cannot move it while Marshal copies to or from its address.
 */
using System;
using System.Runtime.InteropServices;

namespace De.Selmerex.Utility.Parser
{
	public static class StructByteArray 
	{		
		/// <summary>
		/// Returns null when the array is shorter than the marshaled size of the type; any extra
		/// bytes are ignored.
		/// </summary>
		public static object RawDeserializeEx(byte[] rawdatas, Type anytype)
		{
			int rawsize = Marshal.SizeOf(anytype);
			if(rawsize > rawdatas.Length)
				return null;
			GCHandle handle = GCHandle.Alloc(rawdatas, GCHandleType.Pinned);
			IntPtr buffer = handle.AddrOfPinnedObject();
			object retobj = Marshal.PtrToStructure(buffer, anytype);
			handle.Free();
			return retobj;
		}

		public static byte[] RawSerializeEx( object anything )
		{
			int rawsize = Marshal.SizeOf( anything );
			byte[] rawdatas = new byte[rawsize];
			GCHandle handle = GCHandle.Alloc(rawdatas,GCHandleType.Pinned);
			IntPtr buffer = handle.AddrOfPinnedObject();
			Marshal.StructureToPtr( anything, buffer, false);
			handle.Free();
			return rawdatas;
		}

		/// <summary>
		/// Pads with zeros to aLength when the array is shorter; for example, 3 bytes with aLength
		/// 5 give 5 bytes ending in two zeros. Otherwise it returns the same array, neither copied
		/// nor cut.
		/// </summary>
		public static byte[] CopyTo(byte[] aByteArray, int aLength)
		{					
			if(aByteArray.Length<aLength)
			{
				byte[] aBytes = new byte[aLength];
				Buffer.BlockCopy(aByteArray, 0, aBytes, 0, aByteArray.Length);
				return aBytes;
			}
			return aByteArray;
		}
	}
}
