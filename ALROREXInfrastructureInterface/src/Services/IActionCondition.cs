using System;
using Microsoft.Practices.CompositeUI;


namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// Condition rules for when an Action can run.
    /// </summary>
    public interface IActionCondition
    {

        /// <summary>
        /// Evaluates whether the defined action can execute.
        /// </summary>
        /// <param name="action">The name of the action being executed.</param>
        /// <param name="context">Item controlling the flow of execution.</param>
        /// <param name="caller">The caller of the action.</param>
        /// <param name="target">The current target of the action to be invoked.</param>
        bool CanExecute(string action, WorkItem context, object caller, object target);

    }
}
