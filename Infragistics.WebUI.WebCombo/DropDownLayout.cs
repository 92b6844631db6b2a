namespace Infragistics.WebUI.WebCombo
{
    using System;

    using System.Data;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Infragistics.WebUI.UltraWebGrid;
    using ig_shared = Infragistics.WebUI.Shared;

	/// <summary>
	/// Represents the UltraWebGrid object displayed in WebCombo dropdown.
	/// You can use this object to control look and feel of the dropdown,
	/// and disallow server roundtrip-causing features, such as grid editing, which
	/// are not supported by WebCombo.
	/// </summary>
	public class DropDownLayout
	{
		/// <summary>
		/// Shared render state of the owning combo. Most properties here keep no state of their own
		/// and read and write the embedded grid's DisplayLayout through it.
		/// </summary>
		private RenderProps rp;

		/// <summary>
		/// Internal so that only the combo builds the layout, handing in its own render state so
		/// that edits reach the grid it renders.
		/// </summary>
		internal DropDownLayout(RenderProps rp)
		{
			this.rp = rp;
		}

		/// <summary>
		/// Determines the width of the dropdown when dropped-down
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_DropDownWidth")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "325px")]
		[NotifyParentProperty(true)]
		public Unit DropdownWidth
		{
			get
			{
				// Stored on the render state itself, not on the grid layout, so the dropdown size
				// is kept apart from the grid's own size.
				return rp.DropdownWidth;
			}
			set
			{
				rp.DropdownWidth = value;
			}
		}

		/// <summary>
		/// Determines the height of the dropdown when dropped-down
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_DropDownHeight")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "130px")]
		[NotifyParentProperty(true)]
		public Unit DropdownHeight
		{
			get
			{
				return rp.DropdownHeight;
			}
			set
			{
				rp.DropdownHeight = value;
			}
		}

		/// <summary>
		/// Determines whether individual columns can be resized by user at design-time.
		/// This overrides UltraGridBand.AllowColSizing property.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_AllowColSizing")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSizing.Fixed)]
		[NotifyParentProperty(true)]
		public AllowSizing AllowColSizing
		{
			get
			{
				// Writes the layout-wide default, so it applies to every band unless a band sets
				// its own value.
				return this.rp.grid.DisplayLayout.AllowColSizingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.AllowColSizingDefault = value;
			}
		}

		/// <summary>
		/// Determines whether individual rows can be resized by user at design-time. This overrides UltraGridBand.AllowRowSizing property.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_AllowRowSizing")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSizing.Fixed)]
		[NotifyParentProperty(true)]
		public AllowSizing AllowRowSizing
		{
			get
			{
				// Same setting as RowSizing below: changing either property changes what both of
				// them return.
				return this.rp.grid.DisplayLayout.RowSizingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowSizingDefault = value;
			}
		}

		/// <summary>
		/// Determines whether individual columns can be sorted by clicking on the respective 
		/// column header at design-time. This overrides the UltraWebGrid.UltraGridBand.AllowSorting property.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_AllowSorting")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(AllowSorting.Yes)]
		[NotifyParentProperty(true)]
		public AllowSorting AllowSorting
		{
			get
			{
				return this.rp.grid.DisplayLayout.AllowSortingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.AllowSortingDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_AutoGenerateColumns")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public bool AutoGenerateColumns
		{
			get
			{
				// With this true, the grid builds its columns from the bound data, so columns
				// defined at design time and generated ones can both be present.
				return rp.grid.DisplayLayout.AutoGenerateColumns;
			}
			set
			{
				rp.grid.DisplayLayout.AutoGenerateColumns = value;
			}
		}

		/// <summary>
		/// Determines whether the column header is clickable to sort the band, sort by the clicked column.
		/// This overrides UltraWebGrid.UltraGridBand.HeaderClickAction property.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_HeaderClickAction")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(HeaderClickAction.Select)]
		[NotifyParentProperty(true)]
		public HeaderClickAction HeaderClickAction
		{
			get
			{
				return this.rp.grid.DisplayLayout.HeaderClickActionDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.HeaderClickActionDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_BorderCollapse")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(BorderCollapse.Collapse)]
		[NotifyParentProperty(true)]
		public BorderCollapse BorderCollapse
		{
			get
			{
				return this.rp.grid.DisplayLayout.BorderCollapseDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.BorderCollapseDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_CellPadding")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int CellPadding
		{
			get
			{
				return this.rp.grid.DisplayLayout.CellPaddingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.CellPaddingDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_CellSpacing")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(0)]
		[NotifyParentProperty(true)]
		public int CellSpacing
		{
			get
			{
				return this.rp.grid.DisplayLayout.CellSpacingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.CellSpacingDefault = value;
			}
		}

		/// <summary>
		/// Determines whether footer area for each column is visible in the grid. You can define what constitutes the column footer — a summary row, a button, or some custom HTML.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_ColFootersVisible")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(ShowMarginInfo.No)]
		[NotifyParentProperty(true)]
		public ShowMarginInfo ColFootersVisible
		{
			get
			{
				return this.rp.grid.DisplayLayout.ColFootersVisibleDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.ColFootersVisibleDefault = value;
			}
		}

		/// <summary>
		/// Determines whether the header area of columns is visible in the grid
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_ColHeadersVisible")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(ShowMarginInfo.Yes)]
		[NotifyParentProperty(true)]
		public ShowMarginInfo ColHeadersVisible
		{
			get
			{
				return this.rp.grid.DisplayLayout.ColHeadersVisibleDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.ColHeadersVisibleDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_ColWidthDefault")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "100px")]
		[NotifyParentProperty(true)]
		public Unit ColWidthDefault
		{
			get
			{
				return this.rp.grid.DisplayLayout.ColWidthDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.ColWidthDefault = value;
			}
		}

		/// <summary>
		/// This is the style for the footers of all bands. This overrides UltraGridBand.FooterStyle.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_FooterStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
            typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle FooterStyle
		{
			get
			{
				// No setter: callers change the returned style object in place. It is persisted as
				// inner content, not as an attribute.
				return this.rp.grid.DisplayLayout.FooterStyleDefault;
			}
		}

        /// <summary>
		/// This is the style for the frame around the grid, but within the border. This overrides UltraGridBand.FrameStyle
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_FrameStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public GridItemStyle FrameStyle
		{
			get
			{
				// Get-only like the other styles. Page markup fills in the returned object through
				// the inner-property persistence.
				return this.rp.grid.DisplayLayout.FrameStyle;
			}
		}

        /// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_GridLines")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(UltraGridLines), "Both")]
		[NotifyParentProperty(true)]
		public UltraGridLines GridLines
		{
			get
			{
				return this.rp.grid.DisplayLayout.GridLinesDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.GridLinesDefault = value;
			}
		}

        /// <summary>
		/// This is the style for the header of the bands. This overrides UltraGridBand.HeaderStyle.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_HeaderStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
            typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle HeaderStyle
		{			
			get
			{
				return this.rp.grid.DisplayLayout.HeaderStyleDefault;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_ImageUrls")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[Browsable(false)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ImageUrls ImageUrls
		{
			get
			{
				// Hidden from the property grid, yet still persisted as content. Images below is
				// the browsable way to set grid images.
				return this.rp.grid.DisplayLayout.ImageUrls;
			}
			set
			{
				this.rp.grid.DisplayLayout.ImageUrls = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_ImageUrls")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ImageUrlsEx Images
		{
			get
			{
				return this.rp.grid.DisplayLayout.Images;
			}
			set
			{
				this.rp.grid.DisplayLayout.Images = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_UltraGridLayout_P_JavaScriptFileName")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(null)]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design",
			typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty(true)]
		public string JavaScriptFileName
		{
			get
			{
				return this.rp.grid.DisplayLayout.JavaScriptFileName;
			}
			set
			{
				this.rp.grid.DisplayLayout.JavaScriptFileName = value;
			}
		}

		/// <summary>
		/// Determines the paging behavior for the UltraWebGrid rendered by the UltraWebBrowserControl. Paging is disabled by default.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_Pager")]
		[LocalizedCategory("LC_Appearance")]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.UltraWebGrid.Pager Pager
		{
			get
			{
				// Returns the grid layout's own pager. Paging settings made here therefore act on
				// the grid directly.
				return this.rp.grid.DisplayLayout.Pager;
			}
		}

		/// <summary>
		/// Determines the range of rows a given UltraWebGrid creates at one time. This property is a
		/// member of the UltraGridLayout object.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowsRange")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(50)]
		[NotifyParentProperty(true)]
		public int RowsRange
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowsRange;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowsRange = value;
			}
		}

		/// <summary>
		/// Alternate row style. This style applies if StyleMode is set to Default (default).
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowAlternateStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle RowAlternateStyle
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowAlternateStyleDefault;
			}
		}

        /// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowAlternateStyling")]
		[DefaultValue(ig_shared.DefaultableBoolean.True)]
		[NotifyParentProperty(true)]
		public ig_shared.DefaultableBoolean RowAlternateStyling
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowAlternateStylingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowAlternateStylingDefault = value;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowHeightDefault")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		[NotifyParentProperty(true)]
		public Unit RowHeightDefault
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowHeightDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowHeightDefault = value;
			}
		}

		/// <summary>
		/// Determines whether the row selectors are displayed at design-time on both the UltraWebGrid and 
		/// UltraWebGrid Browser control. This overrides UltraGridBand.RowSelectors property.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowSelectors")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(RowSelectors.Yes)]
		[NotifyParentProperty(true)]
		public RowSelectors RowSelectors
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowSelectorsDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowSelectorsDefault = value;
			}
		}

		/// <summary>
		/// Style of the area where row selectors show
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowSelectorStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
			typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle RowSelectorStyle
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowSelectorStyleDefault;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowSizing")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(AllowSizing.Fixed)]
		[NotifyParentProperty(true)]
		public AllowSizing RowSizing
		{
			get
			{
				// Shares RowSizingDefault with AllowRowSizing, so the last value written through
				// either property is the one that applies.
				return this.rp.grid.DisplayLayout.RowSizingDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.RowSizingDefault = value;
			}
		}

		/// <summary>
		/// Style for rows
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_RowStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
            typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle RowStyle
		{
			get
			{
				return this.rp.grid.DisplayLayout.RowStyleDefault;
			}
		}

		/// <summary>
		/// Inherited from <see cref="Infragistics.WebUI.UltraWebGrid.UltraGridBand"/>
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_SelectedRowStyle")]
		[LocalizedCategory("LC_Styles")]
        [Editor(
            "Infragistics.WebUI.Design.StyleEditor, Fensarix.WebUI.Design.v11.1, Version=11.1.20111.1006, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", 
            typeof(System.Drawing.Design.UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridItemStyle SelectedRowStyle
		{
			get
			{
				return this.rp.grid.DisplayLayout.SelectedRowStyleDefault;
			}
		}

		/// <summary>
		/// Inherited from UltraWebGridLayout class
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_Section508Compliant")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.Attribute)]
		public bool Section508Compliant
		{
			get
			{
				return this.rp.grid.DisplayLayout.Section508Compliant;
			}
			set
			{
				this.rp.grid.DisplayLayout.Section508Compliant = value;
			}
		}

		/// <summary>
		/// For columns in fixed position, determines if a column is "sticking out" past the edge of the table.
		/// This overrides UltraGridBand.StationaryMargins.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_StationaryMargins")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(StationaryMargins.No)]
		[NotifyParentProperty(true)]
		public StationaryMargins StationaryMargins
		{
			get
			{
				return this.rp.grid.DisplayLayout.StationaryMargins;
			}
			set
			{
				this.rp.grid.DisplayLayout.StationaryMargins = value;
			}
		}

		/// <summary>
		/// Determines whether columns in the UltraWebGrid.UltraGridBand object will be fixed or fluid.
		/// Flagging the columns as fluid rearranges the columns so that the complete UltraGridBand is shown
		/// in the Web page without requiring horizontal scrolling; fixed columns do not rearrange.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_TableLayout")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(TableLayout.Auto)]
		[NotifyParentProperty(true)]
		public TableLayout TableLayout
		{
			get
			{
				return this.rp.grid.DisplayLayout.TableLayout;
			}
			set
			{
				this.rp.grid.DisplayLayout.TableLayout = value;
			}
		}

		public override string ToString()
		{
			// The empty text keeps the property grid from showing the type name beside this
			// expandable object.
			return "";
		}

		/// <summary>
		/// Version of the dropdown layout. This property tells UltraWebCombo
		/// whether layout has been loaded from a persisted string and what version it is,
		/// so it can upgrade it.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public string Version
		{
			get
			{
				// Kept on the render state so the combo can tell that a layout was loaded from
				// persisted markup and upgrade it by version.
				return this.rp.Version;
			}
			set
			{
				this.rp.Version = value;
			}
		}

        /// <summary>
		/// Determines if the grid will treat the underlying data as a base table.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_BaseTableName")]
		[DefaultValue(null)]
		[NotifyParentProperty(true)]
		public string BaseTableName
		{
			get
			{
				// Stored on the render state, not on the grid layout.
				return this.rp.BaseTableName;
			}
			set
			{
				this.rp.BaseTableName = value;
			}
		}

        /// <summary>
		/// Inherited from UltraWebGridLayout
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_SortCaseSensitiveDefault")]
		[DefaultValue(ig_shared.DefaultableBoolean.False)]
		[NotifyParentProperty(true)]
		public ig_shared.DefaultableBoolean SortCaseSensitiveDefault
		{
			get
			{
				return this.rp.grid.DisplayLayout.SortCaseSensitiveDefault;
			}
			set
			{
				this.rp.grid.DisplayLayout.SortCaseSensitiveDefault = value;
			}
		}

		/// <summary>
		/// Specifies whether XmlLoadOnDemand is on or off. If off, there will be a postback, 
		/// where XmlLoadOnDemand string will be cached and sent to clients immediately for 
		/// every page request. Off is the default.
		/// </summary>
		[LocalizedDescription("LD_DropDownLayout_P_XmlLoadOnDemandType")]
		[DefaultValue(ComboLoadOnDemandType.Synchronous)]
		[NotifyParentProperty(true)]
		public ComboLoadOnDemandType XmlLoadOnDemandType
		{
			get
			{
				// Only None reads back as Synchronous. Any other grid load mode reads as
				// Accumulative, so a grid mode set directly, apart from None, still round-trips as
				// Accumulative.
				if (this.rp.grid.DisplayLayout.XmlLoadOnDemandType == Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.None)
					return ComboLoadOnDemandType.Synchronous;
				else
					return ComboLoadOnDemandType.Accumulative;
			}
			set
			{
				// Accumulative is written as the grid's Accumulative and every other value as None.
				// Reading it back gives the same combo value: Accumulative maps to the grid's
				// Accumulative and back to Accumulative.
				if (value == ComboLoadOnDemandType.Accumulative)
					this.rp.grid.DisplayLayout.XmlLoadOnDemandType = Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.Accumulative;
				else
					this.rp.grid.DisplayLayout.XmlLoadOnDemandType = Infragistics.WebUI.UltraWebGrid.XmlLoadOnDemandType.None;
			}
		}
	}
}
