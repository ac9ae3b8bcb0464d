/*
 * Declares a single call, UpdateNumOfEntities, that hands an implementer an entity count.
 */
#define DEBUG

using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows;
using System.Windows.Controls;

namespace PagingFilter.Paging
{
    public interface IPagingNavigator
    {
        void UpdateNumOfEntities(int numOfEntities);
    }
}
