/*
 * Keeps a registry record of the operating system's identity in line with what WMI reports.
 * UpdateOSInformation reads the stored string from the platform key and queries
 * Win32_OperatingSystem for seven properties. It joins them into one string and writes that string
 * back only when it differs from the stored one, logging the change. Any exception is caught and
 * logged as a normal message, including a failed WMI connection.
 */
using System;
using Microsoft.Win32;
using System.Management;
using Bis.Core;

namespace BisBase.Core
{
    public class OSInformationUpdater
    {
        public void UpdateOSInformation()
        {
            try
            {
                string regKey = "OSInformation";
                string storedOSInformation = null;
                using (RegistryKey platformKey = Registry.LocalMachine.OpenSubKey(BisDeclares.BisRegistryPlatformPath))
                {
                    if (platformKey != null)
                    {
                        // The cast throws if the value exists but is not a string; the catch below
                        // then logs it, and nothing is written.
                        storedOSInformation = (string)platformKey.GetValue(regKey);
                    }
                }
                // Turning null into empty lets Equals below compare safely, and a missing value
                // still differs from the built string, which always holds seven semicolons.
                if (string.IsNullOrEmpty(storedOSInformation))
                {
                    storedOSInformation = string.Empty;
                }

                ConnectionOptions connections = new ConnectionOptions();
                connections.Impersonation = ImpersonationLevel.Impersonate;
                ManagementScope scope = new ManagementScope("\\root\\cimv2", connections);
                scope.Connect();

                ObjectQuery query = new ObjectQuery("SELECT * FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                ManagementObjectCollection collection = searcher.Get();
                string caption = "";
                string version = "";
                string osArch = "";
                string spMajor = "";
                string spMinor = "";
                string suitMask = "";
                string productType = "";

                // If several instances come back, the last one's values win; with none, every
                // field stays empty and the string is just ";;;;;;;".
                foreach (ManagementObject obj in collection)
                {
                    caption = CheckGetStringValue(obj["Caption"]);
                    version = CheckGetStringValue(obj["Version"]);
                    osArch = CheckGetStringValue(obj["OSArchitecture"]);
                    spMajor = CheckGetStringValue(obj["ServicePackMajorVersion"]);
                    spMinor = CheckGetStringValue(obj["ServicePackMinorVersion"]);
                    suitMask = CheckGetStringValue(obj["SuiteMask"]);
                    productType = CheckGetStringValue(obj["ProductType"]);
                }

                // Example: fields A through G give "A;B;C;D;E;F;G;", with a trailing semicolon
                // after the last field.
                string cuurentOSInformation = string.Format("{0};{1};{2};{3};{4};{5};{6};",
                   caption,
                   version,
                   osArch,
                   spMajor,
                   spMinor,
                   suitMask,
                   productType);

                if (!cuurentOSInformation.Equals(storedOSInformation))
                {
                    // CreateSubKey opens the key writable and creates it if absent, unlike the
                    // read-only OpenSubKey above.
                    using (RegistryKey platformKey = Registry.LocalMachine.CreateSubKey(BisDeclares.BisRegistryPlatformPath))
                    {
                        if (platformKey != null)
                        {
                            platformKey.SetValue(regKey, cuurentOSInformation);
                            BisLogger.Instance.WriteNormal("Stored: " + storedOSInformation +
                                ", Current: " + cuurentOSInformation +
                                " OS information are not same, updated registry value");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BisLogger.Instance.WriteNormal("Exception caught while fetching OS Information " + ex.ToString());
            }
        }

        /// <summary>
        /// Maps null WMI properties to empty strings so the formatting gets no nulls.
        /// </summary>
        private string CheckGetStringValue(object input)
        {
            if (input == null)
            {
                return string.Empty;
            }
            return input.ToString();
        }
    }
}
