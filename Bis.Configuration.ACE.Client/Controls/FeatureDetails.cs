namespace Bis.Configuration.ACE.Client.Controls
{
    /// <summary>
    /// A feature row of the ACE pages' grids; the badge forms page names it only as the type of
    /// its unused binding source.
    /// </summary>
    public class FeatureDetails
    {
    }
}
