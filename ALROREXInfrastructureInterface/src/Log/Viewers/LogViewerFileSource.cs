using System.Windows;
using System.Windows.Threading;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
}
