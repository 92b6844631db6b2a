namespace Infragistics.WebUI.WebCombo
{
	using System.Collections;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// The web combo control: a text box whose dropdown is an UltraWebGrid. It holds the render
	/// state shared with the dropdown layout and the renderers, and the combo's own pager.
	/// </summary>
	[UltraLicense("WebCombo")]
	public class WebCombo : WebControl
	{
		/// <summary>
		/// Render state shared with the dropdown layout, the pager and the renderers.
		/// </summary>
		internal RenderProps rp;

		private Pager pager;
		private DropDownLayout dropDownLayout;

		/// <summary>
		/// Form values posted back for this combo, by name.
		/// </summary>
		private Hashtable postedData = new Hashtable();

		public WebCombo()
		{
			rp = new RenderProps(this);
			dropDownLayout = new DropDownLayout(rp);
			pager = new Pager();
			pager.Combo = this;
		}

		/// <summary>
		/// Determines whether the dropdown rows are fetched from the server by XmlHTTP as they are
		/// needed. Off by default.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableXmlHTTP
		{
			get
			{
				object value = ViewState["EnableXmlHTTP"];
				return value != null && (bool)value;
			}
			set { ViewState["EnableXmlHTTP"] = value; }
		}

		/// <summary>
		/// The type-ahead mode of the combo's edit box.
		/// </summary>
		[DefaultValue(TypeAhead.NotSet)]
		public TypeAhead ComboTypeAhead
		{
			get
			{
				object value = ViewState["ComboTypeAhead"];
				return value == null ? TypeAhead.NotSet : (TypeAhead)value;
			}
			set { ViewState["ComboTypeAhead"] = value; }
		}

		/// <summary>
		/// The combo's pager, which is also the pager of the dropdown grid's layout.
		/// </summary>
		public Pager Pager
		{
			get { return pager; }
		}

		/// <summary>
		/// The look and behaviour of the grid shown in the dropdown.
		/// </summary>
		public DropDownLayout DropDownLayout
		{
			get { return dropDownLayout; }
		}

		/// <summary>
		/// True while the combo is sited on a design surface.
		/// </summary>
		internal bool IsDesign
		{
			get { return Site != null && Site.DesignMode; }
		}

		internal Hashtable PostedData
		{
			get { return postedData; }
		}

		/// <summary>
		/// Tells the designer's change service, where the combo is sited, that a property of the
		/// combo changed, so that the change is persisted.
		/// </summary>
		internal void RaiseComponentChanged(PropertyDescriptor member, object oldValue, object newValue)
		{
			IComponentChangeService changes = Site == null ? null : (IComponentChangeService)Site.GetService(typeof(IComponentChangeService));
			if (changes != null)
				changes.OnComponentChanged(this, member, oldValue, newValue);
		}
	}
}
