/*
 * Event types that carry one, two or three typed payload values, each set once at construction.
 * BaseState.SendEvent(string) wraps its event name in the one-value form.
 */
namespace Pulse.Events
{
    public class ParamEvent<T> : Event
    {
        public readonly T Param;

        public ParamEvent(T param)
        {
            Param = param;
        }
    }

    public class ParamEvent<T,U> : Event
    {
        public readonly T Param1;
        public readonly U Param2;

        public ParamEvent(T param1, U param2)
        {
            Param1 = param1;
            Param2 = param2;
        }
    }

    public class ParamEvent<T,U,V> : Event
    {
        public readonly T Param1;
        public readonly U Param2;
        public readonly V Param3;

        public ParamEvent(T param1, U param2, V param3)
        {
            Param1 = param1;
            Param2 = param2;
            Param3 = param3;
        }
    }
}
