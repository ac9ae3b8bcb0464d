/*
 * Hands out a new WelviNixDataContext on every call, never a shared instance.
 */
namespace WelviNix.Data
{
    public static class DataProvider
    {
        public static WelviNixDataContext GetWelviNix()
        {
             return new WelviNixDataContext();

        }
    }
}
