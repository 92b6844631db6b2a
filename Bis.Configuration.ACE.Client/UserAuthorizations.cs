/*
 * Checks the current operator's rights for one dialog or storage-unit identifier. The check runs
 * against a table of app items that is loaded once from the database and shared by all instances
 * through static fields. Initialize finds the operator's userid and the order number of the
 * 'CfgBrwsItems' root item, then loads each item from that order on whose rights contain the view
 * code. IsAuthorized finds the row whose shortname matches and caches its rights string, but only
 * if the item's parent row is also loaded. The other Is*Authorized methods test that cached string
 * for digit codes. A counter raised by each constructor and lowered by the finalizer clears the
 * shared state when it reaches zero.
 */
using System;
using System.Data;
using log4net;
using System.Reflection;

using Bis.Configuration.ACE.Shared;

namespace Bis.Configuration.ACE.Client
{
	public class UserAuthorizations
	{
		#region Private fields

		/// <summary>
		/// Rights are a string of these digit codes, tested with IndexOf, so order and separators
		/// do not matter: "013" means view, update and delete.
		/// </summary>
		private const string AUTH_VIEW = "0";
		private const string AUTH_UPDATE = "1";
		private const string AUTH_INSERT = "2";
		private const string AUTH_DELETE = "3";

		private string m_strShortname = "";
		/// <summary>
		/// Holds the matched row's rights after a successful IsAuthorized and is empty otherwise;
		/// the Is*Authorized methods call IsAuthorized again only while it is empty.
		/// </summary>
		private string m_strUserRights = "";
		
		/// <summary>
		/// These statics are shared by every instance, so the table loads once and is reused until
		/// the usage count falls to zero.
		/// </summary>
		private static string m_strUserId = "";
		private static string m_strParentOrderNo = "";
		private static DataTable dtUserAuthorizations = null;
		/// <summary>
		/// Counts instances constructed but not yet finalized.
		/// </summary>
		private static int m_iUsageCount = 0;

		private ACEInterfaces m_aceItfs = new ACEInterfaces();
		private static readonly ILog s_log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Public properties and methods

		/// <summary>
		/// constructor of class UserAuthorizations
		/// </summary>
		/// <param name="strShortname">
		///		Identifier.<br/>
		///		It should be the category of a storage unit or the SHORTNAME of a DIALOG.
		/// </param>
		public UserAuthorizations(string strShortname)
		{
			m_strShortname = strShortname;
			m_iUsageCount ++;
		}

		/// <summary>
		/// destructor of class UserAuthorizations
		/// </summary>
		~UserAuthorizations()
		{
			// Runs on the finalizer thread whenever the garbage collector reclaims an instance, so
			// the reset happens at no fixed time.
			m_iUsageCount --;
			if (m_iUsageCount == 0)
			{
				if (dtUserAuthorizations != null)
				{
					dtUserAuthorizations.Dispose();
					dtUserAuthorizations = null;
				}
				m_strUserId = "";
				m_strParentOrderNo = "";
			}
		} // End Destructor

		/// <summary>
		/// Check for authorization.<br/>
		/// Authorization is checked with identifier which was specified at constructor.
		/// </summary>
		/// <returns>Is authorized</returns>
		public bool IsAuthorized()
		{
			try
			{
				// If loading failed, the table stays null, the foreach throws, and the catch turns
				// that into false.
				this.Initialize();
				foreach (DataRow dr in dtUserAuthorizations.Rows)
				{
					if (dr["shortname"].ToString().ToUpperInvariant() == m_strShortname.ToUpperInvariant())
					{
						m_strUserRights = dr["rights"].ToString();
						// Builds a DataTable.Select expression such as itemid='42' to look for the
						// parent row among the loaded items.
						string filter = string.Format("{0}='{1}'", "itemid", dr["parentid"].ToString());
						DataRow[] drs = dtUserAuthorizations.Select(filter);
						// The item counts only if its parent also passed the view filter;
						// otherwise access is denied even though the item itself matched.
						if (drs.Length != 0)
						{
							if (s_log.IsInfoEnabled)
							{
								string shortname = drs[0]["shortname"].ToString();
								string rights = drs[0]["rights"].ToString();
								s_log.InfoFormat("Operator {0} has rights {1} for {2} and {3} for parent {4}",
									ACEInterfaces.OperatorName, m_strUserRights, m_strShortname.ToUpperInvariant(), rights, shortname);
							}
							// Returns on the first matching row, so later rows with the same
							// shortname are never examined.
							return true;
						}
						else
						{
							if (s_log.IsInfoEnabled)
							{
								s_log.InfoFormat("No parent found, but Operator {0} has rights {1} for {2}",
									ACEInterfaces.OperatorName, m_strUserRights, m_strShortname.ToUpperInvariant());
							}
							m_strUserRights = "";
							return false;
						}
					}
				}
				m_strUserRights = "";
				if (s_log.IsInfoEnabled)
				{
					s_log.InfoFormat("User {0} is not authorized to run dialog {1} !)",
						ACEInterfaces.OperatorName, m_strShortname.ToUpperInvariant());
				}
				return false;
			}
			catch (Exception exc)
			{
				if (s_log.IsErrorEnabled)
				{
					string message = string.Format("An error occurred on checking user ({0}) authorization!", ACEInterfaces.OperatorName);
					s_log.Error(message, exc);
				}
				// Any failure, including a table that is still null, denies access.
				m_strUserRights = "";
				return false;
			}
		} // End IsAuthorized

		/// <summary>
		/// Check for VIEW-Only-Authorization.
		/// </summary>
		/// <returns>VIEW-Only-Authorized</returns>
		public bool IsViewOnlyAuthorized()
		{
			// Example: rights "0" returns true, while "01" returns false at the update check.
			if (string.IsNullOrEmpty(m_strUserRights) && !this.IsAuthorized()) return false;
			if (-1 == m_strUserRights.IndexOf(AUTH_VIEW)) return false;
			if (-1 < m_strUserRights.IndexOf(AUTH_UPDATE)) return false;
			if (-1 < m_strUserRights.IndexOf(AUTH_INSERT)) return false;
			if (-1 < m_strUserRights.IndexOf(AUTH_DELETE)) return false;
			return true;
		} // End IsViewOnlyAuthorized

		/// <summary>
		/// Check for VIEW-UPDATE-Authorization.
		/// </summary>
		/// <returns>VIEW-UPDATE-Authorized</returns>
		public bool IsUpdateAuthorized()
		{
			if (string.IsNullOrEmpty(m_strUserRights) && !this.IsAuthorized()) return false;
			if (-1 == m_strUserRights.IndexOf(AUTH_VIEW)) return false;
			// "-1 >=" means the code is absent, so "0" denies update and "01" grants it.
			if (-1 >= m_strUserRights.IndexOf(AUTH_UPDATE)) return false;
			return true;
		} // End IsUpdateAuthorized

		/// <summary>
		/// Check for VIEW-INSERT-Authorization.
		/// </summary>
		/// <returns>VIEW-INSERT-Authorized</returns>
		public bool IsInsertAuthorized()
		{
			if (string.IsNullOrEmpty(m_strUserRights) && !this.IsAuthorized()) return false;
			if (-1 == m_strUserRights.IndexOf(AUTH_VIEW)) return false;
			if (-1 >= m_strUserRights.IndexOf(AUTH_INSERT)) return false;
			return true;
		} // End IsInsertAuthorized

		/// <summary>
		/// Check for DELETE-Authorization.
		/// </summary>
		/// <returns>DELETE-Authorized</returns>
		public bool IsDeleteAuthorized()
		{
			if (string.IsNullOrEmpty(m_strUserRights) && !this.IsAuthorized()) return false;
			// Delete, like update and insert, also requires the view code.
			if (-1 == m_strUserRights.IndexOf(AUTH_VIEW)) return false;
			if (-1 >= m_strUserRights.IndexOf(AUTH_DELETE)) return false;
			return true;
		} // End IsDeleteAuthorized

		#endregion
		#region Private methods

		/// <summary>
		///		initialize
		/// </summary>
		private void Initialize()
		{
			try
			{
				// Once any instance has loaded the table, no database access happens until the
				// finalizer clears it.
				if (dtUserAuthorizations != null) return;

				DataTable dtUsers = new DataTable("Users");
				// select userid of operator
				string strFilter = "users.logonname = N'" + EscapeSqlLiteral(ACEInterfaces.OperatorName) + "'";
				m_aceItfs.DBConnect.LoadTable(dtUsers, "users", "userid", strFilter);
				// This throw is handled by the catch below, which leaves the table null.
				if (dtUsers.Rows.Count == 0)
					throw new Exception(string.Format(Properties.Resources.ERR_USER_NOT_FOUND, ACEInterfaces.OperatorName));

				m_strUserId = dtUsers.Rows[0]["userid"].ToString();
				if (s_log.IsDebugEnabled)
				{
					string message = string.Format("Current user: {0}; userid {1}", ACEInterfaces.OperatorName, m_strUserId);
					s_log.Debug(message);
				}

				DataTable dtItems = new DataTable("AppItems");
				// get authorization root app-item-shortname
				strFilter = "appitems.shortname = 'CfgBrwsItems'";
				m_aceItfs.DBConnect.LoadTable(dtItems, "appitems", "orderNo", strFilter);
				if (dtItems.Rows.Count == 0)
					throw new Exception(string.Format(Properties.Resources.ERR_CONFIGBROWSERAPPITEM_NOT_FOUND, "CfgBrwsItems", "appitems"));
				m_strParentOrderNo = dtItems.Rows[0]["orderNo"].ToString();

				dtUserAuthorizations = new DataTable("UserAuthorizations");

				// Joins items, user-to-profile links and profile rights, keeping items at or after
				// the root's OrderNo whose rights contain the view code, so every loaded row
				// grants at least viewing.
				strFilter = "userstoprofiles.userid = '" + m_strUserId + "' and appitems.OrderNo >= '" + m_strParentOrderNo
							+ "' and userrights.uprofileid = userstoprofiles.uprofileid and userrights.rights like '%" + AUTH_VIEW
							+ "%' and appItems.itemid = userrights.itemid";
				// These columns are the ones IsAuthorized reads: itemid, shortname, parentid and
				// rights.
				m_aceItfs.DBConnect.LoadTable(dtUserAuthorizations, "appitems, userstoprofiles, userrights",
					"appitems.itemid, appitems.shortname, appitems.parentid, userrights.rights", strFilter);

			}
			catch (Exception exc)
			{
				if (s_log.IsErrorEnabled)
				{
					string message = string.Format("An error occurred on checking user ({0}) authorization!", ACEInterfaces.OperatorName);
					s_log.Error(message, exc);
				}
				// Left null so that the next IsAuthorized call tries the load again.
				dtUserAuthorizations = null;
			}
		} // End Initialize

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles each single quote, so a'b becomes a''b; null passes through unchanged.
			return value == null ? null : value.Replace("'", "''");
		}

		#endregion
	} // End UserAuthorizations
} // End Bis.Configuration.ACE.Client
