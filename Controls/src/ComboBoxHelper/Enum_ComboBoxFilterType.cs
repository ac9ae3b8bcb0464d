namespace Controls.ComboBoxHelper
{
    /// <summary>
    /// How ComboBoxFilterSupport matches the typed text against an item's text. StartsWith and
    /// Contains are other names for StartWith and Contain. The filter tests only StartWith,
    /// Contain and EndWith itself; with the other modes every item passes it.
    /// </summary>
    public enum Enum_ComboBoxFilterType
    {
        StartWith,
        StartsWith = StartWith,
        Contain,
        Contains = Contain,
        EndWith,
        TextSearch,
        ByIndex,
        ByAllInput_And_Prefix,
        Or_AnySearchMatching,
    }
}
