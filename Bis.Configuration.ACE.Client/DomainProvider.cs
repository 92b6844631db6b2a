/*
 * Resolves the local workstation's domain number once and caches it as a string for building
 * domain-filtered SQL. The Hierarchy table row for this machine is tried first, then the
 * GLOBAL/DOMAIN system parameter. Clear drops the cache so that the next read resolves it again.
 */
using System;
using System.Data;
using Bis.Configuration.ACE.Shared;
using log4net;

public static class DomainProvider
{
    private static String m_domain;

    /// <summary>
    /// Gets the local ACE Workstation's Domain.
    /// </summary>
    public static string LocalDomain
    {
        get
        {
            // If both lookups fail, the value stays null and each later read retries them.
            if (string.IsNullOrEmpty(m_domain))
            {
                ACEInterfaces itfs = new ACEInterfaces();
                try
                {
                    string machName = System.Environment.MachineName.ToUpper();
                    System.Data.DataTable tblDomain = new System.Data.DataTable("Hierarchy");
                    // The machine name is upper-cased, and single quotes are doubled for the SQL
                    // literal.
                    itfs.DBConnect.LoadTable(tblDomain, "Hierarchy", "Domain", "Servername='" + machName.Replace("'", "''") + "'");
                    if ((tblDomain.Rows.Count > 0) && (!tblDomain.Rows[0].IsNull(0)))
                    {
                        // The column is read as a 16-bit integer; any other type throws here, and
                        // the parameter lookup takes over.
                        var domain = tblDomain.Rows[0].Field<short>(0);

                        m_domain = string.Format("{0}", domain);
                        return m_domain;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(DomainProvider)).Error(ex);
                }
                try
                {
                    int domain = itfs.SpcConnect.GetInt32Par("GLOBAL", "DOMAIN");
                    m_domain = string.Format("{0}", domain);
                }
                catch (Exception ex)
                {
                    LogManager.GetLogger(typeof(DomainProvider)).Error(ex);
                }
            }
            return m_domain;
        }
    }

    public static void SQLAppendDomainFilter(ref string sqlString, string tableAlias = null)
    {
        if (!string.IsNullOrEmpty(LocalDomain))
        {
            if (!string.IsNullOrEmpty(sqlString))
            {
                sqlString += " AND ";
            }
 
            if (!string.IsNullOrEmpty(tableAlias))
            {
                sqlString += tableAlias + ".";
            }

            // For example, sqlString Active = 1 with alias h and domain 3 gives Active = 1 AND
            // h.[DOMAIN] = 3 followed by a space.
            sqlString += "[DOMAIN] = " + LocalDomain + " ";
        }
    }

    public static void Clear()
    {
        m_domain = null; 
    }
}
