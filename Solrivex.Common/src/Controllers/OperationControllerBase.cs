/*
 * Binds a view node to an operation and runs the controller's lifecycle (initialize, start, stop,
 * after-hide), calling each synchronous hook before its asynchronous counterpart. Async work goes
 * through ExecuteSafe, which applies the exception-policy chain that WrapSafeHandler builds from
 * the virtual policy properties, then logs and rethrows whatever still escapes. Event
 * subscriptions are delegated to a SafeEventsHandler built around ExecuteSafe, and Stop unwires
 * them. Initialize registers the controller in the operation context's registry and Stop
 * unregisters it, so the two are expected to pair up.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using Facebook.Common.Exceptions;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.Network.Exceptions;

namespace Solrivex.Common.Controllers
{
	public abstract class OperationControllerBase<TOperation, TView> : IController<TView>, ISafeHandlerContainer
		where TOperation : IOperation
		where TView : Node
	{
		/// <summary>
		/// Shared by every Setup/Create event method; its subscriptions stay wired until Stop calls
		/// UnWireEvents.
		/// </summary>
		private readonly SafeEventsHandler _safeEventsHandler;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<OperationControllerBase<TOperation, TView>>();

		public TOperation Operation { get; private set; }

		public TView View { get; private set; }

		public Node ViewNode => View;

		protected OperationControllerBase(TView view, TOperation operation)
		{
			Operation = operation;
			View = view;
			// Passes ExecuteSafe as a method group, so handlers wired later run through this
			// controller's executor, and through whatever policy overrides the subclass defines.
			_safeEventsHandler = new SafeEventsHandler(ExecuteSafe);
		}

		public Task ExecuteSafe(Func<Task> task)
		{
			return ExecuteSafe(task, WrapSafeHandler);
		}

		/// <summary>
		/// The wrapper builds the decorated task factory before it runs. Exceptions that the inner
		/// layers absorb never reach this catch. Anything that does reach it is logged and
		/// rethrown, so the caller still observes the failure.
		/// </summary>
		public async Task ExecuteSafe(Func<Task> task, Func<Func<Task>, Func<Task>> wrapper)
		{
			try
			{
				await wrapper(task).Do().ConfigureAwait(false);
			}
			catch (Exception e)
			{
				Log.Error("Unprocessed Exception ", e);
				throw;
			}
		}
		/// <summary>
		/// Each step replaces res with a wrapper around the previous res, so the earliest wrappers
		/// are innermost and see an exception first. Reordering the steps changes which layer
		/// handles a given exception type.
		/// </summary>
		protected virtual Func<Task> WrapSafeHandler(Func<Task> task)
		{
			var res = task;

			// Null when Operation does not implement IErrorSupportOperation. In that case no Pass
			// wrappers are added, and server and authorization errors fall into the restart
			// branches unless their rule is Ignore.
			var operation = Operation as IErrorSupportOperation;

			// Added unconditionally and innermost, so a cancelled relogin always becomes a
			// restart-needed failure, which the RestartNeededException layer further out can then
			// pick up.
			res = res.Wrap(f => f.WrapWithRestartNeeded<FacebookReloginCancelledException>());

			// With the default rule Restart, ServerException and ParseException become
			// restart-needed. With Pass but a null operation, the else-if still matches, so they
			// become restart-needed instead of being passed.
			if (ServerErrorHandling == ExceptionHandlingRule.Ignore)
			{
				res = res.Wrap(f => f.IgnoreException<ServerException>());
				res = res.Wrap(f => f.IgnoreException<ParseException>());
			}
			else if (ServerErrorHandling == ExceptionHandlingRule.Restart || operation == null)
			{
				res = res.Wrap(f => f.WrapWithRestartNeeded<ServerException>());
				res = res.Wrap(f => f.WrapWithRestartNeeded<ParseException>());
			}

			if (AuthorizationNotFoundHandling == ExceptionHandlingRule.Ignore)
			{
				res = res.Wrap(f => f.IgnoreException<AuthorizationKeyNotFoundException>());
			}
			else if (AuthorizationNotFoundHandling == ExceptionHandlingRule.Restart || operation == null)
			{
				res = res.Wrap(f => f.WrapWithRestartNeeded<AuthorizationKeyNotFoundException>());
			}

			// Defaults to true, so a missing connection is swallowed unless a subclass overrides
			// IgnoreNoInternet.
			if (IgnoreNoInternet)
			{
				res = res.Wrap(f => f.IgnoreException<NoInternetException>());
			}

			// The Pass rules apply only when an error-supporting operation exists. With a null
			// operation, a Pass rule for RestartInitiatedException adds no layer for that type
			// here.
			if (operation != null)
			{
				if (RestartInitiatedHandling == ExceptionHandlingRule.Pass)
				{
					res = res.Wrap(f => TaskWrappers.PassException<RestartInitiatedException>(operation, f));
				}

				if (ServerErrorHandling == ExceptionHandlingRule.Pass)
				{
					res = res.Wrap(f => TaskWrappers.PassException<ServerException>(operation, f));
					res = res.Wrap(f => TaskWrappers.PassException<ParseException>(operation, f));
				}

				if (AuthorizationNotFoundHandling == ExceptionHandlingRule.Pass)
				{
					res = res.Wrap(f => TaskWrappers.PassException<AuthorizationKeyNotFoundException>(operation, f));
				}
			}

			// The Ignore layer sits outside the Pass layer. Since the two rules exclude each
			// other, only one of them is ever added.
			if (RestartInitiatedHandling == ExceptionHandlingRule.Ignore)
			{
				res = res.Wrap(f => f.IgnoreException<RestartInitiatedException>());
			}

			if (operation != null)
			{
				// Sits outside every WrapWithRestartNeeded layer above, so the restart-needed
				// exceptions those layers produce reach it.
				res = res.Wrap(f => TaskWrappers.PassException<RestartNeededException>(operation, f));
			}

			// The outermost layer, so it receives any exception type that no inner layer handled.
			res = res.Wrap(f => TaskWrappers.PassException<Exception>(operation, f));

			return res;
		}

		/// <summary>
		/// The policy properties are read on every WrapSafeHandler call, so an override changes the
		/// handling for all of that subclass's safe executions.
		/// </summary>
		protected virtual ExceptionHandlingRule ServerErrorHandling => ExceptionHandlingRule.Restart;

		protected virtual ExceptionHandlingRule AuthorizationNotFoundHandling => ExceptionHandlingRule.Restart;

		protected virtual ExceptionHandlingRule RestartInitiatedHandling => ExceptionHandlingRule.Pass;

		protected virtual bool IgnoreNoInternet => true;

		public void SetupActionEventHandler(Action<Action> subscribeEvent,
			Action<Action> unsubscribeEvent, Action handlerFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
		}
	
		public DisposeAction CreateSafeActionEventHandler(Action<Action> subscribeEvent,
			Action<Action> unsubscribeEvent, Action handlerFunc, bool once, int minSpan)
		{
			return _safeEventsHandler.CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
		}

		public void SetupActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent,
			Action<Action<TArg>> unsubscribeEvent, Action<TArg> handlerFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
		}

		public DisposeAction CreateSafeActionEventHandler<TArg>(Action<Action<TArg>> subscribeEvent,
			Action<Action<TArg>> unsubscribeEvent, Action<TArg> handlerFunc, bool once, int minSpan)
		{
			return _safeEventsHandler.CreateSafeActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
		}

		public void SetupActionEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
			Action<Action<TArg1, TArg2>> unsubscribeEvent, Action<TArg1, TArg2> handlerFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupActionEventHandler(subscribeEvent, unsubscribeEvent, handlerFunc, once, minSpan);
		}

		public void SetupEventHandler(Action<Action> subscribeEvent, Action<Action> unsubscribeEvent, Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}
	
		public void SetupEventHandler<TArg>(Action<Action<TArg>> subscribeEvent,
			Action<Action<TArg>> unsubscribeEvent, Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}
	
		public void SetupEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
			Action<Action<TArg1, TArg2>> unsubscribeEvent, Func<TArg1, TArg2, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			_safeEventsHandler.SetupEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}
	
		public DisposeAction CreateSafeEventHandler(Action<Action> subscribeEvent,
			Action<Action> unsubscribeEvent, Func<Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			return _safeEventsHandler.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}
	
		public DisposeAction CreateSafeEventHandler<TArg>(Action<Action<TArg>> subscribeEvent,
			Action<Action<TArg>> unsubscribeEvent, Func<TArg, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			return _safeEventsHandler.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}

		public DisposeAction CreateSafeEventHandler<TArg1, TArg2>(Action<Action<TArg1, TArg2>> subscribeEvent,
			Action<Action<TArg1, TArg2>> unsubscribeEvent, Func<TArg1, TArg2, Task> handlerCreateFunc, bool once = false, int minSpan = 0)
		{
			return _safeEventsHandler.CreateSafeEventHandler(subscribeEvent, unsubscribeEvent, handlerCreateFunc, once, minSpan);
		}
	

		protected virtual void OnInitialize()
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnAfterHide()
		{
		}

		/// <summary>
		/// The default no-op returns an already completed Task&lt;VoidType&gt;, so awaiting it
		/// finishes immediately.
		/// </summary>
		protected virtual Task OnInitializeAsync()
		{
			return Task.FromResult(VoidType.Value);
		}

		protected virtual Task OnStartAsync()
		{
			return Task.FromResult(VoidType.Value);
		}

		protected virtual Task OnStopAsync()
		{
			return Task.FromResult(VoidType.Value);
		}

		protected virtual Task OnAfterHideAsync()
		{
			return Task.FromResult(VoidType.Value);
		}

		public bool IsInitialized { get; private set; }
		public bool IsStarted { get; private set; }

		/// <summary>
		/// IsInitialized is set before the hooks run, so it stays true even if a hook throws.
		/// Registration happens only after both hooks succeed, so if ExecuteSafe rethrows, the
		/// controller is never registered.
		/// </summary>
		public virtual async Task Initialize()
		{
			IsInitialized = true;

			// TimeMeter logs the elapsed milliseconds when the using block disposes it.
			using (new TimeMeter(t => Log.Info(">> OnInitialize Controller " + GetType().Name + " " + t.TotalMilliseconds)))
			{
				Log.Info("Initializing '{0}'", GetType().Name);
				OnInitialize();
			}

			using (new TimeMeter(t => Log.Info(">> OnInitializeAsync Controller " + GetType().Name + " " + t.TotalMilliseconds)))
			{
				await ExecuteSafe(OnInitializeAsync, WrapSafeHandler).ConfigureAwait(false);
			}

			Operation.Context.ControllerRegistry.RegisterController(this);
		}

		/// <summary>
		/// Does not check IsInitialized. Callers are responsible for initializing first.
		/// </summary>
		public async Task Start()
		{
			IsStarted = true;
			Log.Info("Start '{0}'", GetType().Name);
			OnStart();
			await ExecuteSafe(OnStartAsync, WrapSafeHandler).ConfigureAwait(false);
		}


		/// <summary>
		/// Events are unwired before the stop hooks run, so no handler fires during teardown.
		/// IsStarted is not reset here.
		/// </summary>
		public async Task Stop()
		{
			_safeEventsHandler.UnWireEvents();
			Log.Info("Stop '{0}'", GetType().Name);
			OnStop();
			await ExecuteSafe(OnStopAsync, WrapSafeHandler).ConfigureAwait(false);
			// Reached only if OnStopAsync does not rethrow through ExecuteSafe. Otherwise the
			// controller stays registered.
			Operation.Context.ControllerRegistry.UnregisterController(this);
		}

		/// <summary>
		/// Runs the same sync-then-async sequence without touching any state flags or registration,
		/// so it can be called independently of Start and Stop.
		/// </summary>
		public async Task AfterHide()
		{
			Log.Info("AfterHide '{0}'", GetType().Name);
			OnAfterHide();
			await ExecuteSafe(OnAfterHideAsync, WrapSafeHandler).ConfigureAwait(false);
		}
	}
}
