namespace Ixdalin.Integration.IxdalinST.Controls
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// A command that runs the given action; it can always be executed.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action execute;

        public DelegateCommand(Action execute)
        {
            this.execute = execute;
        }

        /// <summary>
        /// Never raised: the command can always be executed.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this.execute();
        }
    }
}
