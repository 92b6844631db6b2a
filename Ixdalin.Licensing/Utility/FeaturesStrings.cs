using System;
using System.Text;

namespace Ixdalin.Licensing.Utility
{
	/// <summary>
	/// Stores all the XML files tag/attribute values.
	/// </summary>
	public sealed class FeaturesStrings
	{
		//File Names
		public const String LIF_FILE_NAME = "License.lif";   //Contains full license + maintainance = Single license file = full license + maintainence 
		public const String LAF_FILE_NAME = "License.laf";   //Contains only full license = Single License  file = full license without maintainence
		public const String REPOSITORY_FILE_NAME = "License.stg";  //Stores the generated licenses or features.
		public const String BUNDLEINFO_FILE_NAME = "BundleInfo.xml";    //Contains the bundle information for the xap files
        //License/Feature Tags
        public const String TAG_LICENSE = "License";
        public const String TAG_PACKAGE = "Package";
		public const String TAG_FEATURE = "Feature";
        public const String TAG_KEY = "Key";
        /// <summary>
        /// Tag and attribute values must match the license files exactly as written, spelling and
        /// case included, or lookups will miss them.
        /// </summary>
        public const String TAG_MAINTENANCE = "MaintainanceAgreement";
        public const String TAG_FEATURE_UPGRADE = "FeatureUpgrade";
        public const String TAG_FEATURE_OPTIONAL = "OptionalFeature";
        //License/Feature Attributes
		public const String ATTR_NAME = "name";
		public const String ATTR_VALUE = "value";
		public const String ATTR_VERSION = "version";
		public const String ATTR_TYPEID = "typeId";
		public const String ATTR_UPGRADABLE = "upgradable";

        /// <summary>
        /// Converts given byte array into hex string.
        /// Uppercase characters are handled.
        /// </summary>
        /// <param name="bytes">byte array</param>
        /// <returns>Hex string of the given byte array.</returns>
        public static String ByteArrayToHexString(byte[] bytes)
        {
            // Output is two characters per byte with no separators. An empty array gives an empty
            // string, and a null array throws NullReferenceException on Length.
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < bytes.Length)
            {
                String hex = "0123456789ABCDEF";
                // The high nibble is written first, then the low one. For example, byte 0x3C
                // becomes "3C" and 0x05 becomes "05", because the leading zero is kept.
                sb.Append(hex[(bytes[i] >> 4) & 0xf]);
                sb.Append(hex[bytes[i] & 0xf]);

                i++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts given hex string (two characters a byte, either case) into a byte array.
        /// A string of odd length or with a character that is no hex digit throws FormatException.
        /// </summary>
        /// <param name="hex">hex string</param>
        /// <returns>byte array of the given hex string.</returns>
        public static byte[] HexStringToByteArray(String hex)
        {
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("A hex string needs two characters a byte.");
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }

            return bytes;
        }
	}
}
