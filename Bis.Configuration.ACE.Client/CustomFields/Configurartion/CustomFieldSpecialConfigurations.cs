/*
 * Loads name/value pairs for special custom field functions from a semicolon-separated
 * SpecialConfig.csv in the application directory. The static constructor reads the file once, on
 * first use of the class. ReadSpecialConfigurations can be called again to reload, and it clears
 * the cached list first. CreateTableFromCSV turns the file into a DataTable of strings, and rows
 * are kept only when both a DisplayName and a Value column exist. A missing or unreadable file
 * leaves the list empty instead of throwing.
 */
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;

using Bis.Configuration.ACE.Client.CustomFields.Entities;

namespace Bis.Configuration.ACE.Client.CustomFields.Configurartion
{
    public class CustomFieldSpecialConfigurations
    {
        /// <summary>
        /// Shared cache filled by ReadSpecialConfigurations; outside callers only ever get copies
        /// of it through SpecialConfigurations.
        /// </summary>
        private static List<CustomFieldSpecialConfiguration> m_listSpecialConfigurations;

        static CustomFieldSpecialConfigurations()
        {
            m_listSpecialConfigurations = new List<CustomFieldSpecialConfiguration>();
            ReadSpecialConfigurations();
        }

        public static List<CustomFieldSpecialConfiguration> SpecialConfigurations
        {
            // Returns a new list on each call, so callers cannot add or remove cached entries,
            // though the entries themselves are the same objects.
            get { return new List<CustomFieldSpecialConfiguration>(m_listSpecialConfigurations); }
        }

        public static int SpecialConfigurationsCount
        {
            // Reads the live cache count without copying the list.
            get { return m_listSpecialConfigurations.Count; }
        }

        public static void ReadSpecialConfigurations()
        {
            m_listSpecialConfigurations.Clear();

            string strFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SpecialConfig.csv");

            // With a debugger attached, the file is read from a fixed development folder instead
            // of the application base directory.
            if (Debugger.IsAttached)
            {
                strFilePath = Path.Combine(@"E:\BISACE_CardHolder\Cardholder-Replication-20160530\DEVELOPMENT\DMS\bin\Debug", "SpecialConfig.csv");
            }

            DataTable Data = CreateTableFromCSV(strFilePath);

            // A null table means the file was missing or reading failed, and the list then stays
            // empty.
            if (Data != null)
            {
                // Both columns are required, or the already cleared list stays empty; any other
                // columns in the file are ignored.
                if (!Data.Columns.Contains("DisplayName") || !Data.Columns.Contains("Value"))
                    return;

                foreach (DataRow r in Data.Rows)
                {
                    // Field<string> yields null for a line that had too few values: a line 'Badge'
                    // under the header 'DisplayName;Value' gives a null SpecialFunctionValue.
                    m_listSpecialConfigurations.Add(
                        new CustomFieldSpecialConfiguration
                        {
                            SpecialFunctionDisplayName = r.Field<string>("DisplayName"),
                            SpecialFunctionValue = r.Field<string>("Value")
                        }
                    );
                }
            }
        }

        /// <summary>
        /// The first non-empty line gives the column names, and every later non-empty line becomes
        /// one row of strings. Values are split on splitChar with no quote handling, so a separator
        /// inside a value starts a new column. Returns null when the file is absent or any
        /// exception occurs, including a repeated header name, which the column collection rejects.
        /// </summary>
        public static DataTable CreateTableFromCSV(string path, string tableName = "TableFromCSV", char splitChar = ';')
        {
            if (File.Exists(path))
            {
                DataTable data = new DataTable(tableName);

                try
                {
                    using (StreamReader reader = File.OpenText(path))
                    {
                        string line = null;
                        int nLineCount = 0;
                        do
                        {
                            line = reader.ReadLine();
                            // Empty lines are skipped and never counted, so blank lines before the
                            // header do not shift it. Whitespace-only lines are not empty and do
                            // count.
                            if (line != null && !string.IsNullOrEmpty(line))
                            {
                                nLineCount++;
                                if (nLineCount == 1)
                                {
                                    string[] stColumns = line.Split(splitChar);
                                    foreach (string stColumn in stColumns)
                                    {
                                        data.Columns.Add(new DataColumn(stColumn, typeof(string)));
                                    }
                                }
                                else
                                {
                                    DataRow row = data.NewRow();
                                    int colCount = 0;
                                    string[] stValues = line.Split(splitChar);

                                    foreach (string stItem in stValues)
                                    {
                                        // Surplus values are dropped: with two columns, 'A;1;x'
                                        // stores A and 1 only. Missing trailing values stay
                                        // DBNull.
                                        if (colCount >= data.Columns.Count)
                                            break;

                                        row[colCount] = stItem;

                                        colCount++;
                                    }
                                    data.Rows.Add(row);
                                }
                            }
                        } while (line != null);
                    }
                    return data;
                }
                catch (System.Exception ex)
                {
                    // The error is only written to the console, and the caller sees null.
                    System.Console.WriteLine(ex);
                }
            }
            return null;
        }
    }
}
