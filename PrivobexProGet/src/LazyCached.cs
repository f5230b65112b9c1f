using System;
using System.Threading;

namespace Privobex.ProGet
{
    /// <summary>
    /// Very similar to <see cref="Lazy{T}"/>, except that after a certain amount of time, it will auto-Invalidate
    /// the cache - in case the expensive object is used only once in a while, so there is no need to keep
    /// it in-memory all of the time.
    /// </summary>
    internal sealed class LazyCached<T>
    {
        /// <summary>
        /// Guards the value, the flag and the timer together, so a timer firing during a rebuild
        /// cannot clear a value that was just created.
        /// </summary>
        private readonly object syncLock = new object();

        private Func<T> valueFactory;
        private T currentValue;
        /// <summary>
        /// Tracks presence separately from the value, so a factory that returns null or default is
        /// still cached rather than called on every read.
        /// </summary>
        private bool hasValue;
        private Timer expirationTimer;

        public LazyCached(Func<T> valueFactory, TimeSpan cacheExpirationPeriod)
        {
            if (valueFactory == null)
                throw new ArgumentNullException(nameof(valueFactory));
            // Anything under one second is rejected, so the timer never fires at once or with a
            // negative due time.
            if (cacheExpirationPeriod < new TimeSpan(0, 0, 1))
                throw new ArgumentException("Cache expiration period must be at least one second.");

            this.valueFactory = valueFactory;
            this.CacheExpirationPeriod = cacheExpirationPeriod;
        }

        public LazyCached(Func<T> valueFactory)
            : this(valueFactory, new TimeSpan(0, 5, 0))
        {

        }

        public TimeSpan CacheExpirationPeriod { get; }

        public T Value => this.GetValue();

        public void Invalidate()
        {
            lock (this.syncLock)
            {
                this.expirationTimer?.Dispose();
                this.expirationTimer = null;

                this.hasValue = false;
                this.currentValue = default(T);
            }
        }

        private T GetValue()
        {
            lock (this.syncLock)
            {
                if (!this.hasValue)
                {
                    // The factory runs inside the lock, so concurrent readers wait and it runs
                    // only once per expiry; if it throws, nothing is cached and the next read
                    // tries again.
                    this.currentValue = this.valueFactory();
                    this.hasValue = true;

                    this.expirationTimer?.Dispose();
                    // A period of -1 ms makes the timer fire once; expiry counts from the build
                    // time, not from the last read.
                    this.expirationTimer = new Timer(this.ExpirationTimerCallback, null, this.CacheExpirationPeriod, new TimeSpan(0, 0, 0, 0, -1));
                }

                return this.currentValue;
            }
        }

        private void ExpirationTimerCallback(object state)
        {
            this.Invalidate();
        }
    }
}
