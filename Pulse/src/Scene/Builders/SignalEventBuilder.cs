/*
 * Subscribes an event listener to a named .NET event on a signal source, using reflection. Build
 * reads the parameter types of the event's delegate. It passes them to Type2Generic.Process
 * together with a SignalEventContext that holds the name, source and listener. The shared
 * SignalEventSubscriber offers a non-generic and a one-type-argument registration with
 * SignalEventTranslator.
 */
using System;
using System.Reflection;
using Pulse.Events;

namespace Pulse.Scene.Builders
{
    internal struct SignalEventContext
    {
        public readonly string SignalName;
        public readonly object SignalSource;
        public readonly IEventListener EventListener;
        public SignalEventContext(string signalName, object signalSource, IEventListener eventListener)
        {
            SignalName = signalName;
            SignalSource = signalSource;
            EventListener = eventListener;
        }
    }

    internal class SignalEventSubscriber : IGenericFunctions<SignalEventContext, Null>
    {
        public Null Function(SignalEventContext context)
        {
            SignalEventTranslator.Register(context.SignalSource, context.SignalName, context.EventListener);
            return Null.Nothing;
        }

        public Null Function<T>(SignalEventContext context) where T : IEquatable<T>
        {
            SignalEventTranslator.Register<T>(context.SignalSource, context.SignalName, context.EventListener);
            return Null.Nothing;
        }
    }

    public static class SignalEventBuilder
    {
        static readonly SignalEventSubscriber SignalEventSubscriber = new SignalEventSubscriber();
        public static void Build(string signalName, object signalSource, IEventListener eventTarget)
        {
            // The runtime type is used, so events of a subclass or of a state object are found. A
            // null source throws here.
            Type signalSourceType = signalSource.GetType();

            EventInfo eventInfo = signalSourceType.GetRuntimeEvent(signalName);
            // A name with no matching event is ignored without error.
            if (eventInfo != null)
            {
                // Parameter types come from the delegate's Invoke method; an Action<int> event
                // gives [int].
                ParameterInfo[] eventParams = eventInfo.EventHandlerType.GetTypeInfo().GetDeclaredMethod("Invoke").GetParameters();
                Type[] paramTypes = new Type[eventParams.Length];
                for (int i = 0; i < eventParams.Length; i++)
                    paramTypes[i] = eventParams[i].ParameterType;

                Type2Generic.Process<SignalEventContext, Null>(paramTypes,
                    new SignalEventContext(signalName, signalSource, eventTarget), SignalEventSubscriber);
            }
        }
    }
}
