using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Bis.Configuration.ACE.Shared
{
    public partial class ACEInterfaces
    {
        /// <summary>
        /// The detector types of the OPC devices, from the ACE database: DetectorTypes (a type's id
        /// by its family and type) and DetectorTypeDetectors (the detectors each device of a type
        /// has below it). Family and type match in any case.
        /// </summary>
        public static class OpcDevices
        {
            /// <summary>
            /// The id of the detector type; 0 for a family and type the database doesn't know.
            /// </summary>
            public static int GetDetectorIdOfFamilyAndType(string family, string type)
            {
                DataRow detectorType = TypesOf(family, type).FirstOrDefault();
                return detectorType == null ? 0 : (int)detectorType["DetectorTypeId"];
            }

            public static List<string> GetUniqueDetectorsOfFamilyAndType(string family, string type)
            {
                int[] ids = TypesOf(family, type).Select(t => (int)t["DetectorTypeId"]).ToArray();
                DataTable detectors = new DataTable();
                new ACEInterfaces().DBConnect.LoadTable(detectors, "DetectorTypeDetectors", "DetectorTypeId, Detector", null, "Detector", false);
                return detectors.Rows.Cast<DataRow>().Where(d => ids.Contains((int)d["DetectorTypeId"]))
                    .Select(d => (string)d["Detector"]).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            }

            private static IEnumerable<DataRow> TypesOf(string family, string type)
            {
                DataTable types = new DataTable();
                new ACEInterfaces().DBConnect.LoadTable(types, "DetectorTypes", "DetectorTypeId, Family, Type", null);
                return types.Rows.Cast<DataRow>().Where(t => string.Equals((string)t["Family"], family, StringComparison.OrdinalIgnoreCase)
                    && string.Equals((string)t["Type"], type, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
