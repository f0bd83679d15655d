/*
 * Event handlers that hold their subscriber only through a WeakReference while holding the event
 * source strongly. When the event fires, OnEvent looks up the subscriber and, if it is alive,
 * passes it to the stored action together with the event arguments. If it has been collected,
 * OnEvent calls the unsubscribe callback with the source and its own OnEvent. Variants cover zero
 * to three event arguments. Implicit conversions turn a handler into the matching Action, and the
 * static Make methods let type inference pick the generic arguments.
 */
using System;

namespace Pulse
{
	/// <summary>
	/// State shared by every variant: Source is held strongly so the handler can unsubscribe from
	/// it later, and the subscriber is reachable only through WeakReference.
	/// </summary>
	public abstract class WeakEventHandlerBase<S>
	{
		public readonly WeakReference WeakReference;
		public readonly S Source;

		protected WeakEventHandlerBase(S source, object obj)
		{
			Source = source;
			WeakReference = new WeakReference(obj);
		}
    }
	
	public class WeakEventHandler<S, C>: WeakEventHandlerBase<S>
	{
		public WeakEventHandler(S source, C obj, Action<C> action, Action<S, Action> unsub): base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}
		
		public void OnEvent()
		{
			object obj = WeakReference.Target;

			if(obj != null)
			{
				// The cast to C succeeds because the weak target was stored from a C in the
				// constructor.
				_action((C)obj);
			}
			else
			{
				// OnEvent here creates a new delegate for the same method and instance, which
				// compares equal to a subscribed delegate built from this handler, so a removal by
				// equality finds it.
				_unsubscribe(Source, OnEvent);
			}
		}
		
		/// <summary>
		/// Lets a handler be passed where an Action is expected. The resulting delegate keeps the
		/// handler alive, and the handler keeps the source alive.
		/// </summary>
		public static implicit operator Action(WeakEventHandler<S, C> handler)
		{
			return handler.OnEvent;
		}

		private readonly Action<S, Action> _unsubscribe;
		private readonly Action<C> _action;
    }
	
	public class WeakEventHandler<S, C, T>: WeakEventHandlerBase<S>
	{
		public WeakEventHandler(S source, C obj, Action<C, T> action, Action<S, Action<T>> unsub): base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}
		
		public void OnEvent(T param)
		{
			object obj = WeakReference.Target;

			if(obj != null)
			{
				_action((C)obj, param);
			}
			else
			{
				_unsubscribe(Source, OnEvent);
			}
		}
		
		public static implicit operator Action<T>(WeakEventHandler<S, C, T> handler)
		{
			return handler.OnEvent;
		}

		private readonly Action<S, Action<T>> _unsubscribe;
		private readonly Action<C, T> _action;
    }
	
	public class WeakEventHandler<S, C, T1, T2>: WeakEventHandlerBase<S>
	{
		public WeakEventHandler(S source, C obj, Action<C, T1, T2> action, Action<S, Action<T1, T2>> unsub): base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}
		
		public void OnEvent(T1 param1, T2 param2)
		{
			object obj = WeakReference.Target;

			if(obj != null)
			{
				_action((C)obj, param1, param2);
			}
			else
			{
				_unsubscribe(Source, OnEvent);
			}
		}
		
		public static implicit operator Action<T1, T2>(WeakEventHandler<S, C, T1, T2> handler)
		{
			return handler.OnEvent;
		}
		
		private readonly Action<S, Action<T1, T2>> _unsubscribe;
		private readonly Action<C, T1, T2> _action;
    }
	
	public class WeakEventHandler<S, C, T1, T2, T3>: WeakEventHandlerBase<S>
	{
		public WeakEventHandler(S source, C obj, Action<C, T1, T2, T3> action, Action<S, Action<T1, T2, T3>> unsub): base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}
		
		public void OnEvent(T1 param1, T2 param2, T3 param3)
		{
			object obj = WeakReference.Target;

			if(obj != null)
			{
				_action((C)obj, param1, param2, param3);
			}
			else
			{
				_unsubscribe(Source, OnEvent);
			}
		}
		
		public static implicit operator Action<T1, T2, T3>(WeakEventHandler<S, C, T1, T2, T3> handler)
		{
			return handler.OnEvent;
		}
		
		private readonly Action<S, Action<T1, T2, T3>> _unsubscribe;
		private readonly Action<C, T1, T2, T3> _action;
    }
	
	public static class WeakEventHandler
	{
		public static WeakEventHandler<S, C> Make<S, C>(S source, C obj, Action<C> action, Action<S, Action> unsub)
		{
			return new WeakEventHandler<S, C>(source, obj, action, unsub);
		}
		
		public static WeakEventHandler<S, C, T> Make<S, C, T>(S source, C obj, Action<C, T> action, Action<S, Action<T>> unsub)
		{
			return new WeakEventHandler<S, C, T>(source, obj, action, unsub);
		}
		
		public static WeakEventHandler<S, C, T1, T2> Make<S, C, T1, T2>(S source, C obj, Action<C, T1, T2> action, Action<S, Action<T1, T2>> unsub)
		{
			return new WeakEventHandler<S, C, T1, T2>(source, obj, action, unsub);
		}
		
		public static WeakEventHandler<S, C, T1, T2, T3> Make<S, C, T1, T2, T3>(S source, C obj, Action<C, T1, T2, T3> action, Action<S, Action<T1, T2, T3>> unsub)
		{
			return new WeakEventHandler<S, C, T1, T2, T3>(source, obj, action, unsub);
		}
	}
}
