namespace SuperMartShared.Constants
{
    /// <summary>
    /// Code rules of the material kinds.
    /// </summary>
    public static class MaterialCodeConstant
    {
        /// <summary>
        /// Prefix every open-code material (Enum_MaterialType.MaMo) code starts with.
        /// </summary>
        public const string HangMo = "MM";

        public static bool IsHangMo(string materialCode)
        {
            return !string.IsNullOrEmpty(materialCode) && materialCode.StartsWith(HangMo);
        }
    }
}
