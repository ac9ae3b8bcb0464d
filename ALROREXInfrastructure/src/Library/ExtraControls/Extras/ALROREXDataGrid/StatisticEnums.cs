/*
 * Enumerations of the statistics offered for boolean, date, numeric and text columns, plus a
 * filter display choice. Each member of the four statistic enums is tagged with an attribute, some
 * carrying a mode argument. The attribute, not the member's name or number, ties a chosen member
 * to its statistic.
 */
namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    /// <summary>
    /// Count is offered here as well as the And and Or modes, so a boolean column can be counted
    /// instead of combined.
    /// </summary>
    public enum BooleanStatisticEnum
    {
        [NoneStatisticCreator]
        None,
        [BooleanStatisticCreator(ALROREXBooleanFunction.BooleanModeEnum.And)]
        And,
        [BooleanStatisticCreator(ALROREXBooleanFunction.BooleanModeEnum.Or)]
        Or,
        [CountStatisticCreator]
        Count
    }

    /// <summary>
    /// Date columns share Count and the four selection modes with numeric columns but get no
    /// Average, Sum or Zero.
    /// </summary>
    public enum DateStatisticEnum
    {
        [NoneStatisticCreator]
        None,
        [CountStatisticCreator]
        Count,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.First)]
        First,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Last)]
        Last,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Min)]
        Min,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Max)]
        Max
    }

    public enum NumericStatisticEnum
    {
        [NoneStatisticCreator]
        None,
        [CountStatisticCreator]
        Count,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.First)]
        First,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Last)]
        Last,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Min)]
        Min,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Max)]
        Max,
        [AverageStatisticCreator]
        Average,
        [SumStatisticCreator]
        Sum,
        /// <summary>
        /// Zero is the only numeric member backed by the constants attribute; the others use none,
        /// count, selection, average or sum attributes.
        /// </summary>
        [ConstantsStatisticCreator(ALROREXConstantsFunction.ConstantModeEnum.Zero)]
        Zero
    }

    /// <summary>
    /// Text columns offer only Count, First and Last; Min and Max are left out.
    /// </summary>
    public enum TextStatisticEnum
    {
        [NoneStatisticCreator]
        None,
        [CountStatisticCreator]
        Count,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.First)]
        First,
        [SelectionStatisticCreator(ALROREXSelectionFunction.SelectionModeEnum.Last)]
        Last
    }

    /// <summary>
    /// FilterEnum carries no attributes; its three members are plain choices.
    /// </summary>
    public enum FilterEnum
    {
        None,
        AutoFilter,
        FilterRow
    }
}
