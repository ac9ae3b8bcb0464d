namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// Values of ModuleConfig.DevelopmentSupport, a 0/1 flag: None (0) is normal use; with
    /// support on, the login view is prefilled with the stored password.
    /// </summary>
    public static class DevelopmentSupport
    {
        public const int None = 0;
    }
}
