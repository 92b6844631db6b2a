namespace PelroVia.Common {
    /// <summary>
    /// Holds the fixed product and company strings as compile-time constants.
    /// </summary>
    internal class ProductInformation {
        public const string Product = "BIS 4.x ACE";
        public const string Description = "BIS 4.x Access Engine";
        /// <summary>
        /// A placeholder version string, so the real version is not taken from here.
        /// </summary>
        public const string ProductVersion = "0.0.0.0";
        public const string Company = "Ixdalin Security Systems B.V.";
        public const string Copyright = "Copyright © Ixdalin Security Systems B.V. 2021";
        public const string Trademark = "";
        public const string Culture = "";
        public const string Configuration = "Release";
    }
}
