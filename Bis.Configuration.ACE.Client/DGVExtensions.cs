using System;
using System.Linq;
using System.Windows.Forms;

internal static class DGVExtensions
{
    /// <summary>
    /// Scrolls a DataGridView to include a row number
    /// Tries to position the nested row near the top or bottom of the DGV, accordingly
    /// </summary>
    /// <param name="dgv">The DataGridView to operate on</param>
    /// <param name="rowNumber">The row to wish to be visible</param>
    public static void SetVisibleTopRowNear(this DataGridView dgv, int rowNumber)
    {
        // Count forward until we reach a visible row
        for (int r = rowNumber; r < dgv.Rows.Count; r++)
        {
            // Hidden rows can't be the first displayed row, so the search skips them, first
            // forward and then backward.
            if (dgv.Rows[r].Visible)
            {
                dgv.FirstDisplayedScrollingRowIndex = r;
                return;
            }
        }

        // Or backwards if we have to
        for (int r = rowNumber - 1; r >= 0; r--)
        {
            if (dgv.Rows[r].Visible)
            {
                dgv.FirstDisplayedScrollingRowIndex = r;
                return;
            }
        }
    }

    /// <summary>
    /// Scrolls so the visible row at or near rowNumber ends up close to the bottom of the view: the
    /// first displayed row is moved back by the number of rows on screen.
    /// </summary>
    public static void SetVisibleLastRowNear(this DataGridView dgv, int rowNumber)
    {
        try
        {
            var visibleRows = dgv.Rows.Cast<DataGridViewRow>().Where(row => row.Visible).ToList();

            // Fallback order: the row itself, then the next visible row after it, then the last
            // visible row before it.
            var rowNo = visibleRows.FirstOrDefault(x => x.Index == rowNumber);

            if (rowNo == null)
            {
                rowNo = visibleRows.FirstOrDefault(x => x.Index > rowNumber);

                if (rowNo == null)
                {
                    rowNo = visibleRows.LastOrDefault(x => x.Index < rowNumber);
                }
            }

            if (rowNo != null)
            {
                int index = visibleRows.IndexOf(rowNo);
                // Worked example: a target at visible position 30 with 12 rows displayed puts the
                // top at position 18; a negative result is clamped to 0.
                index -= dgv.DisplayedRowCount(false);

                if (index < 0)
                {
                    index = 0;
                }

                dgv.FirstDisplayedScrollingRowIndex = visibleRows[index].Index;
            }
        }
        catch (Exception)
        {
            
        }
     
    }
}
