/*
 * Binds the shared commands new, edit, delete, print, find and exit to fixed WPF function keys.
 */
using System.Windows.Input;

namespace Shared.HotKey
{
    public class HotKeys
    {
        public const Key KeyNew = Key.F5;
        public const Key KeyEdit = Key.F11;
        public const Key KeyDelete = Key.F8;
        public const Key KeyPrint = Key.F6;
        public const Key KeyFind = Key.F3;
        public const Key KeyExit = Key.F12;
    }
}
