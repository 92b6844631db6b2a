namespace Bis.Configuration.ACE.Client.CustomFields.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Bis.Configuration.ACE.Client.CustomFields.Configurartion;
    using Bis.Configuration.ACE.Client.CustomFields.Interfaces;
    using log4net;
    /// <summary>
    /// Class to access ICustomFieldTypeConfig to obtain definitions for custom field types.
    /// </summary>
    public static class CustomFieldTypes
    {
        /// <summary>Backing store for custom field types.</summary>
        private static List<CustomFieldType> m_listFieldTypes = new List<CustomFieldType>();

        /// <summary>Logger.</summary>
        private static ILog s_Logger = LogManager.GetLogger(typeof(CustomFieldTypes));

        /// <summary>
        /// Static constructor. ICustomFieldTypeConfig is scanned for all implementing classes and their custom field types are added to the
        /// list of custom field types.
        /// </summary>
        static CustomFieldTypes()
        {
            // Same startup as CustomFieldHosts: base configuration only when this assembly's types
            // fail to load, otherwise every ICustomFieldTypeConfig implementation is asked.
            m_listFieldTypes.Clear();
            try
            {
                Assembly.GetExecutingAssembly().GetTypes();
            }
            catch (ReflectionTypeLoadException)
            {
                CustomFieldTypeBaseConfiguration customFieldBaseConfig = new CustomFieldTypeBaseConfiguration();
                customFieldBaseConfig.AppendCustomFieldTypes(ref m_listFieldTypes);
                return;
            }

            try
            {
                foreach (var type in CustomFieldHosts.GetAllTypesWithInterface(System.AppDomain.CurrentDomain, typeof(ICustomFieldTypeConfig)))
                {
                    try
                    {
                        // Only types that can be created from the executing assembly by full name
                        // contribute; others fail in the try and are skipped.
                        object theClass = Assembly.GetExecutingAssembly().CreateInstance(typeName: type.FullName);

                        ((ICustomFieldTypeConfig)theClass).AppendCustomFieldTypes(ref m_listFieldTypes);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Console.WriteLine(ex.Message);
            }
        }

        public static List<CustomFieldType> CustomFields
        {
            // Returns a copy of the list; the type objects inside are shared, so callers should
            // Clone before changing one.
            get { return new List<CustomFieldType>(m_listFieldTypes); }
        }

        /// <summary>
        /// This methode returns the first matching control type that has the same control type, same attached column name.
        /// For example: to field with the same control type, to field with the same control type and column name.
        /// 
        /// </summary>
        /// <param name="list">List to search in</param>
        /// <param name="controlType">ECustomFieldControlTypes to search for</param>
        /// <param name="attachedColumn">Database column name o search for</param>
        /// <returns>CustomFieldType which matches both.</returns>
        public static CustomFieldType GetMatchingType(this List<CustomFieldType> list, ECustomFieldControlTypes controlType, string attachedColumn = null)
        {
            CustomFieldType customFieldType = null;

            // When a single type has this control type it is returned even if its column name
            // differs from attachedColumn.
            var types = list.Where(x => x.ControlType == controlType).ToList();

            if (types.Count() == 1)
            {
                customFieldType = types.First();
            }
            else if (!string.IsNullOrEmpty(attachedColumn))
            {
                // Column names are compared ignoring case, so "NAME" matches "name".
                customFieldType = types.FirstOrDefault(x => (null != x.TargetColumnName) && (x.TargetColumnName.ToUpper() == attachedColumn.ToUpper()));
            }
            else
            {
                // Without a column name only a generic type that is bound to no column is chosen;
                // null if none exists.
                customFieldType = types.FirstOrDefault(x => x.TargetColumnName == null);
            }

            return customFieldType;
        }

    }
}
