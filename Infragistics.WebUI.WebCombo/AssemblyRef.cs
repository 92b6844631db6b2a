/*
 * Defines compile-time constant assembly-qualified names by appending one shared version, culture
 * and public-key-token suffix to each base name, so that attribute arguments elsewhere can refer
 * to designer and editor types by string.
 */
using System;

namespace Infragistics.WebUI.WebCombo
{
	internal class AssemblyRef
	{
		private const string AssemblyVersionString = "Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		public const string DesignerAssembly		= "Fensarix.WebUI.WebCombo.v11.1.Design, " + AssemblyVersionString;
		public const string GridDesignerAssembly	= "Fensarix.WebUI.UltraWebGrid.v11.1.Design, " + AssemblyVersionString;
		public const string Design					= "Fensarix.WebUI.Design.v11.1, " + AssemblyVersionString;
		/// <summary>
		/// Unlike its neighbours, this value starts with a type name before the assembly name, so
		/// it names a type rather than only an assembly.
		/// </summary>
		public const string StyleEditor				= "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, " + AssemblyVersionString;
		public const string AssemblyFileName		= "Fensarix.WebUI.WebCombo.v11.1";
		public const string BaseResourceName		= "Infragistics.WebUI.WebCombo.Strings";
	}
}
