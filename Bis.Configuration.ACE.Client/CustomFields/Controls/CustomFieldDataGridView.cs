/*
 * Extends DataGridView with an occupation list that
 * CustomFieldOccupationExtender.CreateOccupationMatrix builds lazily from this grid. The cached
 * list is dropped whenever a cell value changes or Refresh is called, so the next read of
 * Occupation rebuilds it from the grid's current state. Size changes do not clear it.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Controls
{
    using Bis.Configuration.ACE.Client.CustomFields.Entities;
    using System.Collections.Generic;
    using System.Windows.Forms;

    public class CustomFieldDataGridView : DataGridView
    {
        private List<CustomFieldOccupation> m_listOccupation;
        public List<CustomFieldOccupation> Occupation
        {
            get
            {
                if (this.m_listOccupation == null)
                {
                    this.m_listOccupation = CustomFieldOccupationExtender.CreateOccupationMatrix(this);
                }
                return this.m_listOccupation;
            }
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            // Cleared before the base handler raises CellValueChanged, so handlers that read
            // Occupation get a rebuilt list.
            this.m_listOccupation = null;
            base.OnCellValueChanged(e);
        }

        public override void Refresh()
        {
            this.m_listOccupation = null;
            base.Refresh();
        }
    }
}
