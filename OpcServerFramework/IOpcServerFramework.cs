using Ixdalin.BIS.CommonRequirementsInterfaces;
using System;

namespace OpcServerFramework
{
    /// <summary>
    /// Main entry point of the server; being IDisposable, it is disposed when the server shuts
    /// down.
    /// </summary>
    public interface IOpcServerFramework : IDisposable
    {
        /// <summary>
        /// Find and prepare the ProgId associated with the name of the process.
        /// </summary>
        IOpcServerFrameworkDefinitions GetDefinitions();

        /// <summary>
        /// Prepare the detector types, and take into account the new ones if any.
        /// </summary>
        void CreateDetectorTypes();

        /// <summary>
        /// Prepare the hierarchy of items, and take into account the new ones if any.
        /// </summary>
        void CreateItems();

        /// <summary>
        /// Find item in the hierarchy retrieved from the SAF file.
        /// </summary>
        ICombiItem FindItem(string qualifiedName);

        /// <summary>
        /// Gives access to detector types, which leaves are created from, so these are prepared
        /// before the tree.
        /// </summary>
        ICmdItem CmdItem { get; }

        /// <summary>
        /// Prepare the Alarms and Events communication.
        /// </summary>
        void CreateEventSpace();

        /// <summary>
        /// Number of categories created so far through CreateNewCategory.
        /// </summary>
        int NbAeCategories { get; }

        /// <summary>
        /// Create a new event category.
        /// </summary>
        IAeCategory CreateNewCategory(string name);

        IAeCategory GetCategory(string name);

        string GetErrorDetectorTypeName();

        void OnStart();

        void OnStop();

        /// <summary>
        /// Called with the addressed tree item for each command a client sends.
        /// </summary>
        void OnCommandReceived(ICombiItem address, ICommandValue command);
    }
}
