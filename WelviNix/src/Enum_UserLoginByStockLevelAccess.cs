namespace WelviNix
{
    /// <summary>
    /// Rights a user holds on one stock (UserLoginByStock.LevelAccess). Each value is a distinct
    /// bit, so rights combine with OR; all three together give full access.
    /// </summary>
    public enum Enum_UserLoginByStockLevelAccess
    {
        ViewReport = 1,
        IOStock = 2,
        ChangeStock = 4
    }

}
