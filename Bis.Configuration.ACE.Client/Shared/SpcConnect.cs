using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace Bis.Configuration.ACE.Shared
{
    /// <summary>
    /// The system parameter store of ACEInterfaces. Each parameter is a registry key
    /// HKLM\SOFTWARE\Obnevio\SPS\&lt;process space&gt;\&lt;key&gt;\&lt;topic&gt; with the values @value,
    /// @type, @description and @readonly, the layout in which UserControlPinCode adds IDENTPINLEN.
    /// A parameter of a workstation lies under ...\&lt;process space&gt;\Workstations\&lt;name&gt;\.
    /// The process space is PROCESS_SPACE, else DEFAULT, as UserControlPinCode takes it.
    /// </summary>
    public class SpcConnect
    {
        /// <summary>
        /// The store's parameters with their defaults ("key;topic;type;value;description" lines),
        /// written into a process space that has none yet.
        /// </summary>
        private const string ParametersResource = "Bis.Configuration.ACE.Shared.SpcParameters.csv";

        /// <summary>
        /// The workstation whose parameters are read and written; none for the global ones.
        /// </summary>
        public string Workstation { get; set; }

        public string GetStringPar(string key, string topic)
        {
            return Convert.ToString(GetPar(key, topic));
        }

        public int GetInt32Par(string key, string topic)
        {
            return Convert.ToInt32(GetPar(key, topic));
        }

        public bool GetBooleanPar(string key, string topic)
        {
            object value = GetPar(key, topic);
            bool flag;
            if (value is string text && bool.TryParse(text, out flag))
            {
                return flag;
            }
            return Convert.ToInt32(value) != 0;
        }

        /// <summary>
        /// Writes the value, creating the parameter where it is missing; a flag is kept as 0 or 1.
        /// </summary>
        public void SetPar(string key, string topic, object value)
        {
            using (RegistryKey space = OpenProcessSpace(true))
            using (RegistryKey parameter = space.CreateSubKey(ParameterPath(key, topic)))
            {
                parameter.SetValue("@value", value is bool flag ? (flag ? 1 : 0) : value);
            }
        }

        /// <summary>
        /// Opens the store, writing its parameters into a process space that has none yet.
        /// </summary>
        internal void Open()
        {
            OpenProcessSpace(false).Dispose();
        }

        private object GetPar(string key, string topic)
        {
            using (RegistryKey space = OpenProcessSpace(false))
            using (RegistryKey parameter = space.OpenSubKey(ParameterPath(key, topic)))
            {
                object value = parameter == null ? null : parameter.GetValue("@value");
                if (value == null)
                {
                    throw new KeyNotFoundException(string.Format("System parameter {0}/{1} not found", key, topic));
                }
                return value;
            }
        }

        private string ParameterPath(string key, string topic)
        {
            string path = key + "\\" + topic;
            return string.IsNullOrEmpty(Workstation) ? path : "Workstations\\" + Workstation + "\\" + path;
        }

        private static RegistryKey OpenProcessSpace(bool writable)
        {
            string processSpace = Environment.GetEnvironmentVariable("PROCESS_SPACE");
            if (string.IsNullOrEmpty(processSpace))
            {
                processSpace = "DEFAULT";
            }
            string path = "SOFTWARE\\Obnevio\\SPS\\" + processSpace;
            using (RegistryKey machine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                RegistryKey space = machine.OpenSubKey(path, writable);
                if (space == null)
                {
                    space = machine.CreateSubKey(path, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    WriteParameters(space);
                }
                return space;
            }
        }

        private static void WriteParameters(RegistryKey space)
        {
            using (Stream stream = typeof(SpcConnect).Assembly.GetManifestResourceStream(ParametersResource))
            using (StreamReader reader = new StreamReader(stream))
            {
                reader.ReadLine();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] fields = line.Split(';');
                    if (fields.Length < 5)
                    {
                        continue;
                    }
                    using (RegistryKey parameter = space.CreateSubKey(fields[0] + "\\" + fields[1]))
                    {
                        parameter.SetValue("@description", fields[4], RegistryValueKind.String);
                        parameter.SetValue("@type", new byte[] { (byte)fields[2][0], 0x00 }, RegistryValueKind.Binary);
                        parameter.SetValue("@value", fields[2] == "S" ? (object)fields[3] : Convert.ToInt32(fields[3]));
                    }
                }
            }
        }
    }
}
