/*
 * Rules that match signal events from a given sender and signal name, carrying one, two or three
 * values. Each extends the ParameterRule of the same arity. Test first requires a SignalEvent with
 * matching type arguments, name and sender, then defers to the base test for the values.
 */
using System;
using Pulse.Events;

namespace Pulse.Rules
{
    public class SignalRule<T> : ParameterRule<T> where T : IEquatable<T>
    {
        public readonly object SignalSender;
        public readonly string SignalName;

        public SignalRule(object signalSender, string signalName, T param) : base(param)
        {
            // The base constructor has already stored the parameter when this check runs. A null
            // sender, or a null or empty name, throws ArgumentException.
            if (signalSender == null || string.IsNullOrEmpty(signalName))
            {
                throw new ArgumentException();
            }
            SignalSender = signalSender;
            SignalName = signalName;
        }

        public override bool Test(Event e)
        {
            SignalEvent<T> sg = e as SignalEvent<T>;
            // The name uses string equality. The sender is compared through the stored sender's
            // Equals, which is reference equality unless its type overrides it. base.Test then
            // casts the event again, as a ParamEvent, and compares the values.
            return sg != null && SignalName.Equals(sg.Name) && SignalSender.Equals(sg.Sender) && base.Test(e);
        }
    }

    public class SignalRule<T, U> : ParameterRule<T, U> where T : IEquatable<T> where U : IEquatable<U>
    {
        public readonly object SignalSender;
        public readonly string SignalName;

        public SignalRule(object signalSender, string signalName, T param1, U param2) : base(param1, param2)
        {
            if (signalSender == null || string.IsNullOrEmpty(signalName))
            {
                throw new ArgumentException();
            }
            SignalSender = signalSender;
            SignalName = signalName;
        }

        public override bool Test(Event e)
        {
            SignalEvent<T, U> sg = e as SignalEvent<T, U>;
            // Same chain as the one-value form, with both values checked by the base test.
            return sg != null && SignalName.Equals(sg.Name) && SignalSender.Equals(sg.Sender) && base.Test(e);
        }
    }
	
    public class SignalRule<T, U, V> : ParameterRule<T, U, V> where T : IEquatable<T> where U : IEquatable<U> where V : IEquatable<V>
    {
        public readonly object SignalSender;
        public readonly string SignalName;

        public SignalRule(object signalSender, string signalName, T param1, U param2, V param3) : base(param1, param2, param3)
        {
            if (signalSender == null || string.IsNullOrEmpty(signalName))
            {
                throw new ArgumentException();
            }
            SignalSender = signalSender;
            SignalName = signalName;
        }

        public override bool Test(Event e)
        {
            SignalEvent<T, U, V> sg = e as SignalEvent<T, U, V>;
            return sg != null && SignalName.Equals(sg.Name) && SignalSender.Equals(sg.Sender) && base.Test(e);
        }
    }
}
