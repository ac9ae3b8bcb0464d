using System.Windows;
using System.Windows.Threading;
using Infrastructure.Log.DAL;
using Infrastructure.Log.DAL.DBSpecific;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ALROREX.Infrastructure.Interface.Log.Viewers
{
}
