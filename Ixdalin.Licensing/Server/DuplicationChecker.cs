/*
 * Keeps a shared record of the offsets seen for each type id and reports when an offset recurs,
 * through the single instance exposed by Instance. The first call for a type id records its offset
 * and returns false, whatever the license type. Later calls either record a new offset or report a
 * repeat. ClearCache empties every record.
 */
using System.Collections;

namespace Ixdalin.Licensing.Server
{
    internal sealed class DuplicationChecker
    {
        Hashtable hashTypeIdsToOffsets = new Hashtable();
        private static readonly DuplicationChecker instance = new DuplicationChecker();

        #region methods
        internal bool IsIrregularDuplicate(LicenseType licType, string typeId, long offset)
        {
            object o = null;
            ArrayList alOffsets = null;

            bool duplFound = false;
            if ((o = hashTypeIdsToOffsets[typeId]) == null)
            {
               ArrayList offsetList = new ArrayList(1);
               offsetList.Add(offset);
                hashTypeIdsToOffsets[typeId] = offsetList;
                return false;
            }

            // After the first sighting, Floating and LastCheckOut return false without recording
            // their offset.
            if (licType == LicenseType.Floating || licType == LicenseType.LastCheckOut)
            {
                return false;
            }

            alOffsets = (ArrayList)o;
            // Linear scan: with {10, 20} stored, offset 20 returns true and changes nothing, while
            // offset 30 is appended and returns false.
            foreach (long curOffset in alOffsets)
            {
                if (curOffset == offset)
                {
                    duplFound = true;
                    break;
                }
            }

            if (!duplFound)
            {
                alOffsets.Add(offset);
            }

            return duplFound;
        }

        internal void ClearCache()
        {
            if (this.hashTypeIdsToOffsets != null)
            {
                this.hashTypeIdsToOffsets.Clear();
            }
        }
        #endregion methods

        #region construction
        internal static DuplicationChecker Instance
        {
            get
            {
                return instance;
            }
        }

        static DuplicationChecker()
        {
        }

        DuplicationChecker()
        {
        }
        #endregion construction
    }
}
