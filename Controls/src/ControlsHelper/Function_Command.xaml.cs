using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Controls.ControlsHelper
{
    /// <summary>
    /// The Find, New, Add, Edit, Delete, Print and Exit buttons of a data screen. Each button runs
    /// its action through a command whose CanExecute handler, given by the screen, decides whether
    /// the button is shown and enabled.
    /// </summary>
    public partial class Function_Command : UserControl
    {
        public Function_Command()
        {
            InitializeComponent();
        }

        public bool Button_Add_IsEnable
        {
            get { return Button_Add.IsEnabled; }
        }

        public bool Button_Edit_IsEnable
        {
            get { return Button_Edit.IsEnabled; }
        }

        /// <summary>
        /// A null action leaves its button doing nothing on click; its CanExecute handler still
        /// decides whether it is shown.
        /// </summary>
        public void InitCommand(Action actionFind, CanExecuteRoutedEventHandler canFind,
            Action actionNew, CanExecuteRoutedEventHandler canNew,
            Action actionAdd, CanExecuteRoutedEventHandler canAdd,
            Action actionEdit, CanExecuteRoutedEventHandler canEdit,
            Action actionDelete, CanExecuteRoutedEventHandler canDelete,
            Action actionPrint, CanExecuteRoutedEventHandler canPrint,
            Action actionExit, CanExecuteRoutedEventHandler canExit)
        {
            AssignCommand(Button_Find, actionFind, canFind);
            AssignCommand(Button_New, actionNew, canNew);
            AssignCommand(Button_Add, actionAdd, canAdd);
            AssignCommand(Button_Edit, actionEdit, canEdit);
            AssignCommand(Button_Delete, actionDelete, canDelete);
            AssignCommand(Button_Print, actionPrint, canPrint);
            AssignCommand(Button_Exit, actionExit, canExit);
        }

        private void AssignCommand(Button button, Action action, CanExecuteRoutedEventHandler canExecute)
        {
            RoutedCommand command = new RoutedCommand();
            CommandBindings.Add(new CommandBinding(command, (s, e) => { if (action != null) action(); }, canExecute));
            button.Command = command;
        }
    }
}
