/*
 * Contracts for the data grid: generic field and profile configuration, a statistic hook that
 * takes a source property name, a row factory and the StatFunction collection, and handler
 * delegates for reorder and sort events.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Xceed.Wpf.DataGrid.Stats;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public interface IEntityFieldConfig<T>
    {
        T Field { get; set; }

        ValidatorConfig ValidatorConfig { get; set; }
    }

    public interface IProfileConfig<T>
    {
        /// <summary>
        /// Get-only, so the field set is changed through the returned observable collection, not by
        /// replacing it.
        /// </summary>
        ObservableCollection<IEntityFieldConfig<T>> ConfigFields { get; }
    }

    public interface IStatisticCreator
    {
        StatisticCreatorResult CreateStatistic(string sourcePropertyName, FrameworkElementFactory statisticRowFactory, ObservableCollection<StatFunction> statFunctions);
    }

    public delegate void ReOrderEventHandler(object sender, ReOrderEventArgs e);

    public delegate void SortEventHandler(object sender, SortEventArgs e);
}
