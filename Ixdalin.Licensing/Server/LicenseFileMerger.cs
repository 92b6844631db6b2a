/*
 * Merges license XML documents into a single union document and turns the features it declares
 * into one value per feature name, which it then hands to the feature service together with the
 * recorded activation states. Callers obtain an instance through passAccessorTo and feed each
 * parsed document through Execute. They record activations with MemorizeActivationStates, then
 * call MergeAndPropagate once at the end. That call parses feature sets and section features into
 * typed checkers and folds same-named checkers together using double dispatch. It keeps the
 * greatest checker per name across all sets, pushes the results out, and clears the per-run
 * caches. The merge state lives in instance fields that persist from call to call, so the order of
 * these calls matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Ixdalin.Licensing.Server
{
    internal sealed partial class LicenseFileMerger
    {
        private const string FeatureSetTag = "FEATURE_SET_TAG";
        private const string PrimarySectionTag = "PRIMARY_SECTION_TAG";
        private const string SecondarySectionTag = "SECONDARY_SECTION_TAG";
        private const string FeatureTag = "FEATURE_TAG";
        private const string FeatureSetNameAttribute = "FEATURE_SET_NAME_ATTRIBUTE";
        private const string FeatureSetMergeAttribute = "FEATURE_SET_MERGE_ATTRIBUTE";

        private byte[] m_tokenKey = null;
        XmlDocument m_unionDom = null;
        ArrayList m_unionFeatureSetList;
        ArrayList m_unionFeatureCheckerList;
        /// <summary>
        /// Final result of a merge, mapping each feature name to the single FeatureChecker chosen
        /// for it; it is replaced by UnifyFeatureSets and emptied again by EmptyCaches.
        /// </summary>
        Hashtable m_unifiedFeatureHashtable = new Hashtable();
        ArrayList m_unionActivationsFoundList = new ArrayList();
        /// <summary>
        /// Keyed by path, so recording the same path twice keeps only the later sequence here,
        /// while m_unionActivationsFoundList still holds the entries from both calls.
        /// </summary>
        Dictionary<string, IEnumerable<ActivationInfo>> m_path2ActivationInfos = new Dictionary<string, IEnumerable<ActivationInfo>>();
        private SupportedFeatureService.PrivateAccessor m_featureService;
        private static readonly int encMagicLength = 8;
        private static readonly int columnsPerRow = 43;

        /// <summary>
        /// The constructor is private, so this is how a merger is created and attached to a loader;
        /// the loader's ApplicationTag is copied because UnifyEntirely uses it to locate the
        /// element whose children are merged.
        /// </summary>
        internal static void passAccessorTo(LicFileLoader loader)
        {
            LicenseFileMerger passedInMerger = new LicenseFileMerger();
            passedInMerger.ApplicationTag = loader.ApplicationTag;
            loader.Merger = passedInMerger;
        }

        /// <summary>
        /// Both lists must exist before any merge, because AggregateDuplicateFeatures and
        /// UnifyFeatureSets iterate them without null checks.
        /// </summary>
        private LicenseFileMerger()
        {
            m_unionFeatureSetList = new ArrayList();
            m_unionFeatureCheckerList = new ArrayList();
            RegisterWithFeatureService();
            LoadTokenKey();
        }

        private void RegisterWithFeatureService()
        {
            SupportedFeatureService.Instance.passAccessorTo(this);
        }

        private void LoadTokenKey()
        {
            m_tokenKey = TokenProvider.Instance.GetToken();
            if (columnsPerRow < 0)
            {
                m_tokenKey = null;
            }
        }

        public string ApplicationTag { get; set; }

        /// <summary>
        /// Folds the same document into the union cnt times; cnt of 0 does nothing, and with cnt of
        /// 2 on a fresh merger the first pass clones the document and the second appends its
        /// children again.
        /// </summary>
        internal void Execute(XmlDocument currLicDom, long cnt)
        {
            for (long ii = 0; ii < cnt; ii++)
            {
                UnifyEntirely(currLicDom);
            }
        }

        internal void MemorizeActivationState(ActivationInfo actInfo)
        {
            m_unionActivationsFoundList.Add(actInfo);
        }

        /// <summary>
        /// Each activation is added to the flat list and the whole sequence is also kept under its
        /// path, so the feature service receives both views.
        /// </summary>
        internal void MemorizeActivationStates(string path, IEnumerable<ActivationInfo> activationInfos)
        {
            foreach (var ac in activationInfos)
            {
                MemorizeActivationState(ac);
            }

            m_path2ActivationInfos[path] = activationInfos;
        }

        // Unpacks the LSB first.
        private static byte[] GenerateEncMagicHeader(long magicNumber)
        {
            byte[] encMagicHeader = new Byte[encMagicLength];
            for (int ii = 0; ii < encMagicLength; ii++)
            {
                encMagicHeader[ii] = (byte)(magicNumber);
                magicNumber >>= 1;
            }

            return encMagicHeader;
        }

        /// <summary>
        /// The first document is cloned whole and becomes the union. Each later one contributes
        /// only the children of its first ApplicationTag element, appended to the union's first
        /// such element. ImportNode is required because nodes cannot be appended across XmlDocument
        /// instances. Both documents must contain at least one such element, or the indexer fails.
        /// </summary>
        private void UnifyEntirely(XmlDocument currDom)
        {
            if (m_unionDom == null)
            {
                m_unionDom = (XmlDocument) currDom.Clone();
            }
            else
            {
                foreach (XmlNode oo in currDom.GetElementsByTagName(ApplicationTag)[0].ChildNodes)
                {
                    XmlNode ii = m_unionDom.ImportNode(oo, true);
                    m_unionDom.GetElementsByTagName(ApplicationTag)[0].AppendChild(ii);
                }
            }
        }

        /// <summary>
        /// The DuplicationChecker cache is cleared in every case, before the null test that guards
        /// only the unified table.
        /// </summary>
        internal void EmptyCaches()
        {
            bool z = m_unifiedFeatureHashtable != null;
            DuplicationChecker.Instance.ClearCache();
            if (!z)
            {
                return;
            }
            m_unifiedFeatureHashtable.Clear();
        }

        /// <summary>
        /// The order is required: propagation reads the unified table that aggregation builds, and
        /// EmptyCaches clears that table only after the feature service has been updated.
        /// </summary>
        internal void MergeAndPropagate()
        {
            AggregateDuplicateFeatures();
            PropagateMergedEvalutorsToFeatureService();
            EmptyCaches();
        }

        /// <summary>
        /// Does nothing until at least one document has been unified. Feature sets whose merge flag
        /// is true take in every feature from the primary and secondary sections. A same-named
        /// checker absorbs the section feature, and a missing name is simply added. A checker of a
        /// different kind makes Absorb throw ArgumentException, which is swallowed, leaving the
        /// set's checker unchanged.
        /// </summary>
        private void AggregateDuplicateFeatures()
        {
            if (m_unionDom == null)
            {
                return;
            }
            MemorizeFeatureSets();
            MemorizeFeatureNames(PrimarySectionTag);
            MemorizeFeatureNames(SecondarySectionTag);
            foreach (FeatureSet fs in m_unionFeatureSetList)
            {
                if (fs.IncludesAllFeatures)
                {
                    foreach (FeatureChecker fc in m_unionFeatureCheckerList)
                    {
                        FeatureChecker fc2 = (FeatureChecker) fs.Features[fc.Name];
                        if (fc2 != null)
                        {
                            try
                            {
                                fc2.Absorb(fc);
                            }
                            catch (ArgumentException)
                            {
                            }
                        }
                        else
                        {
                            fs.Features[fc.Name] = fc;
                        }
                    }
                }
            }
            UnifyFeatureSets();
        }

        /// <summary>
        /// Builds the name-to-checker table from feature-set contents only, so a section feature
        /// reaches it only by having been added to a set that merges all features. The first
        /// checker seen for a name is kept until a later one exceeds it. For example, Long counts 4
        /// then 7 keep 7. A Boolean followed by a Long keeps the Boolean, since the mismatched
        /// comparison throws and is ignored.
        /// </summary>
        private void UnifyFeatureSets()
        {
            var unionFeatureNameFilter = new Hashtable(m_unionFeatureCheckerList.Count);
            foreach (FeatureSet fs in m_unionFeatureSetList)
            {
                foreach (FeatureChecker fc in fs.Features.Values)
                {
                    if (unionFeatureNameFilter[fc.Name] == null)
                    {
                        unionFeatureNameFilter[fc.Name] = fc;
                    }
                    else
                    {
                        FeatureChecker fc2 = (FeatureChecker) unionFeatureNameFilter[fc.Name];
                        try
                        {
                            bool updated = fc2.IsExceededBy(fc);
                            if (updated)
                            {
                                unionFeatureNameFilter[fc.Name] = fc;
                            }
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
            }
            m_unifiedFeatureHashtable = unionFeatureNameFilter;
        }

        /// <summary>
        /// GetElementsByTagName searches the whole union document, so feature sets from every
        /// merged document end up in the list, in document order.
        /// </summary>
        private void MemorizeFeatureSets()
        {
            foreach (XmlNode node in m_unionDom.GetElementsByTagName(FeatureSetTag))
            {
                XmlElement element = (XmlElement)node;
                FeatureSet fs = CreateFeatureSet(element);
                m_unionFeatureSetList.Add(fs);
            }
        }

        /// <summary>
        /// Collects every feature element nested at any depth under each section with the given tag
        /// into m_unionFeatureCheckerList.
        /// </summary>
        private void MemorizeFeatureNames(string sectionTag)
        {
            foreach (XmlNode i1 in m_unionDom.GetElementsByTagName(sectionTag))
            {
                XmlElement section = (XmlElement)i1;
                foreach (XmlNode o1 in section.GetElementsByTagName(FeatureTag))
                {
                    XmlElement o2 = (XmlElement)o1;
                    FeatureChecker fc = CreateAppropriateFeatureChecker(o2);
                    m_unionFeatureCheckerList.Add(fc);
                }
            }
        }

        /// <summary>
        /// A missing or unparsable merge attribute leaves IncludesAllFeatures false; bool.Parse
        /// accepts "true" or "false" in any letter case. A later feature element with the same name
        /// replaces the earlier one in the set.
        /// </summary>
        private FeatureSet CreateFeatureSet(XmlElement o)
        {
            FeatureSet fs = new FeatureSet();
            fs.Name = o.GetAttribute(FeatureSetNameAttribute);
            string mergeFlag = o.GetAttribute(FeatureSetMergeAttribute);
            try
            {
                fs.IncludesAllFeatures = bool.Parse(mergeFlag);
            }
            catch (FormatException)
            {
            }

            foreach (XmlNode node in o.GetElementsByTagName(FeatureTag))
            {
                FeatureChecker fc = CreateAppropriateFeatureChecker((XmlElement)node);
                fs.Features[fc.Name] = fc;
            }
            return fs;
        }

        /// <summary>
        /// Chooses the checker kind by trying parsers in a fixed order on featureCachedCount: long,
        /// then bool, then major.minor version, then plain string. For example, "5" gives a Long,
        /// "True" a Boolean, "2.1.7" a Version 2.1, and "2.x" a String. A missing attribute reads
        /// as the empty string, which fails every parser and yields a String.
        /// </summary>
        FeatureChecker CreateAppropriateFeatureChecker(XmlElement o)
        {
            string featureName = o.GetAttribute("featureName");
            string cachedCount = o.GetAttribute("featureCachedCount");
            string maxValue = o.GetAttribute("featureMaxValue");
            FeatureChecker fc;
            try
            {
                long value1 = long.Parse(cachedCount);
                // Without a featureMaxValue attribute the count is capped only by long.MaxValue;
                // if that attribute fails to parse, the long branch is abandoned and the value
                // falls through to the later parsers, so "5" with max "abc" becomes a String
                // checker.
                long currentCardinality = long.MaxValue;
                if (maxValue != null && maxValue.Length != 0)
                {
                    currentCardinality = long.Parse(maxValue);
                }
                fc = new LongFeatureChecker(featureName, value1, currentCardinality);
                return fc;
            }
            catch (FormatException)
            {
            }

            try
            {
                bool value1 = bool.Parse(cachedCount);
                fc = new BooleanFeatureChecker(featureName, value1);
                return fc;
            }
            catch (FormatException)
            {
            }

            try
            {
                // Only the first two parts are used; a single part such as "7" skips this branch,
                // and a non-numeric part throws FormatException and falls through to the string
                // case.
                string[] versionParts = cachedCount.Split(new Char[] {'.'});
                bool value1 = (versionParts.Length >= 2);
                if (value1)
                {
                    Version value2 = new Version(int.Parse(versionParts[0]), int.Parse(versionParts[1]));
                    fc = new VersionFeatureChecker(featureName, value2);
                    return fc;
                }
            }
            catch (FormatException)
            {
            }

            fc = new StringFeatureChecker(featureName, cachedCount);
            return fc;
        }

        /// <summary>
        /// Requires FeatureService to have been set first. The service's settings are cleared
        /// before pushing, so it ends up holding only the merged values; null entries in the table
        /// are skipped. Activation status and the path map are passed after the features.
        /// </summary>
        private void PropagateMergedEvalutorsToFeatureService()
        {
            if (m_unifiedFeatureHashtable == null)
            {
                return;
            }
            VisitActivationsAndFeatures();
            m_featureService.ClearSettings();
            foreach (string feature in m_unifiedFeatureHashtable.Keys)
            {
                var featureChecker = (FeatureChecker) m_unifiedFeatureHashtable[feature];
                if (featureChecker != null)
                {
                    featureChecker.PropagateTo(m_featureService);
                }
            }
            m_featureService.SetLicenseStatus(m_unionActivationsFoundList);
            m_featureService.SetBundlePath2ActivationInfos(m_path2ActivationInfos);
        }

        private void VisitActivationsAndFeatures()
        {
            foreach (ActivationInfo actInfo in m_unionActivationsFoundList)
            {
            }
            foreach (string ey in m_unifiedFeatureHashtable.Keys)
            {
                FeatureChecker fc = (FeatureChecker) m_unifiedFeatureHashtable[ey];
                bool runNextBlock = fc != null;
                if (!runNextBlock)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// The setter is the only assignment to m_featureService in this class.
        /// </summary>
        internal SupportedFeatureService.PrivateAccessor FeatureService
        {
            set { this.m_featureService = value; }
        }

        private void FilterButPreserveDuplicatesFromUnified()
        {
            Hashtable unified = m_unifiedFeatureHashtable;
            foreach (FeatureSet fs in m_unionFeatureSetList)
            {
                foreach (string f in fs.Features.Keys)
                {
                }
            }
            foreach (string f in unified.Keys)
            {
            }
        }

        /// <summary>
        /// Holds one feature set's checkers keyed by feature name; IncludesAllFeatures comes from
        /// the merge attribute and decides whether section features are absorbed into it.
        /// </summary>
        private class FeatureSet
        {
            internal Hashtable Features = new Hashtable();
            internal bool IncludesAllFeatures = false;
            internal string Name;
        }

        /// <summary>
        /// Base of the typed checkers. Each subclass overrides only the MergeInto and IsGreaterThan
        /// overloads for its own type. Absorb and IsExceededBy call back into the other checker
        /// with this, so overload resolution picks the receiver's type. Any pairing of different
        /// kinds lands on one of these base overloads and throws ArgumentException, which the merge
        /// code treats as "leave unchanged".
        /// </summary>
        private abstract class FeatureChecker
        {
            private string m_name;

            internal FeatureChecker(string name)
            {
                m_name = name;
            }

            internal string Name
            {
                get { return m_name; }
            }

            internal abstract object Value { get; }

            internal abstract void PropagateTo(SupportedFeatureService.PrivateAccessor featureService);

            internal abstract void Absorb(FeatureChecker other);

            internal abstract bool IsExceededBy(FeatureChecker other);

            internal virtual void MergeInto(BooleanFeatureChecker target)
            {
                throw new ArgumentException();
            }

            internal virtual void MergeInto(LongFeatureChecker target)
            {
                throw new ArgumentException();
            }

            internal virtual void MergeInto(VersionFeatureChecker target)
            {
                throw new ArgumentException();
            }

            internal virtual void MergeInto(StringFeatureChecker target)
            {
                throw new ArgumentException();
            }

            internal virtual bool IsGreaterThan(BooleanFeatureChecker other)
            {
                throw new ArgumentException();
            }

            internal virtual bool IsGreaterThan(LongFeatureChecker other)
            {
                throw new ArgumentException();
            }

            internal virtual bool IsGreaterThan(VersionFeatureChecker other)
            {
                throw new ArgumentException();
            }

            internal virtual bool IsGreaterThan(StringFeatureChecker other)
            {
                throw new ArgumentException();
            }
        }

        private partial class VersionFeatureChecker : FeatureChecker
        {
            private Version m_version;

            internal override object Value
            {
                get { return m_version; }
            }

            internal override void PropagateTo(SupportedFeatureService.PrivateAccessor featureService)
            {
                featureService.SetFeature(Name, m_version);
            }

            /// <summary>
            /// Names must match; the target ends with the higher version, so 2.1 merged into 1.5
            /// makes the target 2.1, while 1.5 into 2.1 leaves it unchanged.
            /// </summary>
            internal override void MergeInto(VersionFeatureChecker target)
            {
                if (!Name.Equals(target.Name))
                {
                    throw new ArgumentException();
                }
                if (IsGreaterThan(target))
                {
                    target.m_version = m_version;
                }
            }

            /// <summary>
            /// Calls back into other with this typed as VersionFeatureChecker, so only another
            /// Version checker merges without throwing.
            /// </summary>
            internal override void Absorb(FeatureChecker other)
            {
                other.MergeInto(this);
            }

            internal override bool IsGreaterThan(VersionFeatureChecker other)
            {
                return m_version > other.m_version;
            }

            internal override bool IsExceededBy(FeatureChecker other)
            {
                return other.IsGreaterThan(this);
            }
        }

        private partial class BooleanFeatureChecker : FeatureChecker
        {
            private bool m_isAvailable;

            private bool IsAvailable
            {
                get { return m_isAvailable; }
            }

            internal override object Value
            {
                get { return IsAvailable; }
            }

            internal override void PropagateTo(SupportedFeatureService.PrivateAccessor featureService)
            {
                featureService.SetFeature(Name, m_isAvailable);
            }

            /// <summary>
            /// Availability is combined with OR: false merged with true gives true, and once true
            /// the target stays true.
            /// </summary>
            internal override void MergeInto(BooleanFeatureChecker target)
            {
                if (!Name.Equals(target.Name))
                {
                    throw new ArgumentException();
                }
                target.m_isAvailable |= m_isAvailable;
            }

            internal override void Absorb(FeatureChecker other)
            {
                other.MergeInto(this);
            }

            /// <summary>
            /// True only when this checker is available and the other is not, so two equal values
            /// never replace each other during unification.
            /// </summary>
            internal override bool IsGreaterThan(BooleanFeatureChecker other)
            {
                return m_isAvailable && !other.m_isAvailable;
            }

            internal override bool IsExceededBy(FeatureChecker other)
            {
                return other.IsGreaterThan(this);
            }
        }

        private partial class LongFeatureChecker : FeatureChecker
        {
            private long m_count;
            private long m_maxCount;

            internal override object Value
            {
                get { return Count; }
            }

            private long Count
            {
                get { return m_count; }
            }

            internal override void PropagateTo(SupportedFeatureService.PrivateAccessor featureService)
            {
                featureService.SetFeature(Name, m_count);
            }

            /// <summary>
            /// The smaller of the two caps applies to the summed count. For example, counts 3 and 5
            /// with caps 10 and 6 give min(8, 6) = 6 in the target.
            /// </summary>
            internal override void MergeInto(LongFeatureChecker target)
            {
                if (!Name.Equals(target.Name))
                {
                    throw new ArgumentException();
                }
                long maxCount = Math.Min(m_maxCount, target.m_maxCount);
                target.m_count = Math.Min(m_count + target.m_count, maxCount);
            }

            internal override void Absorb(FeatureChecker other)
            {
                other.MergeInto(this);
            }

            /// <summary>
            /// Compares counts only; the caps play no part in choosing the winner during
            /// unification.
            /// </summary>
            internal override bool IsGreaterThan(LongFeatureChecker other)
            {
                return m_count > other.m_count;
            }

            internal override bool IsExceededBy(FeatureChecker other)
            {
                return other.IsGreaterThan(this);
            }
        }

        private partial class StringFeatureChecker : FeatureChecker
        {
            private string m_text;

            internal override object Value
            {
                get { return Text; }
            }

            private string Text
            {
                get { return m_text; }
            }

            internal override void PropagateTo(SupportedFeatureService.PrivateAccessor featureService)
            {
                featureService.SetFeature(Name, m_text);
            }

            /// <summary>
            /// Texts are concatenated with the target first, so target "ab" absorbing "cd" becomes
            /// "abcd".
            /// </summary>
            internal override void MergeInto(StringFeatureChecker target)
            {
                if (!Name.Equals(target.Name))
                {
                    throw new ArgumentException();
                }
                target.m_text = target.m_text + m_text;
            }

            internal override void Absorb(FeatureChecker other)
            {
                other.MergeInto(this);
            }

            internal override bool IsGreaterThan(StringFeatureChecker other)
            {
                return false;
            }

            /// <summary>
            /// Always false, so among String checkers with the same name the first one seen in
            /// UnifyFeatureSets is kept.
            /// </summary>
            internal override bool IsExceededBy(FeatureChecker other)
            {
                return false;
            }
        }
    }
}
