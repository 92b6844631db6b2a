/*
 * Pairs an attribute identifier with a settable, untyped value.
 */
namespace OpcServerFramework
{
    public interface IAeAttributeValue
    {
        int Identifier { get; }
        
        object Value { get; set; }
    }
}
