using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace PelroVia.Common
{
    internal class ProductInformation
    {
        /// <summary>
        /// Constants are compiled into calling assemblies, so changing one requires rebuilding
        /// those assemblies.
        /// </summary>
        public const string Product = "BIS 4.x ACE";
       
        public const string Description = "BIS 4.x Access Engine";

        /// <summary>
        /// Version stays at all zeros unless a build replaces it.
        /// </summary>
        public const string ProductVersion = "0.0.0.0";

        public const string Company = "Ixdalin Security Systems B.V.";

        public const string Copyright = "Copyright © Ixdalin Security Systems B.V. 2021";

        public const string Trademark = "";

        public const string Culture = "";

        public const string Configuration = "Release";
    }
}
