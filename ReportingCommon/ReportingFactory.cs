/*
 * Turns a reporting-type value into a new reporting manager, so callers get an IReporting without
 * naming the concrete class.
 */
namespace ReportingCommon
{
    public class ReportingFactory
    {
        public static IReporting CreateInstance(REPORTING_TYPES type)
        {
            // Stays null for any enum value without a matching branch, so callers must check the
            // returned result.
            IReporting reporting = null;
            if (REPORTING_TYPES.MS_SSRS == type)
            {
                reporting = new ReportingSSRS.ReportingMgr();
            }
            return reporting;
        }

        public enum REPORTING_TYPES
        {
            MS_SSRS
        }
    }
}
