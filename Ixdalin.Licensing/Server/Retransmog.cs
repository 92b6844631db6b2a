/*
 * Decrypts the whole input stream with Rijndael, using the static key and IV, and returns the
 * plaintext in a new memory stream rewound to its start. The ciphertext is read into one buffer
 * sized to the stream's length and written through a CryptoStream that decrypts into the memory
 * stream. The static rijnKey and rijnVec must be set before Execute is called.
 * DecryptRsaParameters builds RSA key parameters from the instance key fields and the Helper
 * arrays.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ixdalin.Licensing.Server
{
    public sealed class Retransmog
    {
        private byte[] keyQ;
        private byte[] keyInverseQ;
        private byte[] keyDP;
        private byte[] keyP;
        private byte[] keyModulus;

        private static string keyString1;
        private static string keyString2;
        private static string keyString3;
        private static string keyString4;
        private static string keyString5;
        private static string keyString6;
        private static string keyString7;
        private static string rsaKeyXml;

        /// <summary>
        /// These are shared by every instance and passed to CreateDecryptor, so they must hold a
        /// key of 16, 24 or 32 bytes and a 16-byte IV for Rijndael's default 128-bit block.
        /// </summary>
        public static byte[] rijnKey;
        public static byte[] rijnVec;

        public Stream Execute(Stream inStream)
        {
            #region Common
            MemoryStream ms = new MemoryStream();
            bool useRsaKey = false;
            #endregion

            #region Encrypted only
            Rijndael rijn = Rijndael.Create();
            // Rijndael.Create defaults to CBC mode with PKCS7 padding, so the ciphertext length
            // must be a multiple of 16 bytes.
            ICryptoTransform ict = rijn.CreateDecryptor(rijnKey, rijnVec);
            CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write);

            // Read down the length of the data
            byte[] shortArr = new byte[inStream.Length];
            // The buffer is sized to the whole stream, so the stream is expected to be at position
            // 0.
            inStream.Read(shortArr, 0, shortArr.Length);

            cs.Write(shortArr, 0, shortArr.Length);
            // This removes the PKCS7 padding, so 32 bytes of ciphertext give 16 to 31 bytes of
            // plaintext; a wrong key or IV usually throws a CryptographicException here.
            cs.FlushFinalBlock();
            // The caller can then read from the start; cs is not disposed, because disposing it
            // would also close ms.
            ms.Position = 0;
            #endregion

            // useRsaKey is set to false above, so Execute returns here.
            if (!useRsaKey)
            {
                return ms;
            }

            #region RSAKEY
            RSACryptoServiceProvider rsaCryptoService = new RSACryptoServiceProvider();
            RSAParameters rsap = new RSAParameters();
            DecryptRsaParameters(ref rsap);
            rsaCryptoService.FromXmlString(rsaKeyXml);

            UnicodeEncoding encoding = new UnicodeEncoding();

            // Read down the length of the key now
            byte[] rijnKeyRsaArr = new byte[inStream.Length];
            inStream.Read(rijnKeyRsaArr, 0, (int)inStream.Length);

            char[] keyChars = new char[rijnKeyRsaArr.Length];
            for (int op = 0; op < keyChars.Length; op++)
            {
                keyChars[op] = (char)rijnKeyRsaArr[op];
            }

            byte[] keyBytes = encoding.GetBytes(new string(keyChars));
            byte[] rsaResult = rsaCryptoService.Decrypt(keyBytes, false);
            ms.Write(rsaResult, 0, rsaResult.Length + 1);
            #endregion

            return ms;
        }

        /// <summary>
        /// The copy in helpObj is taken before InverseQ is replaced, so the returned value keeps
        /// the unmapped InverseQ, while o gets the mapped bytes.
        /// </summary>
        private RSAParameters DecryptRsaParameters(ref RSAParameters o)
        {
            o.P = keyP;
            o.Q = keyQ;
            o.DP = keyDP;
            o.DQ = new Helper().k5;
            o.InverseQ = keyInverseQ;
            o.Modulus = keyModulus;
            o.Exponent = new Helper().k7;

            RSAParameters helpObj = o;
            byte[] rrh = new byte[keyInverseQ.Length];

            for (int i = 0; i < rrh.Length; i++)
            {
                // Each byte value, 0 to 255, is used as an index, so Map must be a byte array with
                // at least 256 entries.
                rrh[i] = ((byte[])KeyTable.Map)[(int)keyInverseQ[i]];
            }
            o.InverseQ = rrh;

            return helpObj;
        }

        private class KeyTable
        {
            internal static object Map;
        }
    }
}
