/*
 * Turns a string into UTF-8 bytes with each byte XORed with 2, and back again. Applying the same
 * XOR twice restores the bytes, and Decrypting works on a copy so its input is not changed.
 */
using System.Text;

namespace De.Selmerex.Utility.Formulary
{
	public class Crypto
	{
		
		public Crypto()
		{
		}

        public byte[] Encrypting(string aString)
		{
			byte[] aCryptBytes = Encoding.UTF8.GetBytes(aString);

			for(int i=0;i<aCryptBytes.Length;i++)
			{
				aCryptBytes[i]^=2;
            }
			
			return aCryptBytes;
		}

		public string Decrypting(byte[] aBytes)
		{
			byte[] aUnCryptBytes = new byte[aBytes.Length];

			for(int i=0;i<aBytes.Length;i++)
			{
				aUnCryptBytes[i] = aBytes[i];
				aUnCryptBytes[i]^=2;
			}			

            return Encoding.UTF8.GetString(aUnCryptBytes);
		}
	}
}
