/*
 * Declares a class with no access modifier, so it is internal to this assembly, and it has no
 * members.
 */
namespace ReportShared.Ultilities
{
    class PrintHelper
    {
    }
}
