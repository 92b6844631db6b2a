// Stand-in for the web-control vendor's shared and design assemblies (Infragistics.WebUI.Shared,
// Infragistics.WebUI.Design), which can't be had here. Own code, written from 015's calls: only the
// members 015 names. The licence bases only carry the product table that 015's licence attribute
// builds; nothing here grants a licence. The message box hands on to Windows Forms.
using System;
using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	public enum DefaultableBoolean { True, False }

	public enum ProductType { Unlicensed }

	public static class PublicAssemblyInfo
	{
		public const string VersionString = "11.1.20111.1006";
	}

	public abstract class UltraLicenseAttributeBase : Attribute
	{
		private readonly string componentName;

		protected UltraLicenseAttributeBase(string componentName)
		{
			this.componentName = componentName;
		}

		public string ComponentName
		{
			get { return componentName; }
		}

		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }
	}

	public abstract class UltraProductInfoBase
	{
		protected UltraProductInfoBase(string productName, ProductType productType)
		{
			ProductName = productName;
			ProductType = productType;
		}

		public string ProductName { get; private set; }
		public ProductType ProductType { get; private set; }
	}

	public class UltraProductInfo : UltraProductInfoBase
	{
		public UltraProductInfo(string productName, string registryPath, string productCode, Guid productId,
			bool listed, ProductType productType, byte majorVersion, byte minorVersion)
			: base(productName, productType)
		{
		}
	}

	public enum MessageBoxButtons { YesNo = 4 }
	public enum MessageBoxIcon { Warning = 48 }
	public enum DialogResult { Yes = 6 }

	public static class MessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return (DialogResult)System.Windows.Forms.MessageBox.Show(text, caption,
				(System.Windows.Forms.MessageBoxButtons)buttons, (System.Windows.Forms.MessageBoxIcon)icon);
		}
	}

	public static class Util
	{
		public static class ClientScript
		{
			/// <summary>
			/// The image folder as a URL of the control's page, ending with "/"; "" stays "" (images
			/// beside the page).
			/// </summary>
			public static string ResolveImageDirectory(string directory, Control control)
			{
				if (string.IsNullOrEmpty(directory))
					return "";
				if (!directory.EndsWith("/"))
					directory += "/";
				return control.ResolveUrl(directory);
			}
		}
	}
}

namespace Infragistics.WebUI.Design
{
	// 015 names its editors here by string only; the namespace is all it imports.
}
