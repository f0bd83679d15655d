/*
 * Rules that match parameterised events carrying one, two or three values. Test accepts only a
 * ParamEvent with the same type arguments, then checks each carried value against the stored one
 * through a comparer. Comparers are public fields that default to Comparers.Equals and may be
 * swapped after construction. ParametersCount reports the arity.
 */
using System;
using Pulse.Events;

namespace Pulse.Rules
{
    public class ParameterRule<T> : AbstractRule, IParameterRule where T : IEquatable<T>
    {
        public T Param;
        public Func<T, T, bool> Comparer;
	
        public ParameterRule(T param)
        {
            Param = param;
            Comparer = Comparers.Equals;
        }
		
        public int ParametersCount { get { return 1; } }

        public override bool Test(Event e)
        {
            ParamEvent<T> paramEvent = e as ParamEvent<T>;
            // Any other event type fails, including a ParamEvent with different type arguments.
            // The comparer receives the event's value first and the stored value second.
            return paramEvent != null && Comparer(paramEvent.Param, Param);
        }
    }
	
    public class ParameterRule<T, U> : AbstractRule, IParameterRule where T : IEquatable<T> where U : IEquatable<U>
    {
        public T Param1;
        public Func<T, T, bool> Comparer1;
        public U Param2;
        public Func<U, U, bool> Comparer2;
	
        public ParameterRule(T param1, U param2)
        {
            Param1 = param1;
            Param2 = param2;
            Comparer1 = Comparers.Equals;
            Comparer2 = Comparers.Equals;
        }
		
        public int ParametersCount { get { return 2; } }

        public override bool Test(Event e)
        {
            ParamEvent<T, U> paramEvent = e as ParamEvent<T, U>;
            // Comparisons short-circuit, so Comparer2 runs only if Comparer1 succeeded.
            return paramEvent != null && Comparer1(paramEvent.Param1, Param1) && Comparer2(paramEvent.Param2, Param2);
        }
    }
	
    public class ParameterRule<T, U, V> : AbstractRule, IParameterRule where T : IEquatable<T> where U : IEquatable<U> where V : IEquatable<V>
    {
        public T Param1;
        public Func<T, T, bool> Comparer1;
        public U Param2;
        public Func<U, U, bool> Comparer2;
        public V Param3;
        public Func<V, V, bool> Comparer3;
	
        public ParameterRule(T param1, U param2, V param3)
        {
            Param1 = param1;
            Param2 = param2;
            Param3 = param3;
            Comparer1 = Comparers.Equals;
            Comparer2 = Comparers.Equals;
            Comparer3 = Comparers.Equals;
        }
		
        public int ParametersCount { get { return 3; } }

        public override bool Test(Event e)
        {
            ParamEvent<T, U, V> paramEvent = e as ParamEvent<T, U, V>;
            // Values are compared in order, and the first mismatch ends the test.
            return paramEvent != null
                && Comparer1(paramEvent.Param1, Param1)
                && Comparer2(paramEvent.Param2, Param2)
                && Comparer3(paramEvent.Param3, Param3);
        }
    }
}
