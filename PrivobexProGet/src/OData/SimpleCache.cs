/*
 * Maps keys to weakly referenced values, so a cached value can be reclaimed by the garbage
 * collector whenever nothing else holds it. GetOrAdd returns the live value or rebuilds it with
 * the factory. A timer sweeps out entries whose targets are gone. Both paths lock on the items
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Privobex.ProGet.OData
{
    internal sealed class SimpleCache<TKey, TValue> : IDisposable where TValue : class
    {
        private Dictionary<TKey, WeakReference> items = new Dictionary<TKey, WeakReference>();
        private Timer timer;

        public SimpleCache()
        {
            // The first sweep runs immediately, and later sweeps run every minute on a thread-pool
            // thread until Dispose.
            timer = new Timer(this.CleanCache, null, TimeSpan.Zero, TimeSpan.FromMinutes(1));
        }

        public TValue GetOrAdd(TKey key, Func<TKey, TValue> valueFactory)
        {
            WeakReference wr;
            TValue value;
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.items, ref lockTaken);

                if (this.items.TryGetValue(key, out wr))
                    value = wr.Target as TValue;
                else
                    value = null;

                if (value == null)
                {
                    // The factory runs while the lock is held, so concurrent calls for any key
                    // wait for it to finish. A null result is stored, but the next call treats it
                    // as missing and calls the factory again.
                    value = valueFactory(key);
                    this.items[key] = new WeakReference(value);
                }

                return value;
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.items);
            }
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }

        private void CleanCache(object obj)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this.items, ref lockTaken);

                var deadKeys = this.items.Where(i => !i.Value.IsAlive).Select(i => i.Key).ToList();

                foreach (var k in deadKeys)
                {
                    this.items.Remove(k);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this.items);
            }
        }
    }    
}
