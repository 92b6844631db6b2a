/*
 * Builds the IEventLogBL implementation; any argument, null included, reaches the default case and
 * gets a new LogBusinessDocuments.
 */
using LogBusinessLayer;

namespace LogBusinessInterfaces
{
    public class LogBusinessFactory
    {
        /// <summary>
        /// Blocks instances, so callers go through the static create method.
        /// </summary>
        private LogBusinessFactory()
        {
        }

        public static IEventLogBL create(string strImplementation)
        {
            switch (strImplementation)
            {
                default:
                    LogBusinessDocuments LogBusinessDocumentObj = new LogBusinessDocuments();

                    return LogBusinessDocumentObj;
            }
        }
    }
}
