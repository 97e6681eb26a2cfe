/*
 * Wraps synchronous delegates as a WPF command. When only an action is given, CanExecute returns
 * true, and CanExecuteChanged follows CommandManager.RequerySuggested so WPF re-asks after input
 * changes.
 */
using System;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public class GenericUserCommand : ICommand
    {
        Func<object, bool> can_execute = null;
        Action<object> execute = null;

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
        public GenericUserCommand(Func<object, bool> can_execute, Action<object> execute)
        {
            this.can_execute = can_execute;
            this.execute = execute;
        }
        public GenericUserCommand(Action<object> execute) : this(y => true, execute) { }
        public GenericUserCommand(Action execute) : this(() => true, execute) { }
        /// <summary>
        /// The parameterless delegates are wrapped in lambdas that discard the command parameter.
        /// </summary>
        public GenericUserCommand(Func<bool> canExecute, Action execute) : this(x => canExecute(), y => execute())
        {
        }

        public virtual void Execute(object parameter)
        {

            execute(parameter);
        }

        public virtual bool CanExecute(object parameter)
        {
            return can_execute(parameter);
        }
    }
}
