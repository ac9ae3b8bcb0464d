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
        HangCanKy = 256,

        // The names the category screens and the main menu use for the same kinds.
        Material = HangHoa,
        Tai_san_co_dinh = TSCD,
        ConsignMaterial = HangKyGoi,
        MaterialOpenCode = MaMo,
        HangMoHangHoa = MaMo,
        MaterialMaGop = MaGop,
        ComBo = MaGop,
        MaterialTenderIs = HangCanKy
    }

}
