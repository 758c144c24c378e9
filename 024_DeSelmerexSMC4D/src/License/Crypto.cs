/*
 * Turns strings into bytes and back, either by toggling one bit of each UTF-8 byte or by running
 * bytes through DES with a caller-supplied key and IV. The two XOR methods undo each other, and so
 * do the two DES methods. Both DES methods share one algorithm instance and set its Key and IV
 * before each transform.
 */
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace De.Selmerex.SMC4D.License
{ 
    /// <summary>
    /// Crypto Klasse für die verschiedenen Möglichkiten daten zu encrypten und decrypten
    /// </summary>
    public class Crypto
    {
        /// <summary>
        /// Both DES methods use this instance and overwrite its Key and IV on every call.
        /// </summary>
        private SymmetricAlgorithm mobjCryptoService = new DESCryptoServiceProvider();

        //Konstruktor
        public Crypto()
        {
        }

        public byte[] Encrypting(string aString)
        {
            var iRetVal = Encoding.UTF8.GetBytes(aString);
            for (int i = 0; i < iRetVal.Length; i++)
            {
                // XOR with 2 toggles bit 1, so doing it twice restores the byte, e.g. 0x41 becomes
                // 0x43 and then 0x41 again.
                iRetVal[i] ^= 2;
            }

            return iRetVal;
        }


        public string Decrypting(byte[] aBytes)
        {
            if (aBytes != null && aBytes.Length > 0)
            {
                // Works on a copy so the caller's array stays unchanged; null or empty input
                // returns an empty string.
                byte[] iBytes = new byte[aBytes.Length];

                for (int i = 0; i < aBytes.Length; i++)
                {
                    iBytes[i] = aBytes[i];
                    iBytes[i] ^= 2;
                }

                var strText = Encoding.UTF8.GetString(iBytes);

                return strText;
            }

            return "";
        }

        public byte[] Encrypting(byte[] aSource, byte[] aKey, byte[] aIV)
        {
            MemoryStream sOut = new MemoryStream();

            this.mobjCryptoService.Key = aKey;
            this.mobjCryptoService.IV = aIV;

            ICryptoTransform encryptor = this.mobjCryptoService.CreateEncryptor();
            CryptoStream csOut = new CryptoStream(sOut, encryptor, CryptoStreamMode.Write);

            csOut.Write(aSource, 0, aSource.Length);
            // Writes the last padded block; without it the final partial block would be missing
            // from the output.
            csOut.FlushFinalBlock();
            sOut.Close();

            // MemoryStream.ToArray still returns the data after Close.
            return sOut.ToArray();
        }

        public string Decrypting(byte[] aSource, byte[] aKey, byte[] aIV)
        {
            MemoryStream strInput = new MemoryStream(aSource, 0, aSource.Length);

            this.mobjCryptoService.Key = aKey;
            this.mobjCryptoService.IV = aIV;

            ICryptoTransform decryptor = this.mobjCryptoService.CreateDecryptor();
            CryptoStream csIn = new CryptoStream(strInput, decryptor, CryptoStreamMode.Read);
            StreamReader sIn = new StreamReader(csIn);

            // Reading to the end decrypts, strips padding and decodes the bytes as text.
            return sIn.ReadToEnd();
        }
    }



}
