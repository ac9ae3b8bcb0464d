/*
 * Lets callers get and set the view's filter list group model by passing each call straight to the
 * presenter, which must be assigned first or either call throws.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Reflection;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.Views;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module
{
	/// <summary>
	/// Interaction logic for ViewLogFilterManager.xaml
	/// </summary>
    public partial class ViewLogFilterManager
    {
        public Model.ModelFilterListGroup GetUpdatedModel()
        {
            return presenter.GetUpdatedModel();
        }

        public void SetUpdatedModel(Model.ModelFilterListGroup value)
        {
            presenter.SetUpdatedModel(value);
        }

    }
}
