namespace Cyrono.Wpf.Framework.ViewModel
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Runs an action after a delay and hands it back to the synchronization context that was
    /// current when this object was created.
    /// </summary>
    public class DelayedAction<T>
    {
        private readonly SynchronizationContext _synchronizationContext;

        private readonly Action<T> _action;
        private readonly uint _delay;

        private readonly CancellationTokenSource _cancellationTokenSource =
            new CancellationTokenSource();

        public DelayedAction(Action<T> action)
            : this(action, 100)
        {
        }

        public DelayedAction(Action<T> action, uint delay)
        {
            _action = action;
            _delay = delay;
            // Captured here, so construct this on the thread whose context should run the action,
            // such as the UI thread.
            _synchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// The token source is never replaced, so once cancelled, every later Invoke on this
        /// instance is cancelled too.
        /// </summary>
        public void Cancel()
        {
            _cancellationTokenSource.Cancel();
        }

        public void Invoke()
        {
            Invoke(default(T), _delay);
        }

        public void Invoke(T param)
        {
            Invoke(param, _delay);
        }

        public void Invoke(uint delay)
        {
            Invoke(default(T), delay);
        }

        public async void Invoke(T param, uint delay)
        {
            await WaitAndInvoke(delay, param);
        }

        private Task WaitAndInvoke(uint delay, T param)
        {
            return Task.Run(() =>
            {
                // Blocks a pool thread for the delay in milliseconds, so the caller's thread stays
                // free.
                SpinWait.SpinUntil(() => false, (int)delay);
                // Send waits until the action has finished on the captured context.
                _synchronizationContext.Send(
                    state => { _action((T)state); },
                    param);
            }, _cancellationTokenSource.Token);
        }
    }
}
