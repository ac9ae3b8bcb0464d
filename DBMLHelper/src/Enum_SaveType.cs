/*
 * Save operations; the SaveType_ members alias Insert, Update and Delete.
 */
namespace DBMLHelper
{
    public enum Enum_SaveType
    {
        Insert = 0,

        Update = 1,

        Delete = 2,

        SaveType_Add = Insert,

        SaveType_Modify = Update,

        SaveType_Delete = Delete
    }
}
