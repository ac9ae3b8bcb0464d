using System;

namespace ALROREX.Infrastructure.Interface
{
	/// <summary>
	/// A type of state unit that the State can only be boolean true of boolean false
	/// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    public class BooleanStateUnit: StateUnit<Boolean>
	{
		/// <summary>
		/// Every instance shares one static BooleanEnum for the valid states.
		/// </summary>
		public BooleanStateUnit(Object _owner, Boolean _initState)
            :base(_owner,_initState, _BooleanEnum) { }

        public BooleanStateUnit(Object _owner, Boolean initState, Func<StateUnit<Boolean>, bool, bool> _canEnterState, Action<StateUnit<Boolean>> _onStateChanged)
			:base(_owner,initState,_canEnterState,_onStateChanged, _BooleanEnum){}

        /// <summary>
        /// possible state enumerations
        /// </summary>
        static BooleanEnum _BooleanEnum = new BooleanEnum();

        /// <summary>
        /// The two static fields expose true and false to StateEnum as the only valid states.
        /// </summary>
        public sealed class BooleanEnum : StateEnum<Boolean>
        {
            public static readonly Boolean True = true;
            public static readonly Boolean False = false;
        }
	}

}
