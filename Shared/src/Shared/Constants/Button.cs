/*
 * Holds one shared button height value, readonly rather than const.
 */
namespace Shared.Constants
{
    public static class Button
    {
        public static readonly double Height = 30;
    }
}
