using System;
using System.Threading;

namespace QUAMENEX.Sdk.Tasks
{
    internal interface IMessageFuture
    {
        void Complete(object value);

        void Fail(Exception exception);
    }

    /// <summary>
    /// The response to a submitted request, once it arrives.
    /// </summary>
    public class MessageFuture<T> : IMessageFuture
    {
        private readonly ManualResetEventSlim _done = new ManualResetEventSlim();
        private readonly Action<T> _callback;
        private readonly Action _forget;
        /// <summary>
        /// Set to 1 by the first Complete or Fail. Any later result, such as a response after a
        /// timeout, is ignored.
        /// </summary>
        private int _finished;

        internal MessageFuture(int timeout, Action<T> callback, Action forget)
        {
            Timeout = timeout;
            _callback = callback;
            _forget = forget;
        }

        /// <summary>
        /// Milliseconds that <see cref="Wait"/> waits; zero or less waits without end.
        /// </summary>
        public int Timeout { get; set; }

        public T Value { get; private set; }

        public Exception Exception { get; private set; }

        public FutureResult Wait()
        {
            // A Timeout of zero or less waits forever.
            if (!_done.Wait(Timeout > 0 ? Timeout : System.Threading.Timeout.Infinite))
            {
                _forget();
                Fail(new TimeoutException($"No response within {Timeout} ms."));
            }

            return new FutureResult(Value, Exception);
        }

        /// <summary>
        /// Cancelling a future that has already finished leaves its result as it is.
        /// </summary>
        public void Cancel()
        {
            _forget();
            Fail(new OperationCanceledException());
        }

        void IMessageFuture.Complete(object value)
        {
            if (Interlocked.Exchange(ref _finished, 1) == 0)
            {
                Value = (T)value;
                try
                {
                    // The callback runs before _done is set, so Wait returns only after it has
                    // run. If it throws, Value is kept and Exception holds the callback's error.
                    _callback?.Invoke(Value);
                }
                catch (Exception exception)
                {
                    Exception = exception;
                }

                _done.Set();
            }
        }

        internal void Fail(Exception exception) => ((IMessageFuture)this).Fail(exception);

        void IMessageFuture.Fail(Exception exception)
        {
            if (Interlocked.Exchange(ref _finished, 1) == 0)
            {
                Exception = exception;
                _done.Set();
            }
        }
    }

    public class FutureResult
    {
        public FutureResult(object value, Exception exception)
        {
            Value = value;
            Exception = exception;
        }

        public object Value { get; }

        public Exception Exception { get; }
    }
}
