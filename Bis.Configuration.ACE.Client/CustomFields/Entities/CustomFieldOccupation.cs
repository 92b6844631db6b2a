namespace Bis.Configuration.ACE.Client.CustomFields.Entities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
    using Bis.Configuration.ACE.Client.CustomFields.Controls;
    using Bis.Configuration.ACE.Client.CustomFields.Objects;
    using log4net;

    /// <summary>
    /// One grid cell covered by a field: the top left cell is FieldRoot and every other covered
    /// cell is FieldRange.
    /// </summary>
    [Serializable]
    public class CustomFieldOccupation
    {
        public CustomFieldOccupation()
        {
            OccupationType = EFieldOccupation.Unknown;
            HostFieldId = null;
        }

        public EFieldOccupation OccupationType { get; set; }
        public string HostFieldId { get; set; }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
    }

    public static class CustomFieldOccupationExtender
    {
        private static readonly ILog m_logger = LogManager.GetLogger(typeof(CustomFieldOccupationExtender));

        /// <summary>
        /// Class extender to create the additional matrix for occupation type.
        ///
        /// </summary>
        /// <param name="dgv">custom datagridview to create the occupation list</param>
        /// <returns>list of all occupation placement</returns>
        public static List<CustomFieldOccupation> CreateOccupationMatrix(this CustomFieldDataGridView dgv)
        {
            // Built freshly from the cell values on each call.
            return dgv.GetProperties().OccupationMatrix();
        }

        /// <summary>
        /// This methode converts a list of properties (from datagridview) into an occupation matrix. The matrix is a list
        /// of all positions which are used by controls.
        /// This allows a query like within a field range, since database can only set controls by root position (top left corner) but there
        /// might be an size configured in the field which occupies additional cells. by querying a matrix with onces cell can definitive answer which
        /// field is attached to it.
        /// </summary>
        /// <param name="properties">list of current controls </param>
        /// <returns>list of all matrix placement</returns>
        public static List<CustomFieldOccupation> OccupationMatrix(this List<CustomFieldProperties> properties)
        {
            // Overlapping fields each add an entry, so one cell can appear several times with
            // different host ids.
            List<CustomFieldOccupation> occupationList = new List<CustomFieldOccupation>();
            foreach (var property in properties)
            {
                // Empty placeholders created from a null row have control type Unknown and cover
                // no cells.
                if ((null == property) || (property.ControlType.ControlType == ECustomFieldControlTypes.Unknown))
                {
                    continue;
                }

                property.AppendOccupation(ref occupationList);
            }
            return occupationList;
        }

        /// <summary>
        /// This method returns the properties from the clicked cell
        /// </summary>
        /// <param name="cell">DataGridViewCell which is clicked with the mouse or get the focus</param>
        /// <returns>CustomFieldProperties or null if no field was found at this position</returns>
        public static CustomFieldProperties GetProperty(this DataGridViewCell cell)
        {
            CustomFieldProperties targetProperty = null;

            if (cell == null)
            {
                return null;
            }

            // The matrix is rebuilt here instead of using the grid's cached Occupation, so the
            // result follows the current cell values.
            var properties = cell.DataGridView.GetProperties();
            var occupationList = new List<CustomFieldOccupation>();

            foreach (var property in properties)
            {
                if ((null == property) || (property.ControlType.ControlType == ECustomFieldControlTypes.Unknown))
                {
                    continue;
                }

                property.AppendOccupation(ref occupationList);
            }

            // With overlapping fields the first field in grid order, row by row, wins.
            var cellOccupation = occupationList.FirstOrDefault(x => x.RowIndex == cell.RowIndex && x.ColumnIndex == cell.ColumnIndex);

            if (cellOccupation != null)
            {
                targetProperty = properties.FirstOrDefault(x => x.DatabaseId == cellOccupation.HostFieldId);
            }

            return targetProperty;
        }

        /// <summary>
        /// This methode queries the occupation matrix if a cell position is within a field range
        /// </summary>
        /// <param name="rowIndex">row to query</param>
        /// <param name="colIndex">column to query</param>
        /// <param name="databaseId">database identifier of the found occupation list</param>
        /// <returns>flag if occupation was found</returns>
        public static bool IsRange(this List<CustomFieldOccupation> matrix, int rowIndex, int colIndex, out string databaseId)
        {
            // Only FieldRange cells return true; a root cell or an empty cell returns false with
            // databaseId null.
            databaseId = null;
            try
            {
                CustomFieldOccupation customFieldOccupation = matrix.FirstOrDefault(x => x.RowIndex == rowIndex && x.ColumnIndex == colIndex);
                if (null == customFieldOccupation)
                {
                    return false;
                }

                if (customFieldOccupation.OccupationType == EFieldOccupation.FieldRange)
                {
                    databaseId = customFieldOccupation.HostFieldId;
                    return true;
                }
            }
            catch (Exception ex)
            {
                m_logger.Error(ex);
            }

            return false;
        }

        /// <summary>
        /// Class extender to query the custom field occupation which is found first at the requested cell. This methode returns the first
        /// matching occupation.
        /// </summary>
        /// <param name="cell">cell to check</param>
        /// <returns>occupation type which was found first</returns>
        public static EFieldOccupation GetOccupation(this DataGridViewCell cell)
        {
            if (cell == null)
            {
                return EFieldOccupation.Unknown;
            }

            List<CustomFieldOccupation> occupationMatrix = new List<CustomFieldOccupation>();

            // A CustomFieldDataGridView supplies its stored Occupation list, which can differ from
            // the cell values if it was not rebuilt after a change; other grids are computed on
            // each call.
            if (cell.DataGridView is CustomFieldDataGridView custom)
            {
                occupationMatrix = custom.Occupation;
            }
            else
            {
                occupationMatrix = cell.DataGridView.GetProperties().OccupationMatrix();
            }

            EFieldOccupation result = EFieldOccupation.Unknown;
            // Sorting by the enum value picks the smallest occupation type when several fields
            // cover the cell.
            var occupation = occupationMatrix
                .Where(x => x.OccupationType != EFieldOccupation.Unknown && x.RowIndex == cell.RowIndex && x.ColumnIndex == cell.ColumnIndex)
                .OrderBy(x => x.OccupationType)
                .FirstOrDefault();

            if (occupation != null)
            {
                return occupation.OccupationType;
            }

            return result;
        }

        /// <summary>
        /// This methode returns if this cell which is clicked/or requests the focus has an occupation type.
        /// </summary>
        /// <param name="cell">DataGridViewCell with the clicked cell would be returned</param>
        /// <param name="occupationType">Occupation type to check</param>
        /// <returns>true if the requested occupationtype is at the current cell position</returns>
        public static bool HasOccuptaionType(this DataGridViewCell cell, EFieldOccupation occupationType)
        {
            if (cell == null)
            {
                return false;
            }

            List<CustomFieldOccupation> occupationMatrix = new List<CustomFieldOccupation>();

            if (cell.DataGridView is CustomFieldDataGridView custom)
            {
                occupationMatrix = custom.Occupation;
            }
            else
            {
                occupationMatrix = cell.DataGridView.GetProperties().OccupationMatrix();
            }
            
            return occupationMatrix.Any(x => (x.OccupationType == occupationType) && (x.RowIndex == cell.RowIndex) && (x.ColumnIndex == cell.ColumnIndex));
        }

        /// <summary>
        /// This methode checks, if a visible field with the requested occupation type can be found at this cell position.
        /// </summary>
        /// <param name="cell">cell to check</param>
        /// <param name="occupationType">occupation type to check</param>
        /// <returns>true if a visible field with the requested occupation type was found at the current position</returns>
        public static bool IsVisible(this DataGridViewCell cell, EFieldOccupation occupationType)
        {
            if (cell == null)
            {
                return false;
            }

            List<CustomFieldOccupation> occupationMatrix = new List<CustomFieldOccupation>();

            if (cell.DataGridView is CustomFieldDataGridView custom)
            {
                occupationMatrix = custom.Occupation;
            }
            else
            {
                occupationMatrix = cell.DataGridView.GetProperties().OccupationMatrix();
            }
            
            bool isVisible = false;

            foreach (var occupation in occupationMatrix.Where(x => x.OccupationType == occupationType && x.RowIndex == cell.RowIndex && x.ColumnIndex == cell.ColumnIndex))
            {
                // GetProperties scans the whole grid for each matching entry, so cost grows with
                // grid size times overlaps.
                if (cell.DataGridView.GetProperties().Any(x => x.DatabaseId == occupation.HostFieldId && x.IsVisible))
                {
                    isVisible = true;
                }
            }
            return isVisible;
        }
    }

}
