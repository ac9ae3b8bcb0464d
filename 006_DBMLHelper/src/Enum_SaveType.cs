namespace DBMLHelper
{
    public enum Enum_SaveType
    {
        Insert = 0,

        Update = 1,

        Delete = 2
    }
}
