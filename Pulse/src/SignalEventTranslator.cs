/*
 * Turns a CLR event on any object, found by name through reflection, into SignalEvent messages
 * sent to an IEventListener. Each Register builds a weak handler with the same number of event
 * arguments and adds it to the event. The listener is held only weakly, so the first firing after
 * it has been collected removes the handler from the event. Up to three event arguments are copied
 * into the generic SignalEvent, together with the source and the event name.
 */
namespace Pulse
{
	public static class SignalEventTranslator
    {
        public static void Register(object source, string name, Events.IEventListener listener)
        {
            Subscribe(source, name, CreateHandler(source, name, listener));
        }
        
        public static void Register<T>(object source, string name, Events.IEventListener listener)
        {
            Subscribe(source, name, CreateHandler<T>(source, name, listener));
        }
        
        public static void Register<T, U>(object source, string name, Events.IEventListener listener)
        {
            Subscribe(source, name, CreateHandler<T, U>(source, name, listener));
        }
        
        public static void Register<T, U, V>(object source, string name, Events.IEventListener listener)
        {
            Subscribe(source, name, CreateHandler<T, U, V>(source, name, listener));
        }

        private static void Subscribe(object source, string name, System.MulticastDelegate deleg)
        {
            // GetEvent without binding flags finds public events only, so an unknown or non-public
            // name is ignored and nothing is logged.
            System.Reflection.EventInfo info = source.GetType().GetEvent(name);

            if (info != null)
            {
                try 
                {
                    // The handler is an Action with the chosen number of arguments, so the event
                    // must be declared with exactly that delegate type; otherwise the add call
                    // throws and only the log line below results.
                    info.AddMethod.Invoke(source, new object[] {deleg});
                }
				catch
				{
					Dev.Log.WriteLine("Error: Cant subscribe delegate on event {0} of object {1}", name, source);
				}
            }
        }
 

        private static void UnSubscribe(object source, string name, System.MulticastDelegate deleg)
        {
            System.Reflection.EventInfo info = source.GetType().GetEvent(name);
            
            if (info != null)
            {
                try
                {
                    // Reached from the weak handler once its listener is gone; any exception from
                    // the remove call is discarded, so a failed removal is silent.
                    info.RemoveMethod.Invoke(source, new object[] {deleg});
                }
                catch {}
            }
        }

        private static System.MulticastDelegate CreateHandler(object source, string name, Events.IEventListener listener)
        {
            // The lambdas close over source and name, so every SignalEvent names its origin. The
            // unsubscribe lambda receives a fresh OnEvent delegate, which compares equal to the
            // subscribed one by target and method.
            return WeakEventHandler.Make(source, listener, l=> l.SendEvent(new Events.SignalEvent(source, name)), 
                                         (s, d) => UnSubscribe(s, name, d));
        }
        
        private static System.MulticastDelegate CreateHandler<T>(object source, string name, Events.IEventListener listener)
        {
            return WeakEventHandler.Make<object, Events.IEventListener, T>(source, listener, (l, p) => l.SendEvent(new Events.SignalEvent<T>(source, name, p)), 
                                         (s, d) => UnSubscribe(s, name, d));
        }
        
        private static System.MulticastDelegate CreateHandler<T, U>(object source, string name, Events.IEventListener listener)
        {
            return WeakEventHandler.Make<object, Events.IEventListener, T, U>(source, listener, (l, p1, p2) => l.SendEvent(new Events.SignalEvent<T, U>(source, name, p1, p2)), 
                                         (s, d) => UnSubscribe(s, name, d));
        }
        
        private static System.MulticastDelegate CreateHandler<T, U, V>(object source, string name, Events.IEventListener listener)
        {
            return WeakEventHandler.Make<object, Events.IEventListener, T, U, V>(source, listener, (l, p1, p2, p3) => l.SendEvent(new Events.SignalEvent<T, U, V>(source, name, p1, p2, p3)), 
                                         (s, d) => UnSubscribe(s, name, d));
        }
    }
}
