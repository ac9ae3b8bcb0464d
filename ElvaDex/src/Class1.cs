/*
 * Declares an empty placeholder class with only a parameterless constructor.
 */
namespace ElvaDex {
    public class Class1 {
        public Class1() { }
    }
}
