using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client
{
    /// <summary>
    /// A button driven by a boolean state unit: it is enabled while CanClick allows the unit to go
    /// to true, and a click moves the unit to true (held) and runs OnClick. With
    /// AutoUnholdAfterClick the unit goes back to false after the click, so the button can be used
    /// again; other units can follow the held state through StateController.
    /// </summary>
    public class StateUnitIntergratedButton
    {
        public readonly BooleanStateUnit StateController;
        public readonly StateUnitInvoker<bool> Invoker;
        public readonly ButtonBase Button;

        public bool AutoUnholdAfterClick { get; set; }

        public StateUnitIntergratedButton(object Owner, ButtonBase Button, Func<bool> CanClick, Action OnClick)
        {
            this.Button = Button;
            StateController = new BooleanStateUnit(Owner, false,
                (Sender, DestineState) => !DestineState || CanClick == null || CanClick(),
                Sender =>
                {
                    if (!Sender.State)
                        return;
                    try
                    {
                        if (OnClick != null)
                            OnClick();
                    }
                    finally
                    {
                        if (AutoUnholdAfterClick)
                            Sender.AddStateQueue(false);
                    }
                });
            Invoker = new StateUnitInvoker<bool>(Owner, StateController, true, true, Visibility.Visible, Button);
        }
    }
}
