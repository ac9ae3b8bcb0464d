namespace SuperMartShared.Constants
{
    /// <summary>
    /// Rule ids of dbo.RuleUser that the main windows act on: the owner sees everything, a
    /// manager works with the functions, an ordinary user goes straight to selling.
    /// </summary>
    public enum Enum_UserRole
    {
        Boss = 1,
        Manager = 2,
        Defauld = 3
    }
}
