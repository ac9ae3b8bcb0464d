using System.Windows;

namespace VKbrd
{
    public partial class App : Application
    {
    }
}
