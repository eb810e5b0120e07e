/*
 * In-process message hub keyed by type. Subscribe creates the Subscription for a type on first use
 * and returns the same one afterwards. Notify only looks it up, so a message sent before anyone
 * has subscribed to its type is dropped. Raise delivers to the single HandlerOne subscriber first,
 * then to every Handler subscriber.
 */
using System;
using System.Collections.Generic;

namespace PIS.Utils
{
    /// <summary>
    /// 进程内消息：Subscribe&lt;T&gt;() 订阅，Notify(sender, T) 发布；消息键为 typeof(T)
    /// </summary>
    public static class NotifyAndSubscribe
    {
        private static readonly Dictionary<Type, object> subscriptions = new Dictionary<Type, object>();

        public static Subscription<T> Subscribe<T>()
        {
            lock (subscriptions)
            {
                object s;
                if (!subscriptions.TryGetValue(typeof(T), out s))
                {
                    s = new Subscription<T>();
                    subscriptions.Add(typeof(T), s);
                }
                return (Subscription<T>)s;
            }
        }

        public static void Notify<T>(object sender, T e)
        {
            object s;
            lock (subscriptions)
            {
                // Only the lookup is locked; handlers run outside the dictionary lock, so slow
                // handlers do not hold up other threads that subscribe or notify.
                subscriptions.TryGetValue(typeof(T), out s);
            }
            if (s != null)
            {
                ((Subscription<T>)s).Raise(sender, e);
            }
        }
    }

    /// <summary>
    /// 一种消息的订阅：HandlerOne 只保留最后一个订阅者，Handler 为多播
    /// </summary>
    public sealed class Subscription<T>
    {
        private readonly object sync = new object();
        private EventHandler<T> one;
        private EventHandler<T> many;

        public event EventHandler<T> HandlerOne
        {
            // Adding replaces any earlier handler; removing clears it only if the same delegate is
            // still the current one.
            add { lock (sync) { one = value; } }
            remove { lock (sync) { if (one == value) one = null; } }
        }

        public event EventHandler<T> Handler
        {
            add { lock (sync) { many += value; } }
            remove { lock (sync) { many -= value; } }
        }

        internal void Raise(object sender, T e)
        {
            EventHandler<T> a, b;
            lock (sync)
            {
                // Copies both delegates under the lock and invokes them outside it, so a handler
                // that unsubscribes during Raise does not change the current delivery.
                a = one;
                b = many;
            }
            if (a != null) a(sender, e);
            if (b != null) b(sender, e);
        }
    }
}
