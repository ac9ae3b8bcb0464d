/*
 * Bundles the delegates a paging control uses. There is one action per command, each receiving the
 * ActionItemCell that ran it, plus can-run predicates for First, Pre, Next and Last. Goto and
 * Refresh have no predicate here. The setters are protected, so only this class and subclasses can
 * replace the delegates after construction.
 */
using System;
using ALROREX.Infrastructure.Interface;


namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
    public class Paging_Actions_Holder : IPaging_Actions_Holder
    {
        public Action<ActionItemCell> Action_First { get; protected set; }

        public Action<ActionItemCell> Action_Pre { get; protected set; }

        public Action<ActionItemCell> Action_Next { get; protected set; }

        public Action<ActionItemCell> Action_Last { get; protected set; }

        public Action<ActionItemCell> Action_Goto { get; protected set; }

        public Action<ActionItemCell> Action_Refresh { get; protected set; }

        public Func<bool> Func_CanFirst { get; protected set; }

        public Func<bool> Func_CanPre { get; protected set; }

        public Func<bool> Func_CanNext { get; protected set; }

        public Func<bool> Func_CanLast { get; protected set; }

        public Paging_Actions_Holder(Action<ActionItemCell> Action_First,
                                        Action<ActionItemCell> Action_Pre,
                                        Action<ActionItemCell> Action_Next,
                                        Action<ActionItemCell> Action_Last,
                                        Action<ActionItemCell> Action_Goto,
                                        Action<ActionItemCell> Action_Refresh,
                                        Func<bool> Func_CanFirst,
                                        Func<bool> Func_CanPre,
                                        Func<bool> Func_CanNext,
                                        Func<bool> Func_CanLast
            )
        {
            // Arguments are assigned as given with no null checks, so a null action or predicate
            // stays null for whoever invokes it.
            this.Action_First = Action_First;
            this.Action_Pre = Action_Pre;
            this.Action_Next = Action_Next;
            this.Action_Last = Action_Last;
            this.Action_Goto = Action_Goto;
            this.Action_Refresh = Action_Refresh;
            this.Func_CanFirst = Func_CanFirst;
            this.Func_CanPre = Func_CanPre;
            this.Func_CanNext = Func_CanNext;
            this.Func_CanLast = Func_CanLast;
        }
    }
}
