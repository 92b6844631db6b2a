#pragma warning disable 1591

namespace PelroVia.Common
{
    /// <summary>
    ///   Information about the current product.
    /// </summary>
    class ProductInformation
    {
        /// <summary>
        /// Const values are copied into referencing assemblies at compile time, so those assemblies
        /// must be rebuilt to see changes.
        /// </summary>
        public const string Product = "BIS 4.x ACE";
        public const string Description = "BIS 4.x Access Engine";
        public const string ProductVersion = "0.0.0.0";
        public const string Company = "Ixdalin Security Systems B.V.";
        public const string Copyright = "Copyright © Ixdalin Security Systems B.V. 2021";
        public const string Trademark = "";
        public const string Culture = "";
        public const string Configuration = "Release";
    }
}

#pragma warning restore 1591
