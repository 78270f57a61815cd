/*
 * Wraps a delegate, and an optional predicate, as a WPF ICommand that views can bind to. The
 * enabled state is checked again whenever WPF's CommandManager suggests a requery.
 */
using System;
using System.Windows.Input;

namespace App
{
    public sealed partial class RelayCommand : ICommand
    {
        #region Fields
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;
        #endregion
        #region Constructors
        public RelayCommand(Action<object> execute) : this(execute, null) { }
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }
        #endregion // Constructors
        #region ICommand Members
        public event EventHandler CanExecuteChanged
        {
            // Handlers subscribe to RequerySuggested, so this class never raises the event itself.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        public void Execute(object parameters) { _execute(parameters); }
        /// <summary>
        /// Without a predicate the command is always executable.
        /// </summary>
        public bool CanExecute(object parameters) { return _canExecute == null || _canExecute(parameters); }
        #endregion
    }
}
