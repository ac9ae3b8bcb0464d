using System.Windows;
using System.Windows.Threading;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
}
