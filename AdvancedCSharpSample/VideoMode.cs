/// <summary>
/// Picks one of two modes, vmLive (value 0) or vmPlayback (value 1).
/// </summary>
public enum VideoMode
{
  vmLive,
  vmPlayback
}
