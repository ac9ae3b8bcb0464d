/*
 * Wraps a view object and can show it under a given title.
 */
namespace ALROREX.Infrastructure.Module.Utilities.ViewHelper
{
    public interface IViewHelper
    {
        object ViewInstance { get; }

        void ShowView(string title);
    }
}
