/*
 * Groups license definitions that share one activation and one bundle info, and caches a
 * validation result derived from them. Validate builds a sorted "count#id" string from the
 * definitions and reduces them to a single bundle license type. It passes these, the activation
 * bytes and a token to ChessBoard to get an activation value, then asks DuplicationChecker whether
 * that value is a duplicate. Both results stay cached until Invalidate sets the modified flag; the
 * ActivationValue and IsDuplicate getters re-run Validate lazily, so IsActive, GetActivationState
 * and GetActivationInfos always read results computed after the latest invalidation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixdalin.Licensing.FeatureSupportInterface;
using System.Runtime.CompilerServices;

namespace Ixdalin.Licensing.Server
{
    internal class LicenseBundle
    {
        private IActivation m_activation;
        private List<LicenseDefinition> m_licDefs;
        private Ixdalin.Licensing.LicenseBundleInfo.IBundleInfo m_bundleInfo;
        /// <summary>
        /// Starts at long.MaxValue until Validate stores a real value; the sign matters, because
        /// IsActive rejects negative values while the timestamps and the duplication check use the
        /// absolute value.
        /// </summary>
        private long m_activationValue = long.MaxValue;
        private bool m_isDuplicate = false;
        /// <summary>
        /// Starts true so that the first read of ActivationValue or IsDuplicate runs Validate.
        /// </summary>
        private bool m_modified = true;

        /// <summary>
        /// Version.Equals compares every component, so "5.0" matches but "5.0.0" does not, since
        /// its build number is 0 rather than undefined.
        /// </summary>
        private readonly Version REQ_VERSION = new Version(5, 0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal LicenseBundle(IActivation activation, List<LicenseDefinition> licDefs, Ixdalin.Licensing.LicenseBundleInfo.IBundleInfo bundleInfo)
        {
            m_activation = activation;
            m_licDefs = licDefs;
            m_bundleInfo = bundleInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddLicenseDefinition(LicenseDefinition licDef)
        {
            // Appends to the same list object passed to the constructor and leaves the cached
            // result as it is; only Invalidate makes the next read recompute.
            m_licDefs.Add(licDef);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Invalidate()
        {
            m_modified = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Validate()
        {
            if (!m_modified)
            {
                return;
            }
            // Null only when m_licDefs is null; otherwise the string comes from sorted
            // definitions, so the same set always gives the same id string.
            String activationId = GetBundledTypeIds();
            var board = new ChessBoard();
            byte[] licTokens = (byte[])TokenProvider.Instance.GetToken();
            LicenseType licType = GetBundleLicenseType();

            m_activationValue = board.CheckActivation(m_activation.Bytes, activationId, licType, licTokens);
            // Uses the absolute value, so a negative activation value and its positive counterpart
            // are checked as the same value.
            m_isDuplicate = DuplicationChecker.Instance.IsIrregularDuplicate(licType, activationId, Math.Abs(m_activationValue));
            // The flag is cleared only after both results are stored; if any earlier step throws,
            // it stays true and the next read retries.
            m_modified = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool AllDefinitionsValid()
        {
            // An empty list passes, returning true.
            foreach (var def in m_licDefs)
            {
                Version defVersion;
                try
                {
                    // A null or malformed version string makes the Version constructor throw,
                    // which marks the whole bundle invalid rather than skipping that definition.
                    defVersion = new Version(def.GetLicVersion());
                }
                catch (Exception)
                {
                    return false;
                }
                if (def.LicDom == null || def.IsMani() || !REQ_VERSION.Equals(defVersion))
                {
                    return false;
                }
            }

            return true;
        }

        internal long ActivationValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (m_modified)
                {
                    Validate();
                }
                return m_activationValue;
            }
        }

        internal bool IsDuplicate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (m_modified)
                {
                    Validate();
                }
                return m_isDuplicate;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsActive()
        {
            // The IsDuplicate getter may run Validate, so the later direct read of
            // m_activationValue is current.
            var result = !IsDuplicate && ActivationValue < ChessBoard.MAX_DATE_OFFSET;
            // Rejects negative values that otherwise pass; for example, -5 is below
            // MAX_DATE_OFFSET and not a duplicate, yet the bundle counts as inactive.
            if (result && m_activationValue < 0)
            {
                return false;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IEnumerable<LicenseDefinition> GetLicenseDefinitions()
        {
            // Returns a copy, so callers cannot change the bundle's own list through the result.
            return new List<LicenseDefinition>(m_licDefs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IEnumerable<ActivationInfo> GetActivationInfos()
        {
            // The iterator body runs only when enumeration starts, so the state and activation
            // value reflect the bundle at that time; iterating a copy keeps later additions out of
            // the current enumeration.
            var state = GetActivationState();
            foreach (LicenseDefinition licDef in new List<LicenseDefinition>(m_licDefs))
            {
                // Zero for Permanent or KeySeed definitions, or for every definition when the
                // bundle type is MixNonFix; otherwise the signed activation value.
                var typeId = licDef.LicType == LicenseType.Permanent || licDef.LicType == LicenseType.KeySeed || GetBundleLicenseType() == LicenseType.MixNonFix ? 0 : ActivationValue;
                // For example, a value of -1200 on a non-permanent definition gives a timestamp of
                // 1200, while a value of exactly 0 gives 0 just as a permanent definition would.
                var clientLogOnTimestamp = typeId != 0 ? Math.Abs(ActivationValue) : 0;
                var cardinality = GetCardinality(licDef.GetLicenseTypeId());
                var activationInfo = new ActivationInfo(
                    licDef.LicType,
                    licDef.GetLicenseName(),
                    state,
                    clientLogOnTimestamp,
                    Math.Abs(ActivationValue),
                    licDef.GetLicenseTypeId(),
                    licDef.PathName,
                    cardinality
                    );
                yield return activationInfo;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long GetCardinality(string id)
        {
            return m_bundleInfo.GetCardinality(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ActivationInfo.ActivationState GetActivationState()
        {
            ActivationInfo.ActivationState state;
            // Missing bytes take precedence and return KeyMissing without triggering Validate;
            // unlike IsActive, a negative activation value still yields KeyMatching here.
            if (m_activation.Bytes == null)
            {
                state = ActivationInfo.ActivationState.KeyMissing;
            }
            else if (IsDuplicate || ActivationValue >= ChessBoard.MAX_DATE_OFFSET)
            {
                state = ActivationInfo.ActivationState.KeyMismatch;
            }
            else
            {
                state = ActivationInfo.ActivationState.KeyMatching;
            }
            return state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LicenseType GetBundleLicenseType()
        {
            try
            {
                bool hasNonFix = false;
                bool hasPermanent = false;
                bool hasKeySeed = false;

                foreach (LicenseDefinition def in m_licDefs)
                {
                    // Deactivated and Mani both count as non-fix; for a null entry the
                    // null-conditional makes every comparison false, so that entry is ignored.
                    if (def?.LicType == LicenseType.Deactivated || def?.LicType == LicenseType.Mani)
                    {
                        hasNonFix = true;
                    }
                    else if (def?.LicType == LicenseType.Permanent)
                    {
                        hasPermanent = true;
                    }
                    else if (def?.LicType == LicenseType.KeySeed)
                    {
                        hasKeySeed = true;
                    }
                }
                if (hasNonFix)
                {
                    // For example, Deactivated plus Permanent gives MixNonFix, while Deactivated
                    // alone gives Deactivated.
                    return hasPermanent || hasKeySeed ? LicenseType.MixNonFix : LicenseType.Deactivated;
                }
                if (hasPermanent)
                {
                    return LicenseType.Permanent;
                }
                if (hasKeySeed)
                {
                    return LicenseType.KeySeed;
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch (Exception)
            {
            }
            // Reached for an empty list, for lists holding none of the four types, or when
            // iteration throws, for example when m_licDefs is null.
            return LicenseType.Permanent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetBundledTypeIds()
        {
            List<KeyValuePair<string, long>> countAndIdList = null;
            if (m_licDefs != null)
            {
                // we sort the m_licDefs for a reproducible string representation
                List<LicenseDefinition> defs = new List<LicenseDefinition>(m_licDefs);
                defs.Sort(new LicenseDefinitionComparer());
                countAndIdList = new List<KeyValuePair<string, long>>(defs.Count);
                foreach (var def in defs)
                {
                    var typeId = def.GetLicenseTypeId();
                    // Each id's cardinality comes from the bundle info; ids with a cardinality
                    // below 1 are dropped when the string is built.
                    var cardinality = GetCardinality(typeId);
                    var kv = new KeyValuePair<string, long>(typeId, cardinality);
                    countAndIdList.Add(kv);
                }
            }
            String licenseTypeIds = countAndIdList != null ? BuildBundledTypeIdsString(countAndIdList) : null;
            return licenseTypeIds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static String BuildBundledTypeIdsString(IEnumerable<KeyValuePair<string, long>> typeIdCountPairList)
        {
            StringBuilder licenseTypeIds = new StringBuilder();
            foreach (var kv in typeIdCountPairList)
            {
                var id = kv.Key;
                var c = kv.Value;
                // For example, the pairs (A,2), (B,0), (null,3) and (C,1) produce "2#A;1#C".
                if (id == null)
                {
                    continue;
                }
                if (c >= 1)
                {
                    licenseTypeIds.Append(c);
                    licenseTypeIds.Append('#');
                    licenseTypeIds.Append(id);
                    licenseTypeIds.Append(';');
                }
            }
            // Trim removes the final separator; an input with no usable pairs yields an empty
            // string.
            return licenseTypeIds.ToString().Trim(';');
        }

        /// <summary>
        /// Orders non-null definitions by type id with string.CompareTo, which is
        /// culture-sensitive; two null definitions compare as equal.
        /// </summary>
        private class LicenseDefinitionComparer : IComparer<LicenseDefinition>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int Compare(LicenseDefinition x, LicenseDefinition y)
            {
                bool xIsNull = x == null;
                bool yIsNull = y == null;
                if (!xIsNull && !yIsNull)
                {
                    return x.GetLicenseTypeId().CompareTo(y.GetLicenseTypeId());
                }
                if (!xIsNull || !yIsNull)
                {
                    return -1;
                }
                return 0;
            }
        }
    }
}
