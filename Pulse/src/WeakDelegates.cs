/*
 * Wraps an Action so that its target object is held only weakly. The returned delegate calls the
 * original method through reflection while the target is alive and the token is not cancelled, and
 * otherwise does nothing.
 */
using System;
using System.Reflection;
using System.Threading;

namespace Pulse
{
	public static class WeakDelegates
	{
	    public static Action Make(Action action, CancellationToken token)
		{
		    MethodInfo method = action.GetMethodInfo();
			// A static method has a null Target, so its wrapper never calls it; the MethodInfo
			// itself is held strongly.
			WeakReference weak = new WeakReference(action.Target);

			return () =>
				{
					object obj = weak.Target;

					// MethodInfo.Invoke wraps any exception thrown by the method in a
					// TargetInvocationException before it reaches the caller.
					if(!token.IsCancellationRequested && obj != null)
					    method.Invoke(obj, null);
				};
		}
		
		public static Action<U> Make<U>(Action<U> action, CancellationToken token)
		{
		    MethodInfo method = action.GetMethodInfo();
			WeakReference weak = new WeakReference(action.Target);
			
			return (u) =>
				{
					object obj = weak.Target;
					
					if(!token.IsCancellationRequested && obj != null)
					    method.Invoke(obj, new object[] {u});
				};
		}
		
		public static Action<U1, U2> Make<U1, U2>(Action<U1, U2> action, CancellationToken token)
		{
		    MethodInfo method = action.GetMethodInfo();
			WeakReference weak = new WeakReference(action.Target);
			
			return (u1, u2) =>
				{
					object obj = weak.Target;
					
					if(!token.IsCancellationRequested && obj != null)
					    method.Invoke(obj, new object[] {u1, u2});
				};
		}
		
		public static Action<U1, U2, U3> Make<U1, U2, U3>(Action<U1, U2, U3> action, CancellationToken token)
		{
		    MethodInfo method = action.GetMethodInfo();
			WeakReference weak = new WeakReference(action.Target);

			return (u1, u2, u3) =>
				{
					object obj = weak.Target;
					
					if(!token.IsCancellationRequested && obj != null)
					    method.Invoke(obj, new object[] {u1, u2, u3});
				};
		}
	}
}
