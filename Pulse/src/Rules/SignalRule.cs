/*
 * Rule that matches a parameterless signal event from a given sender with a given name; unlike the
 * generic forms, it checks no values.
 */
using System;
using Pulse.Events;

namespace Pulse.Rules
{
    public class SignalRule : AbstractRule
    {
        public readonly object SignalSender;
        public readonly string SignalName;

        public SignalRule(object signalSender, string signalName)
        {
            // A null sender, or a null or empty name, throws ArgumentException.
            if (signalSender == null || string.IsNullOrEmpty(signalName))
            {
                throw new ArgumentException();
            }
            SignalSender = signalSender;
            SignalName = signalName;
        }

        public override bool Test(Event e)
        {
            SignalEvent sg = e as SignalEvent;
            return sg != null && SignalName.Equals(sg.Name) && SignalSender.Equals(sg.Sender);
        }
    }
}
