/*
 * Declares a contract for handing out a linked database's connection details.
 */
namespace DatabaseInstallDll
{
    public interface ILinkedDBInfo
    {
        void GetLinkedDBInfo(out string DatabaseInstance, out string DatabaseName, out string UserName, out string Pwd);
    }
}
