using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;

using Ixdalin.Licensing.Logging;
using Ixdalin.Licensing.Server.FileProcessor;
using Ixdalin.Licensing.FileLicensing;
using Ixdalin.Licensing.Utility;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// A news agency of captured chessmen.
    /// </summary>
    public class ChessBoard
    {
        /// <summary>
        /// Represents the maximal offset based on the chessmen offset.
        /// </summary>
        internal static readonly int MAX_DATE_OFFSET;

        static ChessBoard()
        { 
            // Offsets from 0 to 32766 are searched. The limit itself serves as the "not found"
            // result.
            MAX_DATE_OFFSET = 32767;
        }

        /// <summary>
        /// Gets the date from the chessman.
        /// </summary>
        /// <param name="date">Offset.</param>
        /// <returns>Date.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetDateFromChessman(long date)
        {
            return DateConverter.Convert(date);
        }

        /// <summary>
        /// Gets the system date.
        /// </summary>
        /// <returns>Current date.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetDateFromSystem()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// True only when the system date is strictly after the expected date.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSystemDateLaterThanExpectedDate(DateTime theSystemDate, DateTime expectedDate)
        {
            return theSystemDate > expectedDate;
        }

        /// <summary>
        /// Adds a captured chessman to the box.
        /// </summary>
        /// <param name="piece">Captured chessman.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCapturedPiece(long piece)
        {
            CapturedChessmenBox.AddCapturedPiece(piece);
        }

        /// <summary>
        /// Hold the duplication checker.
        /// </summary>
        /// <returns>DuplicationChecker instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDuplicationChecker()
        {
            return DuplicationChecker.Instance;
        }

        /// <summary>
        /// Check Irregular duplications.
        /// </summary>
        /// <param name="duplicationChecker">Duplication Checker.</param>
        /// <param name="licType">License Type.</param>
        /// <param name="typeId">Type Id.</param>
        /// <param name="offset">Offset.</param>
        /// <returns>True or False.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsIrregularDuplicate(object duplicationChecker, LicenseType licType, object typeId, long offset)
        {
            // Throws InvalidCastException if the arguments are not a DuplicationChecker and a
            // string.
            return ((DuplicationChecker)duplicationChecker).
                IsIrregularDuplicate(licType, (string)typeId, offset);
        }

        /// <summary>
        /// Gets the chessmen from currupted key.
        /// </summary>
        /// <param name="key">CD key.</param>
        /// <param name="featureId">feature id.</param>
        /// <param name="chessmen">Captured chessmen.</param>
        /// <returns>Offset.</returns>
        long GetChessmenCorruptedKey(byte[] key, string featureId, byte[] chessmen)
        {
            byte[] hashResult;
            byte[] verifyKey;

            using (SHA1 sha1 = SHA1.Create())
            {
                long date = 0;
                // Tries every offset from 0 up to MAX_DATE_OFFSET - 1 in order and returns the
                // first one whose hash matches the key. If none matches, the loop ends and
                // MAX_DATE_OFFSET itself is returned, so callers must treat that value as "no
                // match".
                while (date < MAX_DATE_OFFSET)
                {
                    // The hash input is the feature id followed by the decimal offset, then the
                    // token bytes. For example, feature "F" at offset 12 hashes the bytes of "F12"
                    // followed by chessmen. Encoding.Default follows the machine's code page, so
                    // non-ASCII feature ids can give different bytes on different systems.
                    string dateString = featureId + date.ToString();
                    hashResult = Encoding.Default.GetBytes(dateString);

                    byte[] totalBytes = new byte[hashResult.Length + chessmen.Length];

                    hashResult.CopyTo(totalBytes, 0);
                    chessmen.CopyTo(totalBytes, hashResult.Length);

                    verifyKey = sha1.ComputeHash(totalBytes);

                    if (ByteArrayEquals(verifyKey, key))
                    {
                        return date;
                    }
                    date++;
                }

                return date;
            }
        }

        /// <summary>
        /// Compares two byte arrays for equality. This method performs the comparison in 
        /// length-constant time. The method terminates only when you have processed all the 
        /// bytes in the two arrays, regardless of whether the result is false or true.
        /// </summary>
        /// <param name="a">First byte array.</param>
        /// <param name="b">Second byte array.</param>
        /// <returns>True or False.</returns>
        bool ByteArrayEquals(byte[] a, byte[] b)
        {
            bool result = true;
            // Arrays that are null or of different lengths return at once. Only equal-length
            // arrays go through the full loop.
            if (a == null || b == null || a.Length != b.Length)
            {
                return false;
            }

            for (int i = 0; i < a.Length; i++)
            {
                // The loop has no early exit, so a mismatch at the first byte takes as long as a
                // full match.
                result &= (a[i] == b[i]);
            }

            return result;
        }

        /// <summary>
        /// Checks if the product feature is activated.
        /// </summary>
        /// <param name="key">CD key.</param>
        /// <param name="typeId">Type ID.</param>
        /// <param name="licType">License Type.</param>
        /// <param name="tokenList">Token List.</param>
        /// <returns>Offset; negative when the license has expired.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long CheckActivation(byte[] key, string typeId, LicenseType licType, Byte[] tokenList)
        {
            long offset = GetChessmenCorruptedKey(key, typeId, tokenList);

            // Zero and MAX_DATE_OFFSET skip the date check and are returned unchanged. Zero is
            // excluded because negating it would not mark anything. Non-regular licenses are never
            // date-checked or recorded.
            if (offset < MAX_DATE_OFFSET && offset != 0 && licType == LicenseType.Regular)
            {
                DateTime expectedDate = GetDateFromChessman(offset);

                // The comparison is strict, so on the expected date itself the license still
                // counts as valid. DateTime.Now is local time.
                bool expired = IsSystemDateLaterThanExpectedDate(GetDateFromSystem(), expectedDate);

                // An expired offset is returned negated, for example 500 becomes -500, and it is
                // not recorded. Only unexpired offsets are added to the box.
                if (expired)
                    offset = -1 * offset;
                else
                    AddCapturedPiece(offset);
            }

            return offset;
        }

        /// <summary>
        /// Checks for irregular duplications.
        /// </summary>
        /// <param name="licType">License Type.</param>
        /// <param name="typeId">Type id.</param>
        /// <param name="offset">offset.</param>
        /// <returns>True or False.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsIrregularDuplicate(LicenseType licType, string typeId, long offset)
        {
            object duplicationChecker = GetDuplicationChecker();

            return IsIrregularDuplicate(duplicationChecker, licType, typeId, offset);
        }
    }

    /// <summary>
    /// Represents the clientbox that contains captured chessmen.
    /// </summary>
    internal sealed class CapturedChessmenBox
    {
        /// <summary>
        /// Captured chessmen box.
        /// </summary>
        static Hashtable capturedChessmenBox;

        /// <summary>
        /// Lock.
        /// </summary>
        static object synLock;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static CapturedChessmenBox()
        {
            capturedChessmenBox = new Hashtable();

            synLock = new object();
        }

        /// <summary>
        /// Adds a piece of captured chessmen.
        /// </summary>
        /// <param name="piece">Captured chessman.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCapturedPiece(long piece)
        {
            object thisLock = synLock;

            lock (thisLock)
            {
                // The key and the value are both the offset. Adding the same offset again
                // overwrites the entry instead of throwing, so each offset is stored once.
                capturedChessmenBox[piece] = piece;
            }
        }

        /// <summary>
        /// Clears the chessmen box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearBox()
        {
            object thisLock = synLock;

            lock (thisLock)
            {
                // Takes the same lock as AddCapturedPiece, so a clear never interleaves with an
                // add.
                capturedChessmenBox.Clear();
            }
        }

        /// <summary>
        /// Gets all the captured chessmen.
        /// </summary>
        internal static ICollection CapturedPieces
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Hashtable copiedChessmenBox;
                object thisLock = synLock;
                bool lockTaken = false;

                try
                {
                    // lockTaken is set only once the monitor is really held, so the finally block
                    // releases the lock only when it was acquired.
                    Monitor.Enter(thisLock, ref lockTaken);

                    // The table is cloned under the lock, so the returned keys are a snapshot that
                    // later adds or clears do not change.
                    copiedChessmenBox = (Hashtable)capturedChessmenBox.Clone();
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(thisLock);
                        lockTaken = false;
                    }
                }
                // Because each key equals its value, the keys are exactly the recorded offsets.
                return copiedChessmenBox.Keys;
            }
        }
    }
}
