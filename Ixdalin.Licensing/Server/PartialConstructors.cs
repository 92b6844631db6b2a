using System;

namespace Ixdalin.Licensing.Server
{
    internal partial class BundleFactory
    {
        private partial class BundleLoadException
        {
            internal BundleLoadException(string message)
                : base(message)
            {
            }
        }
    }

    internal sealed partial class LicenseFileMerger
    {
        private partial class VersionFeatureChecker
        {
            internal VersionFeatureChecker(string name, Version version)
                : base(name)
            {
                m_version = version;
            }
        }

        private partial class BooleanFeatureChecker
        {
            internal BooleanFeatureChecker(string name, bool isAvailable)
                : base(name)
            {
                m_isAvailable = isAvailable;
            }
        }

        private partial class LongFeatureChecker
        {
            internal LongFeatureChecker(string name, long count, long maxCount)
                : base(name)
            {
                m_count = count;
                m_maxCount = maxCount;
            }
        }

        private partial class StringFeatureChecker
        {
            internal StringFeatureChecker(string name, string text)
                : base(name)
            {
                m_text = text;
            }
        }
    }
}
