/*
 * Declares one member that returns a date-time format as a string.
 */
using System.Data.OleDb;
using System.Web;
using System.Security.Cryptography.X509Certificates;
namespace LogCommon
{
        public interface IEventLogWebReportingProxy{
            string getDateTimeFormat();
        }
   
}
