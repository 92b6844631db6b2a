// Stand-in for the web-control vendor's grid assembly (Infragistics.WebUI.UltraWebGrid), which can't be
// had here. Own code, written from 015's calls: only the grid, its display layout, the pager and the
// enums and classes that 015 names. The layout keeps what is set on it; nothing is rendered.
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
	public class UltraWebGrid
	{
		private readonly UltraGridLayout displayLayout = new UltraGridLayout();

		public UltraGridLayout DisplayLayout
		{
			get { return displayLayout; }
		}
	}

	/// <summary>
	/// The grid's display layout. Its starting values are the ones the combo's dropdown layout
	/// declares as its defaults.
	/// </summary>
	public class UltraGridLayout
	{
		public UltraGridLayout()
		{
			new Pager().Lo = this;
		}

		public AllowSizing AllowColSizingDefault { get; set; }
		public AllowSizing RowSizingDefault { get; set; }
		public AllowSorting AllowSortingDefault { get; set; }
		public bool AutoGenerateColumns { get; set; } = true;
		public HeaderClickAction HeaderClickActionDefault { get; set; }
		public BorderCollapse BorderCollapseDefault { get; set; }
		public int CellPaddingDefault { get; set; }
		public int CellSpacingDefault { get; set; }
		public ShowMarginInfo ColFootersVisibleDefault { get; set; }
		public ShowMarginInfo ColHeadersVisibleDefault { get; set; } = ShowMarginInfo.Yes;
		public Unit ColWidthDefault { get; set; } = Unit.Pixel(100);
		public GridItemStyle FooterStyleDefault { get; } = new GridItemStyle();
		public GridItemStyle FrameStyle { get; } = new GridItemStyle();
		public UltraGridLines GridLinesDefault { get; set; }
		public GridItemStyle HeaderStyleDefault { get; } = new GridItemStyle();
		public ImageUrls ImageUrls { get; set; } = new ImageUrls();
		public ImageUrlsEx Images { get; set; } = new ImageUrlsEx();
		public string JavaScriptFileName { get; set; }

		/// <summary>
		/// The pager last attached to this layout (see <see cref="Infragistics.WebUI.UltraWebGrid.Pager.Lo"/>).
		/// </summary>
		public Pager Pager { get; internal set; }

		public int RowsRange { get; set; } = 50;
		public GridItemStyle RowAlternateStyleDefault { get; } = new GridItemStyle();
		public Infragistics.WebUI.Shared.DefaultableBoolean RowAlternateStylingDefault { get; set; } = Infragistics.WebUI.Shared.DefaultableBoolean.True;
		public Unit RowHeightDefault { get; set; }
		public RowSelectors RowSelectorsDefault { get; set; }
		public GridItemStyle RowSelectorStyleDefault { get; } = new GridItemStyle();
		public GridItemStyle RowStyleDefault { get; } = new GridItemStyle();
		public GridItemStyle SelectedRowStyleDefault { get; } = new GridItemStyle();
		public bool Section508Compliant { get; set; }
		public StationaryMargins StationaryMargins { get; set; }
		public TableLayout TableLayout { get; set; }
		public Infragistics.WebUI.Shared.DefaultableBoolean SortCaseSensitiveDefault { get; set; } = Infragistics.WebUI.Shared.DefaultableBoolean.False;
		public XmlLoadOnDemandType XmlLoadOnDemandType { get; set; }
	}

	/// <summary>
	/// The grid's pager. Paging is off until it is turned on.
	/// </summary>
	public class Pager
	{
		private bool allowPaging;
		private UltraGridLayout lo;

		public virtual bool AllowPaging
		{
			get { return allowPaging; }
			set { allowPaging = value; }
		}

		/// <summary>
		/// The layout this pager acts on; attaching a pager makes it that layout's pager.
		/// </summary>
		public UltraGridLayout Lo
		{
			get { return lo; }
			set
			{
				lo = value;
				if (lo != null)
					lo.Pager = this;
			}
		}
	}

	public class UltraGridRow
	{
	}

	public class UltraGridCell
	{
	}

	public class GridItemStyle : Style
	{
	}

	public class ImageUrls
	{
	}

	public class ImageUrlsEx
	{
	}

	public enum AllowSizing { Fixed }
	public enum AllowSorting { Yes }
	public enum HeaderClickAction { Select }
	public enum BorderCollapse { Collapse }
	public enum ShowMarginInfo { No, Yes }
	public enum UltraGridLines { Both }
	public enum RowSelectors { Yes }
	public enum StationaryMargins { No }
	public enum TableLayout { Auto }
	public enum XmlLoadOnDemandType { None, Accumulative }
}
