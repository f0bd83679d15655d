/*
 * Named events that also record their sender. The generic forms derive from ParamEvent, so a
 * SignalEvent<T> also passes any check for ParamEvent<T> and exposes its payload the same way; the
 * non-generic form has no payload. Each class declares its own Sender and Name, since the four
 * classes share no base below Event that holds them.
 */
namespace Pulse.Events
{
    public class SignalEvent : Event
    {
        public readonly object Sender;
        public readonly string Name;

        public SignalEvent(object sender, string name)
        {
            Sender = sender;
            Name = name;
        }
    }

    public class SignalEvent<T> : ParamEvent<T>
    {
        public readonly object Sender;
        public readonly string Name;

        public SignalEvent(object sender, string name, T param): base(param)
        {
            Sender = sender;
            Name = name;
        }
    }

    public class SignalEvent<T,U> : ParamEvent<T,U>
    {
        public readonly object Sender;
        public readonly string Name;

        public SignalEvent(object sender, string name, T param1, U param2): base(param1, param2)
        {
            Sender = sender;
            Name = name;
        }
    }

    public class SignalEvent<T,U,V> : ParamEvent<T,U,V>
    {
        public readonly object Sender;
        public readonly string Name;

        public SignalEvent(object sender, string name, T param1, U param2, V param3) : base(param1, param2, param3)
        {
            Sender = sender;
            Name = name;
        }
    }
}
