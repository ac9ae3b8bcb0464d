/*
 * Integer codes naming three kinds of logged deletions and edits.
 */
namespace WelviNix
{
    public enum TypeLogData
    {
        DeleteBill = 1,
        EditItem = 2,
        DeleteItem = 3
    }
}
