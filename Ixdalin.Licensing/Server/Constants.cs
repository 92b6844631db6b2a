using System;
using System.Collections;

namespace Ixdalin.Licensing.Server
{
    /// <summary>
    /// Writes the trace of the machine token's parts (TokenProvider) to the debug output.
    /// </summary>
    internal class TokenTracer
    {
        internal void DumpTokenList(ArrayList tokens)
        {
            foreach (object token in tokens)
            {
                System.Diagnostics.Debug.WriteLine(token, "TokenTracer");
            }
        }
    }

    internal static class Constants
    {
        /// <summary>
        /// Folder of the license files inside the CommonApplicationData folder.
        /// </summary>
        internal static readonly string LICENSE_FOLDER = System.IO.Path.Combine("Ixdalin", "Licensing");
    }

    internal static class Data
    {
        internal const string bundleInfoFileName = LicenseBundleInfo.BundleInfo.BUNDLEINFO_FILENAME;
    }

    internal static class FilePathConstants
    {
        /// <summary>
        /// The bundle file that ActivationManager.Activate generates in each bundle folder.
        /// </summary>
        internal const string GENERATEDLICENSE = LicenseBundleInfo.BundleInfo.BUNDLEINFO_FILENAME;
    }

    internal class LicFilesImportException : Exception
    {
        internal enum ExceptionState
        {
            Read,
            InvalidParam
        }

        internal LicFilesImportException(ExceptionState state)
            : base("License files import failed: " + state)
        {
        }
    }
}
