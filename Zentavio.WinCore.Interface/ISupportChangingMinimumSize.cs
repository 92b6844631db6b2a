/*
 * Adds a MinimumSizeChanged event, typed by SizeChangedEventHandler, to the read-only minimum-size
 * contract.
 */
namespace Zentavio.WinCore.Interface
{
    public interface ISupportChangingMinimumSize : ISupportMinimumSize
    {
        // Public Events
        event SizeChangedEventHandler MinimumSizeChanged;
    }
}
