using System.Linq;
namespace Ixdalin.Licensing.Server
{
  /// <summary>
  /// Immutable result record: every property has a private setter and only the internal constructor
  /// assigns them, so code outside this assembly reads but never builds or changes an instance.
  /// </summary>
  public class ActivationInfo
  {
    /// <summary>
    /// The activation state of the license. Returns <see cref="ActivationState.KeyMatching"/>,
    /// if the name of the license matches the package based name.
    /// </summary>
    public enum ActivationState
    {
      /// The state of the activation is unknown. This happens, if there was no
      /// license found for the given package name.
      Unknown = -1,
      /// State "license name missing". 
      KeyMissing = 1,
      /// State "license name mismatch".
      KeyMismatch = 2,
      /// State "license name matching".
      KeyMatching = 3,
      /// State "license expired" 
      KeyExpired = 4
    }

    /// <summary>
    /// license name from license file that matches the package name
    /// </summary>
    /// <seealso cref="ActivationInfo.ActivationState"/>
    public string LicenseName { get; private set; }

    /// <summary>
    /// type of the license. The type represents the shape of the license.
    /// If it is a standard license, it could be a floating, a named user
    /// or a fixed usage period license .
    /// </summary>
    /// <seealso cref="LicenseType"/>
    public LicenseType LicType { get; private set; }

    /// <summary>
    /// activation state of the license.
    /// </summary>
    public ActivationState ActiState { get; private set; }

    /// <summary>
    /// expiry of a time-limited license
    /// </summary>
    public long Expiry { get; private set; }
    /// <summary>
    /// Kept next to Expiry and set independently of it by the caller.
    /// </summary>
    public long ExpiryRaw { get; private set; }

    internal string LicenseId { get; private set; }
    internal string LicensePath { get; private set; }
    internal long Count { get; private set; }

    /// <summary>
    /// Values are stored as given, with no checks, so null names or paths and any expiry or count
    /// pass through unchanged.
    /// </summary>
    internal ActivationInfo(LicenseType licType, string licenseName,
      ActivationState state, long expiry, long expiryRaw, string licId, string licPath, long count)
    {
      this.LicType = licType;
      this.Expiry = expiry;
      ExpiryRaw = expiryRaw;
      ActiState = state;
      this.LicenseName = licenseName;
      this.LicenseId = licId;
      this.LicensePath = licPath;
      this.Count = count;
    }

    /// <summary>
    /// Gives only the name, type and Expiry, for example "Pro:Floating, expiry: 0"; ExpiryRaw, the
    /// state, id, path and count are left out.
    /// </summary>
    public override string ToString()
    {
      string ret = this.LicenseName + ":" + LicType.ToString() + ", ";
      ret += "expiry: ";
      ret += Expiry;
      return ret;
    }
  }
}
