/*
 * Generic event-argument types that carry up to two values as Arg and Arg1; the constructors that
 * take one argument set only Arg.
 */
namespace PIS.Utils
{
    // 消息参数：类型参数组合即消息键（见 NotifyAndSubscribe），Arg、Arg1 为第 1、2 个类型参数的值
    public class EventArgs<T1> : System.EventArgs
    {
        public T1 Arg { get; set; }
    }

    public class EventArgs<T1, T2> : System.EventArgs
    {
        public EventArgs() { }
        public EventArgs(T1 arg) { Arg = arg; }
        public T1 Arg { get; set; }
        public T2 Arg1 { get; set; }
    }

    public class EventArgs<T1, T2, T3> : System.EventArgs
    {
        public EventArgs() { }
        public EventArgs(T1 arg) { Arg = arg; }
        public T1 Arg { get; set; }
        public T2 Arg1 { get; set; }
    }

    /// <summary>
    /// The four- and five-parameter forms carry no values; only their type arguments distinguish
    /// them.
    /// </summary>
    public class EventArgs<T1, T2, T3, T4> : System.EventArgs
    {
    }

    public class EventArgs<T1, T2, T3, T4, T5> : System.EventArgs
    {
    }
}
