// This class stores the version information of the assembly.
static class _XceedVersionInfo
{
  public const string BaseVersion = "3.7";
  /// <summary>
  /// Version is BaseVersion followed by Build; both must stay in step.
  /// </summary>
  public const string Version = "3.7.10418.12160";
  /// <summary>
  /// This token is inserted into resource URIs, so it must match the assembly's signing key.
  /// </summary>
  public const string PublicKeyToken = "ba83ff368b7563c6";
  public const string PublicKey = _XceedVersionInfoCommon.PublicKey;
}
