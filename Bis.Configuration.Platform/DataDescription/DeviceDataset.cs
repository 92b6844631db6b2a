/*
 * Wraps a single Device table in a typed DataSet, so callers build, find and read device rows
 * through typed members instead of column names. The table's constructor defines the columns and
 * makes DeviceId the primary key. The three overrides make every row the table creates, clones or
 * copies a DeviceRow, which keeps the casts in NewDeviceRow, FindByDeviceId and enumeration valid.
 * DeviceRow's properties read and write the same columns by name.
 */
using System;
using System.Collections;
using System.Data;

namespace Bis.Configuration.Platform.DataDescription
{
    /// <summary>
    /// Typed DataSet of devices (the OPC tree the device change messages describe): one Device
    /// row per device, keyed by DeviceId, with its OPC item path and its place in the hierarchy.
    /// </summary>
    public class DeviceDataset : DataSet
    {
        public DeviceDataset()
        {
            DataSetName = "DeviceDataset";
            Device = new DeviceDataTable();
            Tables.Add(Device);
        }

        public DeviceDataTable Device { get; }

        public class DeviceDataTable : DataTable, IEnumerable
        {
            public DeviceDataTable()
                : base("Device")
            {
                DataColumn deviceId = Columns.Add("DeviceId", typeof(string));
                Columns.Add("DisplayName", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Hierarchy", typeof(string));
                Columns.Add("OPCItemPathId", typeof(string));
                Columns.Add("SubscriptionType", typeof(string));
                Columns.Add("DetectorTypeId", typeof(int));
                Columns.Add("ParentDeviceId", typeof(string));
                // Setting the key makes DeviceId unique and non-null, so AddDeviceRow throws on a
                // duplicate or missing id, and FindByDeviceId can look rows up by it.
                PrimaryKey = new[] { deviceId };
            }

            public DeviceRow NewDeviceRow()
            {
                return (DeviceRow)NewRow();
            }

            public void AddDeviceRow(DeviceRow row)
            {
                Rows.Add(row);
            }

            public DeviceRow FindByDeviceId(string deviceId)
            {
                // Rows.Find returns null when no row has that key, and the cast passes the null
                // through to the caller.
                return (DeviceRow)Rows.Find(deviceId);
            }

            public IEnumerator GetEnumerator()
            {
                // Yields every row in Rows, including rows marked Deleted, whose fields can't be
                // read through the indexer, so check RowState before reading a row.
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Lets Clone and Copy of this table produce a DeviceDataTable rather than a plain
            /// DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DeviceDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DeviceRow);
            }

            /// <summary>
            /// NewRow builds its rows here, which is why the cast in NewDeviceRow succeeds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DeviceRow(builder);
            }
        }

        public class DeviceRow : DataRow
        {
            internal DeviceRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the raw field, so reading a column that holds DBNull throws
            /// InvalidCastException. Only DetectorTypeId and ParentDeviceId have setters that clear
            /// them to null.
            /// </summary>
            public string DeviceId
            {
                get { return (string)this["DeviceId"]; }
                set { this["DeviceId"] = value; }
            }

            public string DisplayName
            {
                get { return (string)this["DisplayName"]; }
                set { this["DisplayName"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public string Hierarchy
            {
                get { return (string)this["Hierarchy"]; }
                set { this["Hierarchy"] = value; }
            }

            public string OPCItemPathId
            {
                get { return (string)this["OPCItemPathId"]; }
                set { this["OPCItemPathId"] = value; }
            }

            public string SubscriptionType
            {
                get { return (string)this["SubscriptionType"]; }
                set { this["SubscriptionType"] = value; }
            }

            public int DetectorTypeId
            {
                get { return (int)this["DetectorTypeId"]; }
                set { this["DetectorTypeId"] = value; }
            }

            public string ParentDeviceId
            {
                get { return (string)this["ParentDeviceId"]; }
                set { this["ParentDeviceId"] = value; }
            }

            public void SetDetectorTypeIdNull()
            {
                this["DetectorTypeId"] = DBNull.Value;
            }

            public void SetParentDeviceIdNull()
            {
                this["ParentDeviceId"] = DBNull.Value;
            }
        }
    }
}
