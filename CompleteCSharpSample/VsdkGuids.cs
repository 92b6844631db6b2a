/*
 * Defines fixed GUIDs that tag logical channel kinds (video, audio, Vcd) and coding types, and
 * turns them into short display names. ToString builds a GUID-to-name table on its first call and
 * keeps it for later calls. For a GUID not in the table, it returns the GUID's own text. The four
 * Is*CodingType predicates each compare a GUID against one disjoint group of coding types, so any
 * GUID matches at most one of them.
 */
using System;
using System.Collections.Generic;

namespace CompleteCSharpSample
{
    public class VsdkGuids
    {
        #region logical channel types
        /// <summary>
        /// Channel-type GUIDs get names in ToString, but none of the Is*CodingType predicates
        /// accepts them.
        /// </summary>
        public static Guid LogicalChannelType_Video = new Guid("c22856b1-af2d-456f-87d4-1d29aa00b5e9");
        public static Guid LogicalChannelType_Audio = new Guid("7da4c433-20f0-4760-9ab0-11650fc70b9d");
        public static Guid LogicalChannelType_Vcd   = new Guid("2ee646e2-9beb-4cec-b681-f64b1cf2541d");
        #endregion

        #region video coding types
        /// <summary>
        /// These six are exactly the set IsVideoCodingType accepts.
        /// </summary>
        public static Guid CodingType_H263      = new Guid("4f902ac5-2fe6-429f-8c65-992ece5bc366");
        public static Guid CodingType_H264      = new Guid("044e7f4a-07df-42ce-8dbe-daec2531140e");
        public static Guid CodingType_JPEG      = new Guid("205f8e46-f735-4a69-954f-8f1a06f1bf77");
        public static Guid CodingType_Wavelet   = new Guid("b911f849-80e8-4d78-9421-d7527a64c12d");
        public static Guid CodingType_MP2V      = new Guid("dbfbf102-1772-4063-b118-43880c3c7059");
        public static Guid CodingType_MP4V      = new Guid("47ca02c0-9a56-45c6-b400-9befb11d850c");
        #endregion

        #region audio coding types
        /// <summary>
        /// These six are exactly the set IsAudioCodingType accepts.
        /// </summary>
        public static Guid CodingType_AAC       = new Guid("cf0dbaf3-6edd-449b-be17-89401080bddb");
        public static Guid CodingType_PCMA      = new Guid("50a2e4b2-286b-43c4-bbe7-ba33fbcae504");
        public static Guid CodingType_PCMU      = new Guid("be7a52f3-c9ad-4f05-ba5f-af33a568945c");
        public static Guid CodingType_G726      = new Guid("cd50e196-19a9-41f8-bd1a-be7966003eed");
        public static Guid CodingType_L16       = new Guid("2b37b63b-928b-4825-9881-451962c81b44");
        public static Guid CodingType_MP2A      = new Guid("13e9cf78-64fb-4374-97a3-00e92527b09e");
        #endregion

        #region VCD coding types
        /// <summary>
        /// The two Vcd coding types are checked by IsVcdCodingType.
        /// </summary>
        public static Guid CodingType_VCD_ONVIF = new Guid("2d7fda16-522a-44fa-94ca-92c1f92178c9");
        public static Guid CodingType_VCD_VCS = new Guid("6b61f4bb-877e-4278-a72c-c71e76d04d1d");
        #endregion

        #region gap coding types
        /// <summary>
        /// Gap markers are matched by IsGapCodingType, never as video or audio.
        /// </summary>
        public static Guid CodingType_GapStartFrame = new Guid("22791e86-0936-4545-b8ec-04c0d523e8d6");
        public static Guid CodingType_GapEndFrame   = new Guid("703e40dd-aa82-4b1d-b152-58a86d7856e7");
        #endregion

        #region unknown coding type
        /// <summary>
        /// Unknown has a name in ToString but matches no predicate, so callers see it as none of
        /// video, audio, Vcd or gap.
        /// </summary>
        public static Guid CodingType_Unknown = new Guid("a56f926d-9c9e-454d-8070-666072877ff4");
        #endregion

        /// <summary>
        /// Built once, on the first ToString call, and reused after that. There is no lock, so two
        /// threads making the first call together can each build a table; each is published only
        /// once it is filled, and both hold the same entries.
        /// </summary>
        private static Dictionary<Guid, string> s_typeNames = null;

        /// <summary>
        /// Returns the short name for any GUID declared above, otherwise the GUID's text, and does
        /// not throw for unlisted values. Example: CodingType_H264 gives "H264", while a GUID not
        /// in the table gives its 32 hex digits.
        /// </summary>
        public static string ToString(Guid type)
        {
            // The shared field is read once into a local, so the rest of the call uses a single
            // table even if another thread publishes its own meanwhile.
            Dictionary<Guid, string> typeNames = s_typeNames;
            if (typeNames == null)
            {
                // Entries use indexer assignment rather than Add, so a repeated key overwrites the
                // earlier entry instead of throwing.
                typeNames = new Dictionary<Guid, string>();

                #region logical channel types
                typeNames[VsdkGuids.LogicalChannelType_Video] = "Video";
                typeNames[VsdkGuids.LogicalChannelType_Audio] = "Audio";
                typeNames[VsdkGuids.LogicalChannelType_Vcd]   = "Vcd";
                #endregion

                #region video coding types
                typeNames[VsdkGuids.CodingType_H263]    = "H263";
			    typeNames[VsdkGuids.CodingType_H264]    = "H264";
                typeNames[VsdkGuids.CodingType_JPEG]    = "JPEG";
			    typeNames[VsdkGuids.CodingType_Wavelet] = "Wavelet";
                typeNames[VsdkGuids.CodingType_MP2V]    = "MP2V";
                typeNames[VsdkGuids.CodingType_MP4V]    = "MP4V";
                #endregion

                #region audio coding types
                typeNames[VsdkGuids.CodingType_AAC]  = "AAC";
                typeNames[VsdkGuids.CodingType_PCMA] = "PCMA";
                typeNames[VsdkGuids.CodingType_PCMU] = "PCMU";
                typeNames[VsdkGuids.CodingType_G726] = "G726";
                typeNames[VsdkGuids.CodingType_L16]  = "L16";
                typeNames[VsdkGuids.CodingType_MP2A] = "MP2A";
                #endregion

                #region VCD coding types
                typeNames[VsdkGuids.CodingType_VCD_ONVIF] = "VCD_ONVIF";
                typeNames[VsdkGuids.CodingType_VCD_VCS]   = "VCD_VCS";
                #endregion

                #region gap coding types
                // These display names are shorter than the field names: "GapStart" and "GapEnd"
                // rather than GapStartFrame and GapEndFrame.
                typeNames[VsdkGuids.CodingType_GapStartFrame] = "GapStart";
                typeNames[VsdkGuids.CodingType_GapEndFrame]   = "GapEnd";
                #endregion

                #region unknown coding type
                typeNames[VsdkGuids.CodingType_Unknown] = "Unknown";
                #endregion
                // The table is stored only after every entry is added, so no caller ever reads a
                // half-filled table from the field.
                s_typeNames = typeNames;
            }

            string name;
            // TryGetValue sends unlisted GUIDs to the fallback below instead of raising
            // KeyNotFoundException.
            if (typeNames.TryGetValue(type, out name))
            {
                return name;
            }
            else
            {
                // The "N" format writes 32 lowercase hex digits with no hyphens or braces, unlike
                // the default hyphenated form.
                return type.ToString("N");
            }
        }

        /// <summary>
        /// True only for the six video coding GUIDs; LogicalChannelType_Video returns false because
        /// it is a channel type, not a coding type.
        /// </summary>
        public static bool IsVideoCodingType(Guid codingType)
        {
            if ((codingType == VsdkGuids.CodingType_H263) ||
                (codingType == VsdkGuids.CodingType_H264) ||
                (codingType == VsdkGuids.CodingType_JPEG) ||
                (codingType == VsdkGuids.CodingType_Wavelet) ||
                (codingType == VsdkGuids.CodingType_MP2V) ||
                (codingType == VsdkGuids.CodingType_MP4V))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for the six audio coding GUIDs; LogicalChannelType_Audio returns false.
        /// </summary>
        public static bool IsAudioCodingType(Guid codingType)
        {
            if ((codingType == VsdkGuids.CodingType_AAC) ||
                (codingType == VsdkGuids.CodingType_PCMA) ||
                (codingType == VsdkGuids.CodingType_PCMU) ||
                (codingType == VsdkGuids.CodingType_G726) ||
                (codingType == VsdkGuids.CodingType_L16) ||
                (codingType == VsdkGuids.CodingType_MP2A))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for CodingType_VCD_ONVIF and CodingType_VCD_VCS; LogicalChannelType_Vcd
        /// returns false.
        /// </summary>
        public static bool IsVcdCodingType(Guid codingType)
        {
            if ((codingType == VsdkGuids.CodingType_VCD_ONVIF) ||
                (codingType == VsdkGuids.CodingType_VCD_VCS))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for the start and end gap markers only.
        /// </summary>
        public static bool IsGapCodingType(Guid codingType)
        {
            if ((codingType == VsdkGuids.CodingType_GapStartFrame) ||
                (codingType == VsdkGuids.CodingType_GapEndFrame))
            {
                return true;
            }

            return false;
        }
    }
}
