/*
 * Tests the combo control's supporting types. Client-side events and expand effects must survive a
 * view-state round trip through LosFormatter. The drop-down layout must read and write the
 * embedded grid's DisplayLayout. The pager must turn on paging only when XML HTTP is enabled. A
 * small ISite that also serves IComponentChangeService acts as the design surface, recording the
 * change the combo reports.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebGrid;
using Infragistics.WebUI.WebCombo;
using Xunit;
using Pager = Infragistics.WebUI.WebCombo.Pager;

namespace Tests.WebCombo
{
    public class WebComboViewStateTests
    {
        // Saves through the page's own view-state formatter and loads into fresh objects.
        static T RoundTrip<T>(T source) where T : IStateManager, new()
        {
            // Serializes SaveViewState's result to text and loads it into a new T through
            // IStateManager, so only what view state carries comes back.
            var formatter = new LosFormatter();
            var text = new StringWriter();
            formatter.Serialize(text, source.SaveViewState());
            var target = new T();
            target.LoadViewState(formatter.Deserialize(text.ToString()));
            return target;
        }

        [Fact]
        public void ClientSideEventsAndExpandEffectsComeBackFromViewState()
        {
            var events = new ClientSideEvents();
            var effects = new ExpandEffects();
            ((IStateManager)events).TrackViewState();
            ((IStateManager)effects).TrackViewState();
            // Nothing has changed since tracking began, so SaveViewState returns null. Only
            // properties set after TrackViewState are saved.
            Assert.Null(((IStateManager)events).SaveViewState());

            events.AfterSelectChange = "onSelect";
            events.EditKeyDown = "onKey";
            effects.Duration = 500;
            effects.ShadowColor = Color.Red;

            var events2 = RoundTrip(events);
            var effects2 = RoundTrip(effects);
            Assert.Equal("onSelect", events2.AfterSelectChange);
            Assert.Equal("onKey", events2.EditKeyDown);
            // Unset handlers come back as empty strings, and Opacity keeps its default of 100.
            Assert.Equal("", events2.BeforeDropDown);
            Assert.Equal(500, effects2.Duration);
            // Compared as ARGB because Color equality also compares the known-color name, which
            // the round-tripped value may not carry.
            Assert.Equal(Color.Red.ToArgb(), effects2.ShadowColor.ToArgb());
            Assert.Equal(100, effects2.Opacity);

            // An unset shadow color is the default the designer leaves out of the markup.
            var shadow = TypeDescriptor.GetProperties(typeof(ExpandEffects))["ShadowColor"];
            Assert.Equal(((DefaultValueAttribute)shadow.Attributes[typeof(DefaultValueAttribute)]).Value, new ExpandEffects().ShadowColor);
        }
    }

    public class DropDownLayoutTests
    {
        [Fact]
        public void LayoutReadsAndWritesTheGridsDisplayLayout()
        {
            var combo = new Infragistics.WebUI.WebCombo.WebCombo();
            var layout = combo.DropDownLayout;
            // DesignerProxy exposes the combo's embedded grid, so the test can check that layout
            // settings land on its DisplayLayout.
            var grid = DesignerProxy.WebCombo.GetGrid(combo).DisplayLayout;

            layout.XmlLoadOnDemandType = ComboLoadOnDemandType.Accumulative;
            layout.ColHeadersVisible = ShowMarginInfo.No;
            layout.RowsRange = 20;
            layout.DropdownWidth = Unit.Pixel(400);
            Assert.Equal(XmlLoadOnDemandType.Accumulative, grid.XmlLoadOnDemandType);
            Assert.Equal(ShowMarginInfo.No, grid.ColHeadersVisibleDefault);
            Assert.Equal(20, grid.RowsRange);
            Assert.Equal(Unit.Pixel(400), layout.DropdownWidth);
            // An unset drop-down height reads back as 130 pixels.
            Assert.Equal(Unit.Pixel(130), layout.DropdownHeight);

            grid.XmlLoadOnDemandType = XmlLoadOnDemandType.None;
            // The mapping runs both ways: the grid's None reads back on the combo side as
            // Synchronous.
            Assert.Equal(ComboLoadOnDemandType.Synchronous, layout.XmlLoadOnDemandType);
            Assert.Same(combo.Pager, layout.Pager);
        }
    }

    public class ComboPagerTests
    {
        [Fact]
        public void PagingNeedsXmlHttpAndMovesSuggestTypeAheadToExtended()
        {
            var combo = new Infragistics.WebUI.WebCombo.WebCombo();
            combo.Pager.AllowPaging = true;
            // Without EnableXmlHTTP the assignment is ignored, and a standalone Pager also starts
            // with paging off.
            Assert.False(combo.Pager.AllowPaging);
            Assert.False(new Pager().AllowPaging);

            // Sited on a design surface, the type-ahead change is reported to the designer.
            var site = new DesignSite(combo);
            // A site in design mode lets the combo fetch the change service through GetService and
            // report property changes.
            combo.Site = site;
            combo.EnableXmlHTTP = true;
            combo.ComboTypeAhead = TypeAhead.Suggest;
            // Enabling paging while type-ahead is Suggest moves it to Extended and reports that
            // change with Suggest as the old value.
            combo.Pager.AllowPaging = true;
            Assert.True(combo.Pager.AllowPaging);
            Assert.Equal(TypeAhead.Extended, combo.ComboTypeAhead);
            Assert.Same(combo, site.Changed.Component);
            Assert.Equal("ComboTypeAhead", site.Changed.Member.Name);
            Assert.Equal(TypeAhead.Suggest, site.Changed.OldValue);

            // Turning paging off again leaves type-ahead at Extended.
            combo.Pager.AllowPaging = false;
            Assert.False(combo.Pager.AllowPaging);
            Assert.Equal(TypeAhead.Extended, combo.ComboTypeAhead);
        }

        // The designer's side: a site in design mode whose change service keeps the last change.
        class DesignSite : ISite, IComponentChangeService
        {
            public ComponentChangedEventArgs Changed;
            public DesignSite(IComponent component) { Component = component; }
            public IComponent Component { get; }
            public IContainer Container => null;
            public bool DesignMode => true;
            public string Name { get; set; } = "combo1";
            /// <summary>
            /// Only the change service is served; every other request gets null.
            /// </summary>
            public object GetService(System.Type type) => type == typeof(IComponentChangeService) ? this : null;
            public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue)
                => Changed = new ComponentChangedEventArgs(component, member, oldValue, newValue);
            public void OnComponentChanging(object component, MemberDescriptor member) { }
            /// <summary>
            /// Required by IComponentChangeService and never raised here.
            /// </summary>
            public event ComponentEventHandler ComponentAdded, ComponentAdding, ComponentRemoved, ComponentRemoving;
            public event ComponentChangedEventHandler ComponentChanged;
            public event ComponentChangingEventHandler ComponentChanging;
            public event ComponentRenameEventHandler ComponentRename;
        }
    }
}
