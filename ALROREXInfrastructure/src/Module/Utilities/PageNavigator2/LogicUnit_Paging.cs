/*
 * Enables or disables a paging control through a small string state machine. The constructor
 * builds the state list, then creates a StateUnit whose change delegate enables the control unless
 * the state is NotAllow, and finally moves it from NULL to Standby.
 */
using ALROREX.Infrastructure.Interface;

using System.Windows;


namespace ALROREX.Infrastructure.Module.Utilities.PageNavigator2
{
    #region Definition of StateEnums

    /// <summary>
    /// The states are plain strings kept in static fields; NULL is the controller's starting state.
    /// </summary>
    public class StateEnum_Paging : StateEnum<string>
    {
        public static readonly string NULL = "NULL";
        public static readonly string Standby = "Standby";
        public static readonly string Allow = "Allow";
        public static readonly string NotAllow = "NotAllow";
    }

    #endregion

    public class LogicUnit_Paging
    {
        public StateEnum_Paging States;
        public StateUnit<string> StateController;
        ALROREX_UserControl _pagingControl;


        protected virtual void CreateStateEnum()
        {
            States = new StateEnum_Paging();
        }


        public virtual StateUnit<string> CreateStateController()
        {
            return new StateUnit<string>(
                    this, StateEnum_Paging.NULL,
                    (sender, destinedState) =>
                    {
                        // Every requested transition is accepted.
                        return true;
                    },
                    (sender) =>
                    {
                        // Only NotAllow disables the control; NULL, Standby and Allow all leave it
                        // enabled.
                        SetButtonsEnable(sender.State != StateEnum_Paging.NotAllow);
                    },
                    States);
        }

        private void SetButtonsEnable(bool bEnable)
        {
            _pagingControl.IsEnabled = bEnable;
        }

        public LogicUnit_Paging(ALROREX_UserControl pagingControl)
        {
            _pagingControl = pagingControl;

            // Must run before CreateStateController, which passes States in. Both methods are
            // virtual and called from the constructor, so any overrides run before a subclass
            // constructor body.
            CreateStateEnum();
            StateController = CreateStateController();

            StateController.State = StateEnum_Paging.Standby;
        }
    }
}
