/*
 * Filter passed to GetDetectors. The numbers cross COM unchanged.
 */
namespace DevEditAXLib
{
    public enum longFilter
    {
        ModifiedOnly = 0,
        All = 1
    }
}
