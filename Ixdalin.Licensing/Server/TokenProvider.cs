/*
 * Derives a machine fingerprint for licensing by reading hardware identifiers through WMI and
 * hashing them. GetToken collects one property from a WMI class, falls back to a second class when
 * that result is empty or rejected by parseToken, and as a last resort reads a property from one
 * fixed management object. The collected values are sorted, concatenated without separators and
 * hashed with MD5, so callers always get a 16-byte array. Class and property names are kept as
 * byte tables and turned into text by char_array just before each query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Runtime;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// Reached only through the shared Instance; deriving from MarshalByRefObject lets a caller in
    /// another application domain use this object by reference rather than by a copy.
    /// </summary>
    public sealed class TokenProvider : MarshalByRefObject, ITokenProvider
    {
        private static byte[] dev_var;

        private static byte[] dev_var1;

        private static byte[] dev_var2;

        private static byte[] dev_var3;

        internal static string host;

        private static TokenProvider instance = new TokenProvider();

        /// <summary>
        /// Private so that the static instance created at type initialisation stays the only one.
        /// </summary>
        private TokenProvider()
        {
        }

        public static TokenProvider Instance
        {
            get { return TokenProvider.instance; }
        }

        /// <summary>
        /// Returns true when a queried value is usable as an identifier, and false for blank
        /// values, one fixed sentinel, or values beginning with any listed prefix.
        /// </summary>
        private bool parseToken(string pToken)
        {
            var invalidPrefixes = new List<string>()
                                       {
                                           "gg}{{r<d~bfb:e`d<hdgxbfbC",
                                           "gg__fkq|kvfbke{yx",
                                           "gg``ifwlv<icb|t",
                                           "g<gg4c~hzP~v{xg{t",
                                           "g<iix{;{yuxiky"
                                       };
            bool isValid = false;
            // Blank and whitespace-only values are rejected here, before the prefix search runs.
            if (((string.IsNullOrEmpty(pToken)) || (pToken.Trim().Length == 0) || (pToken == @"bfb{{vwvg{{bex{fbebe")))
            {
                return false;
            }
            // The token is upper-cased with the invariant culture before comparison; any prefix
            // hit leaves match non-empty, so isValid stays false.
            var match = invalidPrefixes.Where(value => pToken.ToUpperInvariant().StartsWith(value)).Select(value => value).FirstOrDefault();
            if (string.IsNullOrEmpty(match))
            {
                isValid = true;
            }
            return isValid;
        }

        public byte[] GetToken()
        {
            var tracer = new TokenTracer();
            var tokens = QueryWmiProperty(new string(char_array(dev_var1)), new string(char_array(dev_var3)));

            // Only the first returned value is checked; if the class yielded several values, all
            // of them still go into the hash.
            if ((tokens.Count == 0) || !parseToken(Convert.ToString(tokens[0])))
            {
                tokens = QueryWmiProperty(new string(char_array(dev_var1)), new string(char_array(dev_var)));
                if ((tokens.Count == 0) || !parseToken(Convert.ToString(tokens[0])))
                {
                    // Values left in tokens by the second query are kept, so this property is
                    // appended to them rather than replacing them.
                    var managementObject = new ManagementObject(@"rxuc]ax[ix7*7Vq7}a}ydqV,,+Bxby7a5]-3.v@<6=O?u}duf3k7      ");
                    managementObject.Get();
                    tokens.Add(managementObject[":7;`tzrj{7;ux;ay{}|ky"]);
                }
            }
            tracer.DumpTokenList(tokens);
            // Sorting makes the hash independent of WMI enumeration order, e.g. values "B" and "A"
            // both join to "AB"; the tracer records the list before and after.
            tokens.Sort();
            tracer.DumpTokenList(tokens);
            var joined = JoinTokens(tokens);
            // ASCII encoding turns any non-ASCII character into '?', so such values affect the
            // hash only through that substitute.
            var data = Encoding.ASCII.GetBytes(joined);
            var md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(data);
            return hash;
        }

        /// <summary>
        /// Runs a WMI query over every instance of wmiClass and returns each non-null value of
        /// propertyName, one per matching object, in enumeration order.
        /// </summary>
        private ArrayList QueryWmiProperty(string propertyName, string wmiClass)
        {
            var results = new ArrayList(1);
            char[] queryChars = new string(new char[] { (char)119, (char)109, (char)105, (char)51, (char)95, (char)112, (char)114, (char)111, (char)99, (char)101, (char)115, (char)115, (char)111, (char)114, 'W' }).ToCharArray();
            string queryPrefix = new string(new char[] { queryChars[48], queryChars[11], queryChars[55], queryChars[67], queryChars[39], queryChars[35], queryChars[72], '*', queryChars[41], queryChars[30], queryChars[47], queryChars[8], queryChars[68], ' ' });
            var searcher = new ManagementObjectSearcher(queryPrefix + wmiClass);
            using (var objects = searcher.Get().GetEnumerator())
            {
                while (objects.MoveNext())
                {
                    var managementObject = (ManagementObject)objects.Current;
                    using (var properties = (IDisposable)managementObject.Properties.GetEnumerator())
                    {
                        var propertyEnumerator = (PropertyDataCollection.PropertyDataEnumerator)properties;
                        while (propertyEnumerator.MoveNext())
                        {
                            PropertyData property = propertyEnumerator.Current;
                            // Name matching uses string.Equals, so it is ordinal and
                            // case-sensitive.
                            if (!property.Name.Equals(propertyName))
                            {
                                continue;
                            }
                            var value = property.Value;
                            // A null value is skipped, so an object without that value adds
                            // nothing and the list may end up empty.
                            if (value == null)
                            {
                                continue;
                            }
                            results.Add(value);
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Turns each byte into the character at that index of map, so the byte values act as
        /// positions in the table.
        /// </summary>
        private char[] char_array(byte[] o)
        {
            var builder = new System.Text.StringBuilder();
            char[] map = new string(new char[] { (char)119, (char)109, (char)105, (char)51, (char)95, (char)112, (char)114, (char)111, (char)99, (char)101, (char)115, (char)115, (char)111, (char)114, 'W' }).ToCharArray();
            map[51] = 'D';
            map[19] = '=';
            map[1] = 'W';
            map[29] = 'S';
            map[74] = '\'';
            map[23] = '_';
            map[3] = '3';
            map[36] = 'w';
            map[78] = 'g';
            map[14] = '2';
            map[59] = 'H';
            for (int n = 0; n < o.Length; )
            {
                builder.Append(map[(int)o[n]]);
                n++;
            }
            var result = builder.ToString().ToCharArray();
            return result;
        }

        /// <summary>
        /// Concatenates the values without separators; the foreach casts each element, so every
        /// entry must be a string.
        /// </summary>
        private string JoinTokens(System.Collections.ArrayList o)
        {
            var builder = new System.Text.StringBuilder();
            foreach (string token in o)
            {
                builder.Append(token);
            }
            var result = builder.ToString();
            return result;
        }
    }
}
