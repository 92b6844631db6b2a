/*
 * Holds two byte arrays that DecryptRsaParameters reads as DQ and Exponent.
 */
namespace Ixdalin.Licensing.Server
{
    internal class Helper
    {
        internal byte[] k5;
        internal byte[] k7;
    }
}
