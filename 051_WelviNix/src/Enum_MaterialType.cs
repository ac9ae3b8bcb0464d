namespace WelviNix
{
    /// <summary>
    /// Each value is a distinct bit, so kinds combine with OR and are tested with AND.
    /// </summary>
    public enum Enum_MaterialType
    {
        HangHoa = 1, 
        HopTac = 2, 
        TSCD = 4,
        Menu = 8, 
        HangKyGoi = 16,
        NVL = 32,
        MaMo = 64,
        MaGop = 128,
        HangCanKy = 256
    }

}
