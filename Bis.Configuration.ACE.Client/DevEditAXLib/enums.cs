/*
 * Enums marked with TypeIdentifier so they count as equivalent to the same-named COM type library
 * types: a modified-or-all filter and a view selector.
 */
namespace DevEditAXLib {
    using System.Runtime.InteropServices;
    
    
    [TypeIdentifierAttribute("8dfca534-9b64-4ea3-86a8-8e7b2d645f08", "DevEditAXLib.longFilter")]
    public enum longFilter {
        
        ModifiedOnly = 0,
        
        All = 1,
    }

    [TypeIdentifierAttribute("8dfca534-9b64-4ea3-86a8-8e7b2d645f08", "DevEditAXLib.longView")]
    public enum longView {
        DeviceGroups = 0,
        
        Workstations = 1,
        
        Areas = 2,
    }
}
