/*
 * Abstract ICommand base that forwards CanExecuteChanged subscriptions to
 * CommandManager.RequerySuggested, so subclasses only supply CanExecute and Execute while WPF
 * requeries them.
 */
using System;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public abstract class UserCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public abstract bool CanExecute(object parameter);

        public abstract void Execute(object parameter);
    }
}
