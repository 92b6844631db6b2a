/*
 * Declares a contract for showing or hiding an error, optionally with supplied error text.
 */
namespace Zentavio.WinCore.Interface
{
    public interface ISimpleErrorProvider
    {
        void Show();
        void Show(string errorText);
        void Hide();
    }
}
