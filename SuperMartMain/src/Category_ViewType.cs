/*
 * Lists two view choices, numbered 0 and 1, for categories.
 */
namespace SuperMartMain
{
    internal enum Category_ViewType : int
    {
        View_1 = 0,
        View_2 = 1,
    }
}
