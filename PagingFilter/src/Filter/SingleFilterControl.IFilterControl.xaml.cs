using System.Windows;
using System.Windows.Controls;

using Shared;

namespace PagingFilter.Filter
{
    public partial class SingleFilterControl : DockPanel, IFilterControl
    {

    }
}
