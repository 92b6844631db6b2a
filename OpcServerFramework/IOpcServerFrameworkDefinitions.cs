/*
 * Server definitions returned by GetDefinitions: separate AE and DA Guids, ProgId, description and
 * one startup ordering flag.
 */
using Ixdalin.BIS.CommonRequirementsInterfaces;
using System;

namespace OpcServerFramework
{
    public interface IOpcServerFrameworkDefinitions
    {
        Guid AeGuid { get; }

        Guid DaGuid { get; }

        string ProgId { get; }

        string Description { get; }

        bool WaitUntilOnStartReturnedBeforeSendingCommands { get; }
    }
}
