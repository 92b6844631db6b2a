namespace Infragistics.WebUI.WebCombo
{
	using System.Web.UI.WebControls;

	/// <summary>
	/// Render state of one combo, shared by its dropdown layout, its pager and its renderers: the
	/// combo, the grid shown in its dropdown and the settings kept beside the grid's layout.
	/// </summary>
	internal class RenderProps
	{
		internal WebCombo combo;
		internal Infragistics.WebUI.UltraWebGrid.UltraWebGrid grid;

		internal string ImageDirectory;
		internal string Version;
		internal string BaseTableName;
		internal Unit DropdownWidth = Unit.Pixel(325);
		internal Unit DropdownHeight = Unit.Pixel(130);

		internal RenderProps(WebCombo combo)
		{
			this.combo = combo;
			this.grid = new Infragistics.WebUI.UltraWebGrid.UltraWebGrid();
		}

		/// <summary>
		/// Name of the combo's hidden form field: the combo's unique id, under which its data is
		/// posted back.
		/// </summary>
		internal string Name
		{
			get { return combo.UniqueID; }
		}
	}
}
