/*
 * Declares the handler signature used by MinimumSizeChanged, passing the sender plus the size
 * arguments.
 */
namespace Zentavio.WinCore.Interface
{
    public delegate void SizeChangedEventHandler(object sender, SizeChangedEventArgs eventArg);
}
