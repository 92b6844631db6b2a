/*
 * Builds DSA key parameters from static byte arrays and verifies DSA signatures over the UTF-8 XML
 * serialization of an element. CreateDsaParams copies the statics into a DSAParameters and adds X
 * only when the private key is requested. KeyMatches imports such parameters, hashes the
 * serialized element with SHA-1 and checks the signature against that hash. ConvertSig turns a
 * Base64 string into the signature bytes that KeyMatches takes.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace Ixdalin.Licensing.Server
{
    public class Sigma
    {
        /// <summary>
        /// These are shared by every instance and read only by CreateDsaParams, which copies their
        /// references as they are.
        /// </summary>
        public static byte[] dsaG;
        public static byte[] dsaJ;
        public static byte[] dsaP;
        public static byte[] dsaQ;
        public static byte[] dsaX;
        public static byte[] dsaY;

        // DSA signature Key params
        public static int dsaCounter;
        public static byte[] dsaSeed;

        public DSAParameters CreateDsaParams(bool includePrivateKey)
        {
            DSAParameters dsaKeyInfo = new DSAParameters();

            #region The DSA parameters here

            dsaKeyInfo.G = dsaG;
            dsaKeyInfo.Y = dsaY;
            dsaKeyInfo.Q = dsaQ;
            // When this is false, X stays null and the parameters describe only the public key,
            // which is enough for verification.
            if (includePrivateKey)
            {
                dsaKeyInfo.X = dsaX;
            }
            dsaKeyInfo.Counter = dsaCounter;
            dsaKeyInfo.J = dsaJ;
            dsaKeyInfo.P = dsaP;
            dsaKeyInfo.Seed = dsaSeed;

            #endregion

            return dsaKeyInfo;
        }

        // VALIDATION

        internal bool KeyMatches(XmlElement pckgeOrUpgrade, byte[] sig, DSAParameters dsaParams)
        {
            #region RetrieveXmlData
            MemoryStream xmlData = new MemoryStream();
            XmlTextWriter xtw = new XmlTextWriter(xmlData, Encoding.UTF8);
            pckgeOrUpgrade.WriteTo(xtw);
            xtw.Flush();
            // This first pass only measures the serialized length, so that xmlBytes can be sized
            // to it.
            long xmlLen = xtw.BaseStream.Length;
            byte[] xmlBytes = new byte[xmlLen];
            xmlData.Close();
            #endregion

            #region PrepareData

            // The second serialization has the same length as the first and fills the fixed-size
            // array exactly.
            xmlData = new MemoryStream(xmlBytes);
            xtw = new XmlTextWriter(xmlData, Encoding.UTF8);
            pckgeOrUpgrade.WriteTo(xtw);
            xtw.Flush();
            xmlData.Read(xmlBytes, 0, (int)xmlData.Length);
            SHA1 sh = SHA1.Create();
            // The signature is checked against this 20-byte digest, since DSASignatureDeformatter
            // verifies hashes, not raw data.
            byte[] xmlDoc = sh.ComputeHash(xmlBytes);

            #endregion

            #region VerifySignature
            DSACryptoServiceProvider dsaRsa = new DSACryptoServiceProvider();
            dsaRsa.ImportParameters(dsaParams);
            DSASignatureDeformatter dsaDeformatter = new DSASignatureDeformatter(dsaRsa);
            return dsaDeformatter.VerifySignature(xmlDoc, sig);

            #endregion
        }

        // HELPERS

        internal byte[] ConvertSig(string base64String)
        {
            // Input that is not valid Base64 throws a FormatException.
            return Convert.FromBase64String(base64String);
        }
    }
}
