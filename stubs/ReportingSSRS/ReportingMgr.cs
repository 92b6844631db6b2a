// Stand-in for the report server's client (ReportingSSRS.ReportingMgr): there is no report server
// here, so a published report definition is kept as a file under the local application data folder,
// ReportServer/<folder>/<name>. A definition that is not a report (.rdl XML) is refused.
using System;
using System.IO;
using System.Xml;
using ReportingCommon;

namespace ReportingSSRS
{
    public class ReportingMgr : IReporting
    {
        public static string ServerFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReportServer"); }
        }

        public bool InstallReport(string folder, string name, string definition)
        {
            var report = new XmlDocument();
            try
            {
                report.LoadXml(definition);
            }
            catch (XmlException)
            {
                return false;
            }
            if (report.DocumentElement.LocalName != "Report")
                return false;
            string path = Path.Combine(ServerFolder, folder);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, name), definition);
            return true;
        }
    }
}
