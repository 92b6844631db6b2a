/*
 * Reads two reporting-services settings from the platform key in the local machine registry hive.
 * Each property opens the key again on every read and disposes it. A missing key gives an empty
 * string, while a missing or non-string value gives null through the as cast.
 */
using Bis.Core;
using Microsoft.Win32;

namespace BisBase.Core
{
    public class BISReportsRegistryHelper
    {
        public static string ReportingServicesServerName
        {
            get
            {
                using (RegistryKey platformKey = Registry.LocalMachine.OpenSubKey(BisDeclares.BisRegistryPlatformPath))
                {
                    if (platformKey != null)
                    {
                        string serverName = platformKey.GetValue(BISReportsDeclares.BisRegistrySSRSSQLServerName) as string;
                        return serverName;
                    }
                    // The empty string here marks an absent key, whereas an absent value under an
                    // existing key returns null.
                    return string.Empty;
                }
            }
        }

        public static string ReportingServicesServiceName
        {
            get
            {
                using (RegistryKey platformKey = Registry.LocalMachine.OpenSubKey(BisDeclares.BisRegistryPlatformPath))
                {
                    if (platformKey != null)
                    {
                        string serviceName = platformKey.GetValue(BISReportsDeclares.BisRegistryReportingServicesServiceName) as string;
                        return serviceName;
                    }
                    return string.Empty;
                }
            }
        }
    }
}
