using System;
using System.Windows.Input;

namespace Utility
{
    /// <summary>
    /// Command whose test and action are set as delegates after construction.
    /// </summary>
    public class RelayCommand : ICommand
    {
        /// <summary>
        /// Never raised: without WPF's CommandManager nothing asks the views to test again, and the
        /// tests set here do not change.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        /// <summary>
        /// Null means the command can always run.
        /// </summary>
        public Func<object, bool> CanExecuteAction { get; set; }

        /// <summary>
        /// Null means running the command does nothing.
        /// </summary>
        public Action<object> ExecuteAction { get; set; }

        public bool CanExecute(object parameter)
        {
            return null == CanExecuteAction || CanExecuteAction(parameter);
        }

        public void Execute(object parameter)
        {
            if (null != ExecuteAction) ExecuteAction(parameter);
        }
    }
}
