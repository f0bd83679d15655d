/*
 * Waits until a named event on a sender object is raised, subscribing through reflection when
 * constructed; the handler removes itself and marks the wait done, so the next Update returns
 * true. The generic form finishes only when the event argument equals the expected value.
 */
using System;
using System.Reflection;

using MetroLog;

using Pulse.Actions;

namespace ReelEngine.Actions
{
	public class WaitForAction : AbstractAction
	{
		#region Overrides of AbstractAction
		protected override bool Update(float elapsedtime, float lastupdatetime)
		{
			return _skip;
		}
		#endregion

		protected readonly string ActionName;
		protected readonly object Sender;
		private bool _skip;

		public WaitForAction(object sender, string actionName)
		{
			Sender = sender;
			ActionName = actionName;
			SubscribeForAction();
		}

		protected virtual MulticastDelegate CreateHandler()
		{
			// Declared before assignment so the lambda can pass itself to UnsubscribeFromAction.
			Action handler = null;
			handler = () =>
			{
				UnsubscribeFromAction(Sender, ActionName, handler);
				StopWait();
			};

			return handler;
		}

		protected void StopWait()
		{
			_skip = true;
		}

		protected MulticastDelegate SubscribeForAction()
		{
			// With no sender or name nothing is subscribed and the action never finishes by
			// itself.
			if (Sender == null || string.IsNullOrEmpty(ActionName))
				return null;
			var handler = CreateHandler();
			var eventInfo = Sender.GetType().GetRuntimeEvent(ActionName);

			if (eventInfo == null)
			{
				Log.Trace("WaitForAction failed. EventInfo {0} is null", ActionName);
			}

			// A missing event, or a handler type that differs from the event's delegate type,
			// throws here and is caught, leaving the action waiting.
			try
			{
				eventInfo.AddMethod.Invoke(Sender, new object[] { handler });
			}
			catch
			{
				handler = null;
			}

			return handler;
		}

		protected static void UnsubscribeFromAction(object obj, string actionName, MulticastDelegate action)
		{
			if (action == null)
				return;

			var eventInfo = obj.GetType().GetRuntimeEvent(actionName);

			try
			{
				eventInfo.RemoveMethod.Invoke(obj, new object[] { action });
			}
			catch
			{
			}
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WaitForAction));
	}

	public class WaitForAction<T> : WaitForAction where T : IEquatable<T>
	{
		public WaitForAction(object sender, string actionName, T param)
			: base(sender, actionName)
		{
			_param = param;
		}

		/// <summary>
		/// Called from the base constructor before _param is set; the handler reads _param only
		/// when the event is raised.
		/// </summary>
		protected override MulticastDelegate CreateHandler()
		{
			Action<T> handler = null;
			handler = param =>
			{
				// Unsubscribes only once a raise carries a matching argument.
				if (!_param.Equals(param))
					return;
				UnsubscribeFromAction(Sender, ActionName, handler);
				StopWait(param);
			};

			return handler;
		}

		protected void StopWait(T param)
		{
			if (_param.Equals(param))
				StopWait();
		}

		private readonly T _param;
	}
}
