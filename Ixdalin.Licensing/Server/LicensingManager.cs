/*
 * Exposes the feature checker and the activation manager as interfaces, returning each service's
 * Instance.
 */
using Ixdalin.Licensing.Utils;


namespace Ixdalin.Licensing.Server
{
    internal class LicensingManager
    {
        internal static ILicensedFeatureChecker GetLicensedFeatureChecker()
        {
            return SupportedFeatureService.Instance;
        }
        internal static IActivationManager GetActivationManager()
        {
            return ActivationManager.Instance;
        }
    }
}
