/*
 * Keeps one static Pos_Touch, created when the class is first used, through which other screens
 * call back into the touch screen.
 */
namespace SuperMartPos {
    public static class GlobalInstance {
        public static void Init() {
        }
        public static Pos_Touch Pos_Touch = new Pos_Touch();
    }
}
