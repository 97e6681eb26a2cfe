/*
 * Wraps asynchronous delegates as a WPF command whose availability is requeried whenever
 * CommandManager suggests it. Execute starts the task and returns at once, logging any fault
 * afterwards. CanExecute blocks until the check's result is ready.
 */
using SolneNia.Logging;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace SolneNia.ViewModels
{
    public class GenericAsyncUserCommand : ICommand
    {
        Func<object, Task<bool>> can_execute = null;
        Func<object, Task> execute = null;
        public event EventHandler CanExecuteChanged 
        { 
            add => CommandManager.RequerySuggested += value; 
            remove => CommandManager.RequerySuggested -= value; 
        }
        public GenericAsyncUserCommand(Func<object, Task<bool>> can_execute, Func<object, Task> execute)
        {
            this.can_execute = can_execute;
            this.execute = execute;
        }
        public GenericAsyncUserCommand(Func<object, Task> execute) : this(y => Task.FromResult<bool>(true), execute) { }
        /// <summary>
        /// This chains to the parameterless overload below, which adapts both delegates to ignore
        /// the command parameter.
        /// </summary>
        public GenericAsyncUserCommand(Func<Task> execute) : this(() => Task.FromResult<bool>(true), execute) { }
        public GenericAsyncUserCommand(Func<Task<bool>> canExecute, Func<Task> execute) : this(x => canExecute(), y => execute())
        {
        }

        public virtual void Execute(object parameter)
        {
            execute(parameter)
                .ContinueWith(t=> 
                    {
                        // A faulted task carries an AggregateException here, and this continuation
                        // is the only place its failure gets logged.
                        if (t.Exception != null)
                        {
                            BRADATOLog.Instance.Log(t.Exception);
                        }
                    });
        }

        public virtual bool CanExecute(object parameter)
        {
            return can_execute(parameter).Result;
        }
    }
}
