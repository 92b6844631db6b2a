/*
 * Lets code outside the assembly reach the grid stored in a combo's internal render properties,
 * through nested static classes that are hidden from property browsers and editor completion.
 */
using System.ComponentModel;
using Infragistics.WebUI.UltraWebGrid;

namespace Infragistics.WebUI.WebCombo
{
	[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
	public static class DesignerProxy
	{
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static class WebCombo
		{
			[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
			public static Infragistics.WebUI.UltraWebGrid.UltraWebGrid GetGrid(Infragistics.WebUI.WebCombo.WebCombo webCombo)
			{
				return webCombo.rp.grid;
			}
		}
	}
}
