/*
 * Exposes one static log4net logger shared across this assembly.
 */
namespace Bis.Configuration.Platform
{
    using log4net;
    using System.Reflection;

    internal sealed class Declares
    {
        /// <summary>
        /// Named after the executing assembly, resolved once when the class initializes.
        /// </summary>
        internal static readonly ILog LOG = LogManager.GetLogger(Assembly.GetExecutingAssembly().GetName().Name);
    }
}
