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

        private CancellationTokenSource _cancellationTokenSource =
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
        /// Cancels the invokes that are waiting out their delay. The token source is replaced, so a
        /// later Invoke on this instance runs again.
        /// </summary>
        public void Cancel()
        {
            Interlocked.Exchange(ref _cancellationTokenSource, new CancellationTokenSource()).Cancel();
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
            var token = _cancellationTokenSource.Token;
            return Task.Run(() =>
            {
                // Blocks a pool thread for the delay in milliseconds, so the caller's thread stays
                // free. A Cancel during the delay ends the wait and skips the action.
                if (SpinWait.SpinUntil(() => token.IsCancellationRequested, (int)delay))
                {
                    return;
                }
                // Send waits until the action has finished on the captured context.
                _synchronizationContext.Send(
                    state => { _action((T)state); },
                    param);
            });
        }
    }
}
