/*
 * Lets the user pick a folder on the machine that hosts a SQL Server instance, by running
 * xp_fixeddrives and xp_subdirs over the connection stored by SetSQLInstance, which must therefore
 * be called before the form is shown. Load adds one tree node per drive and records that drive's
 * free-space figure in m_RootInfo. BeforeExpand fills a node's subfolders on demand. Selecting a
 * node puts its full path into the read-only text box that SelectedFolder returns. WriteLine sends
 * diagnostics to the console and, unless IsLogDisabled, to a log file.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Bis.Core;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Bis.SQL
{
    public partial class SQLInstanceFolderBrowser : Form
    {
        /// <summary>
        /// The text is the selected node's Name, a full path ending in a backslash, such as
        /// "C:\Data\".
        /// </summary>
        public string SelectedFolder { get { return textSelected.Text; } }

        public int SelectedFolderFreeSize
        {
            get 
            {
                // Keeps the text up to and including the first backslash, so "C:\Data\Logs\" gives
                // "C:\", the same key form Load used. A node must be selected first, since an
                // empty text gives an empty key that the dictionary lookup rejects.
                var root = SelectedFolder.Substring(0, SelectedFolder.IndexOf('\\') + 1);
                // Returns the second column of the xp_fixeddrives row for that drive.
                return m_RootInfo[root];
            }
        }
        public static bool IsLogDisabled
        {
            get
            {
                // A value set through the setter stands; else the flag comes from the registry.
                if (_isLogDisabledSet)
                    return _isLogDisabled;
                // Starts from false, so a missing key, a missing value, an unparsable value or any
                // exception while reading all leave logging enabled.
                _isLogDisabled = false;
                try
                {
                    string key = "SOFTWARE\\Security Systems\\Platform\\ITSec";
                    string val = "LogDisabled";

                    using (RegistryKey registry_key = Registry.LocalMachine.OpenSubKey(key))
                    {
                        bool result;
                        if(registry_key != null && registry_key.GetValue(val) != null)
                        {
                            // The value must read as a bool string such as "True"; a DWORD 1
                            // becomes "1", which fails TryParse and leaves the flag false.
                            if(bool.TryParse(Convert.ToString(registry_key.GetValue(val)), out result))
                            {
                                _isLogDisabled = result;
                            }
                        }
                    }
                }
                catch (Exception)
                {}
                return _isLogDisabled;
            }
            // Once set, the registry is no longer read for the rest of the process, because the
            // flag is static.
            set
            {
                _isLogDisabled = value;
                _isLogDisabledSet = true;
            }
        }


        /// <summary>
        /// Shared by both SetSQLInstance overloads and the tree handlers, which run their commands
        /// on it.
        /// </summary>
        private SqlConnection m_SqlConnection;
        private static bool _isLogDisabled;
        private static bool _isLogDisabledSet;
        /// <summary>
        /// Maps a drive root such as "C:\" to its free-space figure; filled only in Load.
        /// </summary>
        private readonly Dictionary<string, int> m_RootInfo = new Dictionary<string, int>();

        public SQLInstanceFolderBrowser()
        {
            InitializeComponent();
        }


        #region Public methods


        /// <summary>
        /// Set SQL Instance name
        /// </summary>
        /// <param name="sqlConnection">SQL Instance connection</param>
        public bool SetSQLInstance(SqlConnection sqlConnection)
        {
            WriteLine($"SetSQLInstance: with sqlConnection");
            try
            {
                m_SqlConnection = sqlConnection;
                // A connection that is already open is used as it is.
                if (m_SqlConnection.State == ConnectionState.Closed)
                    m_SqlConnection.Open();

                WriteLine("SetSQLInstance: connection is ok!");
                // infoDescr's text from resources is used as a format string, with the server's
                // DataSource filling its placeholder.
                infoDescr.Text = string.Format(infoDescr.Text, m_SqlConnection.DataSource);
            }
            catch (SqlException ex)
            {
                WriteLine("SetSQLInstance: exception - " + ex.Message);
                // Only SqlException is turned into false; any other exception reaches the caller.
                BisLogger.Instance.WriteError("Can not connect to given SQL Instance {0}.\n{1}", m_SqlConnection.DataSource, ex.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Set SQL Instance name
        /// </summary>
        /// <param name="instance">SQL Instance name</param>
        /// <param name="user">User name</param>
        /// <param name="password">Password for user name</param>
        public bool SetSQLInstance(string instance, string user, string password)
        {
            WriteLine($"SetSQLInstance: instance={instance}, user={user}");
            try
            {
                // Builds a SQL login connection from the instance, user and password.
                SqlConnectionStringBuilder connectionStringBuilder = new SqlConnectionStringBuilder()
                {
                    DataSource = instance,
                    UserID = user,
                    Password = password,
                };

                m_SqlConnection = new SqlConnection(connectionStringBuilder.ConnectionString);
                m_SqlConnection.Open();
                WriteLine("SetSQLInstance: connection is ok!");
                infoDescr.Text = string.Format(infoDescr.Text, instance);
            }
            catch (SqlException ex)
            {
                WriteLine("SetSQLInstance: exception - " + ex.Message);
                BisLogger.Instance.WriteError("Can not connect to SQL Instance {0}.\n{1}", instance, ex.Message);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Set Title of dialog
        /// </summary>
        /// <param name="title">Dialog title</param>
        public void SetTitle(string title)
        {
            // An empty title keeps the title from resources.
            if (title.Length > 0)
                Text = title;
        }

        #endregion


        #region GUI events delegates

        private void SQLInstanceFolderBrowser_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Esc pressed
            if (e.KeyChar == 27)
            {
                // KeyPreview is on in the designer, so Esc reaches the form even when a child
                // control has focus.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        #endregion


        #region Private methods


        /// <summary>
        /// Form loaded
        /// </summary>
        private void SQLInstanceFolderBrowser_Load(object sender, EventArgs e)
        {
            WriteLine("SQLInstanceFolderBrowser_Load: try to execute xp_fixeddrives");
            try
            {
                // Each row of xp_fixeddrives holds a drive letter and a free-space number.
                var sqlCmd = new SqlCommand("xp_fixeddrives", m_SqlConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };
                using (SqlDataReader dataReader = sqlCmd.ExecuteReader())
                {
                    WriteLine("SQLInstanceFolderBrowser_Load: reader is ok!");

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            // A letter "C" becomes "C:\", which serves as the node key, the node
                            // text and the m_RootInfo key.
                            var drive = dataReader[0]?.ToString() + ":\\";
                            WriteLine($"SQLInstanceFolderBrowser_Load: drive={drive}");
                            // The cast needs the column to hold an int, and a repeated drive
                            // letter would make Add throw; neither is a SqlException, so the catch
                            // below does not handle them.
                            var size = (int)dataReader[1];
                            m_RootInfo.Add(drive, size);
                            WriteLine($"SQLInstanceFolderBrowser_Load: add node:{drive}");

                            TreeNode tn = m_TreeView.Nodes.Add(drive, drive, 0);
                            WriteLine("SQLInstanceFolderBrowser_Load: add empty node");
                            // An empty child makes the node show an expand button before its
                            // subfolders are read.
                            tn.Nodes.Add("", "");
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                WriteLine($"SQLInstanceFolderBrowser_Load: exception - {ex.Message}");
                BisLogger.Instance.WriteError("Error to execute xp_fixeddrives.\n{0}", ex.Message);
                // Abort tells the caller the server query failed, as opposed to a user Cancel.
                DialogResult = DialogResult.Abort;
                Close();
            }
            WriteLine("SQLInstanceFolderBrowser_Load: add test node!");
        }

        private void m_TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                // Removes the placeholder, or children from an earlier expand, so each expand
                // queries the server again.
                e.Node.Nodes.Clear();
                WriteLine($"m_TreeView_BeforeExpand: {e.Node.Name}");

                var sqlCmd = new SqlCommand("EXEC xp_subdirs @dir", m_SqlConnection)
                {
                    CommandType = CommandType.Text
                };
                // The node's Name is the full path, passed as a parameter rather than spliced into
                // the SQL text.
                sqlCmd.Parameters.AddWithValue("@dir", e.Node.Name);
                using (SqlDataReader dataReader = sqlCmd.ExecuteReader())
                {
                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            string dir = dataReader[0].ToString();
                            // The child key is the parent path plus the folder plus a backslash,
                            // e.g. "C:\" and "Data" give "C:\Data\", and a blank child again marks
                            // it as expandable.
                            e.Node.Nodes.Add(e.Node.Name + dir + @"\", dir, 0).Nodes.Add(new TreeNode());
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                BisLogger.Instance.WriteError("Error to execute xp_subdirs.\n{0}", ex.Message);
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        private void m_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            WriteLine($"m_TreeView_AfterSelect: selected {e.Node.Name}");
            // Uses the node's Name, the full path, rather than its display text.
            textSelected.Text = e.Node.Name;
        }


        #endregion


        private static void WriteLine(string message)
        {
            // Each call checks IsLogDisabled, which reads the registry again unless the setter was
            // used.
            if(IsLogDisabled == false)
            {
                FileInfo fi = new FileInfo(@"c:\S3k_logging\SQLInstanceFolderBrowser\SQLInstanceFolderBrowser.log");
                if (fi.Directory != null && !fi.Directory.Exists)
                    fi.Directory.Create();
                // Opens the file in append mode with UTF-8, once per message.
                using (StreamWriter file = new StreamWriter(@"c:\S3k_logging\SQLInstanceFolderBrowser\SQLInstanceFolderBrowser.log", true, Encoding.UTF8))
                {
                    file.WriteLine(message);
                    file.Close();
                }
            }
            // Console output happens whether or not file logging is disabled.
            Console.WriteLine(message);
        }
    }
}
