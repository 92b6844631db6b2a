/*
 * Declares a class-level license attribute whose list of product entries is built once, in the
 * static constructor, from the major and minor parts of PublicAssemblyInfo.VersionString.
 * Two-digit strings, ui and el, are derived from those two numbers and appended to fixed prefixes
 * to form each entry's code. Every entry gets the same product type and the same major and minor
 * bytes. The instance constructor only passes the component name to the base class.
 * LicensedWithProducts hands every instance the one shared static array.
 */
using System;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.Shared
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class UltraLicenseAttribute : UltraLicenseAttributeBase
    {
        /// <summary>
        /// The null initializer runs first and is then replaced by the static constructor, before
        /// any instance can read the field.
        /// </summary>
        private static readonly UltraProductInfoBase[] products = null;

        static UltraLicenseAttribute()
        {
            // new Version throws on a malformed string. That makes the static constructor fail, so
            // the type cannot be used.
            Version build = new Version(PublicAssemblyInfo.VersionString);
            // Only the Major and Minor parts are used; the build and revision parts are ignored.
            Byte ubuild = (Byte)build.Major;
            Byte lbuild = (Byte)build.Minor;

            // Worked example: for major 11 and minor 1, uil is 11*3 + 1 - 31 + 11 = 14, so ui is
            // "14". The "00" format pads to at least two digits, so 9 would give "09" and 100
            // would give "100".
            int uil = (ubuild * 3) + lbuild - 31 + 11;
            string ui = uil.ToString("00");
            string el;
            ProductType tp;

            // el is always three below uil. In the example above it is 11, written "11".
            el = (uil - 3).ToString("00");
            // Every entry below is built with this same product type.
            tp = ProductType.Unlicensed;

            // The array holds 28 entries in five groups that share a display name. Within each
            // group, every path key and Guid pair appears twice: first with a two-digit prefix
            // followed by ui, and then with a different prefix followed by el. The trailing comma
            // after the last entry is allowed in a C# array initializer.
            products = new UltraProductInfoBase[]
			{
				new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR2x", 
				"91" + ui, 
				new Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR3x", 
				"91" + ui, 
				new Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR4x", 
				"91" + ui, 
				new Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR2x", 
				"52" + el, 
				new Guid("{B61E6CFB-CDE6-4E42-9164-0FBCBAA8A7A9}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR3x", 
				"52" + el, 
				new Guid("{0D4F3CEC-1B84-4990-990B-8A4B8159A8B5}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Ultimate", 
				"Infragistics\\NetAdvantage\\CLR4x", 
				"52" + el, 
				new Guid("{FF3F5058-C056-4108-A51A-C46E7473A380}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR2x", 
				"47" + ui, 
				new Guid("{DF412E84-7A79-4c9c-A778-D9A721DE2D2F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR3x", 
				"47" + ui, 
				new Guid("{2504C93F-93A5-49bb-812A-4F8C9E339616}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR4x", 
				"47" + ui, 
				new Guid("{35F6F8BC-92E0-4FC2-93DA-1542E20F423F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR2x", 
				"26" + el, 
				new Guid("{DF412E84-7A79-4c9c-A778-D9A721DE2D2F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR3x", 
				"26" + el, 
				new Guid("{2504C93F-93A5-49bb-812A-4F8C9E339616}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for ASP.NET", 
				"Infragistics\\NetAdvantage\\Net\\Self\\ASP.NET\\CLR4x", 
				"26" + el, 
				new Guid("{35F6F8BC-92E0-4FC2-93DA-1542E20F423F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for .NET", 
				"Infragistics\\NetAdvantage\\Net\\CLR2x", 
				"92" + ui, 
				new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for .NET", 
				"Infragistics\\NetAdvantage\\Net\\CLR3x", 
				"92" + ui, 
				new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for .NET", 
				"Infragistics\\NetAdvantage\\Net\\CLR2x", 
				"53" + el, 
				new Guid("{FCF31B8B-A325-4C88-9D25-889697B7902C}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage for .NET", 
				"Infragistics\\NetAdvantage\\Net\\CLR3x", 
				"53" + el, 
				new Guid("{5DEBFEDC-01EA-40c5-8E82-1BC473248E95}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", 
				"93" + ui, 
				new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", 
				"93" + ui, 
				new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR4x", 
				"93" + ui, 
				new Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR2x", 
				"54" + el, 
				new Guid("{65FF9BF3-D092-44AE-8DF9-7538186926DD}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR3x", 
				"54" + el, 
				new Guid("{99BEC9DA-FA15-4a26-8095-EC3CF1DEFA2A}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Select", 
				"Infragistics\\NetAdvantage\\Net\\Full\\CLR4x", 
				"54" + el, 
				new Guid("{0EAA6A3D-8E4F-40DA-9876-6BFAC3C9659D}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", 
				"94" + ui, 
				new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", 
				"94" + ui, 
				new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR4x", 
				"94" + ui, 
				new Guid("{A6864099-FAEB-4D9F-BE75-B88B4BF1423F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR2x", 
				"55" + el, 
				new Guid("{97A06D93-5B3B-47F6-9574-8E468CD26A79}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR3x", 
				"55" + el, 
				new Guid("{B3910BE2-00A6-4bfa-ADC3-7691CA93A38B}"),
				true, 
				tp, 
				ubuild, 
				lbuild),new UltraProductInfo(
				"NetAdvantage Web Client", 
				"Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR4x", 
				"55" + el, 
				new Guid("{A6864099-FAEB-4D9F-BE75-B88B4BF1423F}"),
				true, 
				tp, 
				ubuild, 
				lbuild),
			};
        }

        /// <summary>
        /// The instance keeps no state of its own; componentName goes to the base constructor
        /// unchanged.
        /// </summary>
        internal UltraLicenseAttribute(string componentName)
            : base(componentName)
        {
        }

        /// <summary>
        /// Every instance returns the same array object built by the static constructor.
        /// </summary>
        public override UltraProductInfoBase[] LicensedWithProducts
        {
            get { return products; }
        }
    }
}
