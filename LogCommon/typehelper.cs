/*
 * Defines enums for temporal filtering, time-column choice, relative time units and log severity.
 */
using System.Data.Common;
using System.Xml.Serialization;
using System.Security.Principal;
using System.Security.Permissions;
using System.Web;
using System.Resources;

namespace LogCommon
{
    public enum TemporalMode 
    { 
        noTemporalFilterMode, relativeTemporalFilterMode, absoluteTemporalFilterMode
    }
    public enum TimeColumn { serverTime, eventTime }
    public enum RelativeTimeMode { lastHoursMode, lastDaysMode }
    /// <summary>
    /// Unnumbered members count from zero in order, so Unknown is 0 and KnownError is 4.
    /// </summary>
    public enum LogSeverity { Unknown, Info, Warning, Error, KnownError}
}
