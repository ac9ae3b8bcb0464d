namespace MyDebug
{
    public static class MyDebug
    {
        public static void Assert(bool ensure, string notice)
        {
#if DEBUG
            if (ensure == false) Fail(notice);
#endif
        }

        public static void Assert(bool ensure)
        {
#if DEBUG
            if (ensure == false) Fail("");
#endif
        }

        public static void Fail(string notice)
        {
#if DEBUG
            System.Diagnostics.Debug.Assert(false, notice);
#endif
        }
    }
}
