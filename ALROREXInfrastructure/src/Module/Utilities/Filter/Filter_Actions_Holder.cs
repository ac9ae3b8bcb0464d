/*
 * Holds the two callbacks that run when the filter and clear action items fire. The constructor's
 * first argument becomes Action_Filter and its second becomes Action_Clear. Neither is checked for
 * null.
 */
using System;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Module.Utilities.Filter
{
    public class Filter_Actions_Holder : IFilter_Actions_Holder
    {
        public Action<ActionItemCell> Action_Filter { get; protected set; }
        public Action<ActionItemCell> Action_Clear { get; protected set; }

        public Filter_Actions_Holder(Action<ActionItemCell> Action_First, Action<ActionItemCell> Action_Pre)
        {
            Action_Filter = Action_First;
            Action_Clear = Action_Pre;
        }
    }
}
