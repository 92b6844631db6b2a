/*
 * Read-only description of an event attribute: id, name, CLR type and Vartype.
 */
using System;

namespace OpcServerFramework
{
    public interface IAeAttributeDefinition
    {
        int Id { get; }

        string Name { get; }

        Type DataType { get; }

        ushort Vartype { get; }
    }
}
