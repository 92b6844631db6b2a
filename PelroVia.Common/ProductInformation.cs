namespace PelroVia.Common
{
    /// <summary>
    /// Each value is const, so it is embedded at compile time into any code that reads it.
    /// </summary>
    internal class ProductInformation
    {
        public const string Product = "BIS 4.x ACE";
        public const string Description = "BIS 4.x Access Engine";
        public const string ProductVersion = "0.0.0.0";
        public const string Company = "Northwind Devices";
        public const string Copyright = "Copyright © Northwind Devices 2021";
        public const string Trademark = "";
        public const string Culture = "";
        public const string Configuration = "Release";
    }
}
