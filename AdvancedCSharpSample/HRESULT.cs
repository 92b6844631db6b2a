/*
 * Lists COM-style HRESULT status codes by their numeric values.
 */
namespace AdvancedCSharpSample
{
  /// <summary>
  /// Backed by uint because failure codes set the top bit.
  /// </summary>
  public enum HRESULT : uint
  {
    S_OK = 0,
    E_FAIL = 2147500037, // 0x80004005
    E_UNEXPECTED = 2147549183, // 0x8000FFFF
    E_NOTIMPL = 2147500033, // 0x80004001
    E_INVALIDARG = 2147942487, // 0x80070057
    IgnoreAndFixLater = 4294967295, // 0xFFFFFFFF
  }
}
