// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;

namespace Xceed.Wpf.DataGrid.FilterCriteria
{
    public abstract class FilterCriterion
    {
        protected virtual void InitializeFrom(object[] parameters, Type defaultComparisonFilterCriterionType) { }
    }
}
