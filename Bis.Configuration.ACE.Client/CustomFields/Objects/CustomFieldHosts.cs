/*
 * Keeps a process-wide list of custom field hosts, each tied to a pane name. The static
 * constructor fills it from every loaded class implementing ICustomFieldHostConfig, found through
 * GetAllTypesWithInterface, or from the base configuration alone when the executing assembly's
 * types cannot be loaded. The first read of CustomHosts then merges the DialogElements table into
 * that list through UpdateFromDB, retrying on later reads until one succeeds. Callers get a copy
 * of the list, but the host objects in it are shared.
 */
namespace Bis.Configuration.ACE.Client.CustomFields.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
    using Bis.Configuration.ACE.Client.CustomFields.Entities;
    using Bis.Configuration.ACE.Client.CustomFields.Interfaces;
    using Bis.Configuration.ACE.Shared;
    using log4net;
    public static class CustomFieldHosts
    {
        /// <summary>Backing store for the list of custom field hosts.</summary>
        private static List<CustomFieldHost> m_listFieldHosts = new List<CustomFieldHost>();

        /// <summary>logger</summary>
        private static readonly ILog m_logger = LogManager.GetLogger(typeof(CustomFieldHosts));

        /// <summary>
        /// State variable wether the custom fields have already been read from the database.
        /// </summary>
        private static bool m_readFromDatabase = false;

        /// <summary>
        /// Class extender methode to get from the Appdomain of the client application all classes with are derivated
        /// from an interface.
        /// </summary>
        /// <param name="appDomain">Tthe application domain which should be scanned for classes</param>
        /// <param name="interfaceType">The methode returns those classes which implements these interface</param>
        /// <returns>list of types with interfaces</returns>
        public static List<System.Type> GetAllTypesWithInterface(this AppDomain appDomain, Type interfaceType)
        {
            // Collects each type, from every assembly loaded in the domain, whose interface list
            // contains interfaceType.
            List<System.Type> list = new List<Type>();
            try
            {
                if (appDomain != null)
                {
                    foreach (Assembly assembly in appDomain.GetAssemblies())
                    {
                        if (assembly != null)
                        {
                            // An assembly whose types cannot be read is reported on the console
                            // and skipped, so the scan goes on with the next one.
                            try
                            {
                                foreach (Type type in assembly.GetTypes())
                                {
                                    foreach (Type type2 in type.GetInterfaces())
                                    {
                                        if ((type2 == interfaceType) && !list.Contains(type))
                                        {
                                            list.Add(type);
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                Console.WriteLine(exception.Message);
                            }
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                // Errors outside a single assembly are shown in a message box, and the types found
                // so far are still returned.
                MessageBox.Show(exception2.Message);
            }
            return list;
        }


        /// <summary>
        /// static constructor which will be called once.
        /// </summary>
        static CustomFieldHosts()
        {
            m_listFieldHosts.Clear();

            // GetTypes is called only as a probe: if some type of the executing assembly cannot be
            // loaded, only the base configuration's hosts are added and the interface scan is
            // skipped.
            try
            {
                Assembly.GetExecutingAssembly().GetTypes();
            }
            catch (ReflectionTypeLoadException)
            {
                CustomFieldHostBaseConfiguration customFieldHostBaseConfiguration = new CustomFieldHostBaseConfiguration();
                customFieldHostBaseConfiguration.AppendCustomFieldHosts(ref m_listFieldHosts);
                return;
            }

            try
            {
                // Each implementing type is created by its full name from the executing assembly
                // and appends its hosts to the shared list; a type that fails to be created or to
                // append is reported on the console and the rest still run.
                foreach (var type in GetAllTypesWithInterface(System.AppDomain.CurrentDomain, typeof(ICustomFieldHostConfig)))
                {
                    try
                    {
                        object theClass = Assembly.GetExecutingAssembly().CreateInstance(typeName: type.FullName);

                        ((ICustomFieldHostConfig)theClass).AppendCustomFieldHosts(ref m_listFieldHosts);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure of the scan itself is shown and written to the console; hosts appended
                // before it stay in the list.
                MessageBox.Show(ex.Message);
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// This methode reads the available custom fields from the database. 
        /// This methode can be called only once during the lifetime of the application.
        /// </summary>
        /// <param name="aceInterface"> aceDatabaseInteface to read the definitions</param>
        /// <returns>state flag</returns>
        public static bool UpdateFromDB(ref ACEInterfaces aceInterface)
        {
            // Returns false without touching the host list or the read flag.
            if (aceInterface == null)
            {
                m_logger.Error("No database interface");
                return false;
            }

            try
            {
                // Read all dialog definitions
                DataTable tblDialogs = new DataTable("DialogElements");
                // Loads all rows of DialogElements; a load failure goes to the catch below and
                // returns false.
                aceInterface.DBConnect.LoadTable(tblDialogs, "DialogElements", "*", "");

                foreach (DataRow row in tblDialogs.Rows)
                {
                    // Rows with a null or empty PaneName are logged and skipped, since the pane
                    // name links a row to a host.
                    if (row.IsNull("PaneName"))
                    {
                        m_logger.Warn("Invalid pane name in table DialogElements");
                        continue;
                    }

                    string paneName = (string)row["PaneName"];

                    if (string.IsNullOrEmpty(paneName))
                    {
                        m_logger.Warn("Invalid pane name in table DialogElements");
                        continue;
                    }

                    // The exact, case-sensitive pane name selects an existing host to update; an
                    // unknown name adds a new host, so rows with the same name merge into one
                    // host, later rows overwriting earlier values.
                    CustomFieldHost host = m_listFieldHosts.FirstOrDefault(x => x.TargetPaneName == paneName);

                    if (host == null)
                    {
                        host = new CustomFieldHost { TargetPaneName = paneName };
                        m_listFieldHosts.Add(host);
                    }

                    // Without DisplayText the pane name doubles as the shown name.
                    if (!row.IsNull("DisplayText"))
                    {
                        host.Name = (string)row["DisplayText"];
                    }
                    else
                    {
                        host.Name = host.TargetPaneName;
                    }

                    // ModuleId, NumColumns, NumRows and TabIndex only overwrite a host's value
                    // when the column is non-null; otherwise the earlier value stays.
                    if (!row.IsNull("ModuleId"))
                    {
                        host.TargetDialogId = (string)row["ModuleId"];
                    }

                    // IsTab and IsHeader are int flags where any non-zero value counts as set.
                    // Header is checked after tab, so a row marked as both ends with Width 769; a
                    // row marked as neither keeps its earlier Width.
                    if (!row.IsNull("IsTab") && (int)row["IsTab"] != 0)
                    {
                        host.IsTab = true;
                        host.Width = 1040;
                    }
                    else
                    {
                        host.IsTab = false;
                    }

                    if (!row.IsNull("IsHeader") && (int)row["IsHeader"] != 0)
                    {
                        host.IsHeader = true;
                        host.Width = 769;
                    }
                    else
                    {
                        host.IsHeader = false;
                    }

                    if (!row.IsNull("NumColumns"))
                    {
                        // These casts require Int16 columns; another stored type throws and aborts
                        // the rest of the update.
                        host.NumColumns = (short)row["NumColumns"];
                    }

                    if (!row.IsNull("NumRows"))
                    {
                        host.NumRows = (short)row["NumRows"];
                    }

                    if (!row.IsNull("TabIndex"))
                    {
                        host.TabIndex = (short)row["TabIndex"];
                    }
                }

                // The flag is set only after every row is processed; an exception midway leaves
                // the hosts already merged but returns false and keeps the flag unset.
                m_readFromDatabase = true;
                return true;
            }
            catch (Exception ex)
            {
                m_logger.Error(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// This methode returns the available custom fields (database or internet bie class configuration)
        /// </summary>
        /// <returns>list of custom fields host definitions</returns>
        public static List<CustomFieldHost> CustomHosts
        {
            get
            {
                // Until one update succeeds, each read tries the database again, but only when a
                // connection is possible; otherwise the hosts from the configuration classes are
                // returned.
                if (!m_readFromDatabase)
                {
                    // Read the custom field elements from database
                    ACEInterfaces aceInterface = new ACEInterfaces();
                    if (aceInterface.CanConnectToDB())
                    {
                        UpdateFromDB(ref aceInterface);
                    }
                }

                // The copy keeps callers from changing the shared list itself; an empty list is
                // logged as an error and returned as a new empty list.
                if (m_listFieldHosts.Count > 0)
                {
                    return new List<CustomFieldHost>(m_listFieldHosts);
                }
                else
                {
                    m_logger.Error("No hosts for custom fields");
                    return new List<CustomFieldHost>();
                }
            }
        }

    }  // end public static class CustomFieldHosts

}
