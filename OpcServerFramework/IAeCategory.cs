using Ixdalin.BIS.CommonRequirementsInterfaces;
using System;

namespace OpcServerFramework
{
    /// <summary>
    /// An alarm and event category; attributes are created and looked up by name on the category
    /// that owns them.
    /// </summary>
    public interface IAeCategory
    {
        int Id { get; }

        string Name { get; }
        
        IAeAttributeDefinition CreateNewAttribute(string name, Type type);

        /// <summary>
        /// Takes an explicit identifier, where the other overload leaves the choice of Id to the
        /// implementation.
        /// </summary>
        IAeAttributeDefinition CreateNewAttribute(int identifier, string name, Type type);

        /// <summary>
        /// Looks up an attribute already created on this category by its name.
        /// </summary>
        IAeAttributeDefinition GetAttribute(string name);
        
        /// <summary>
        /// Provides access to the entities contained in the physical Event namespace.
        /// The hierarchy structure of the System can be accessed via the df:Identifier or ns1:Component Event attributes of type ItemIdentifier. The Event attributes Component, Message and ConditionName are string based and are thus restricted to a maximum size of 255 characters. If these attributes are set to values with a larger number of characters, the Softing GDS server API will reject the Event source.
        /// </summary>
        IAeEvent PrepareAeEvent(ICombiLeaf eventSource, BisState state);

        /// <summary>
        /// Provides access to the entities contained in the physical Event namespace.
        /// The hierarchy structure of the System can be accessed via the df:Identifier or ns1:Component Event attributes of type ItemIdentifier. The Event attributes Component, Message and ConditionName are string based and are thus restricted to a maximum size of 255 characters. If these attributes are set to values with a larger number of characters, the Softing GDS server API will reject the Event source.
        /// </summary>
        IAeEvent PrepareNodeAeEvent(string eventSourceName, string eventSourceQualifiedName, Hierarchy hierarchy, IDetectorType detectorType, BisState state);
    }
}
