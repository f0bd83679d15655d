/*
 * Resolves operations from an Autofac lifetime scope, runs them through an execution wrapper, and
 * handles back-key cancellation and child contexts. A start method resolves the operation with the
 * caller's positional arguments plus this context, and registers the operation as a back handler
 * if it is one. It then runs BeforeExecution, Execute and AfterExecution in that order, and
 * rethrows any operation failure at the end. Child variants create a fresh context through the
 * factory and raise a child counter, which fires ChildContextCountChanged. When done they dispose
 * the child context, which unregisters it and closes its view context. Cancel trips the token
 * exposed by CancelToken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Autofac.Core;
using Solrivex.Common.Controllers;
using Solrivex.Common.ExecutionWrappers;
using Solrivex.Common.Flows;
using Solrivex.Common.View;
using MetroLog;
using Pulse;

namespace Solrivex.Common.Operations
{
	public class OperationContext : IOperationContext, IBackHandler
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("OperationContext");
		
		private readonly OperationContext _parent;
		private readonly ILifetimeScope _lifetimeScope;
		private readonly INavigationStack _navigationStack;
		private readonly IOperationContextFactory _operationContextFactory;
		private readonly IViewContextManager _viewContextManager;
		private readonly IExecutionWrapper _executionWrapper;
		private readonly CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

		private IExecutionEnvironment _attachedEnvironment;
		
		public OperationContext(IViewContext viewContext, ILifetimeScope lifetimeScope, INavigationStack navigationStack,
			IOperationContextFactory operationContextFactory, IViewContextManager viewContextManager,
			IExecutionWrapper executionWrapper, IControllerRegistry controllerRegistry)
		{
			_navigationStack = navigationStack;
			_operationContextFactory = operationContextFactory;
			_viewContextManager = viewContextManager;
			_executionWrapper = executionWrapper;
			ControllerRegistry = controllerRegistry;

			ViewContext = viewContext;
			_lifetimeScope = lifetimeScope;
			// Registered with the navigation stack as soon as it is built so back-key presses
			// reach HandleBackKey; Dispose removes the registration.
			_navigationStack.Register(this);
			
			// With the CloseContext default, a back-key press cancels this context's token.
			BackKeyHandling = BackKeyHandlingStrategy.CloseContext;
		}

		public BackKeyHandlingStrategy BackKeyHandling { get; set; }
		public IControllerRegistry ControllerRegistry { get; }
		public IViewContext ViewContext { get; private set; }

		public CancellationToken CancelToken
		{
			get { return _cancellationTokenSource.Token; }
		}

		public T InitOperation<T>(params object[] pars) where T : IOperation
		{
			var parameters = PrepareOperationParameters(pars);
			return _lifetimeScope.Resolve<T>(parameters);
		}

		public IOperation InitOperationByType(Type operationType, params object[] pars)
		{
			var parameters = PrepareOperationParameters(pars);
			return (IOperation) _lifetimeScope.Resolve(operationType, parameters);
		}

		/// <summary>
		/// Numbers the caller's arguments in order as Autofac positional parameters; for example
		/// ("a", 5) gives position 0 = "a" and position 1 = 5. It then appends this context as a
		/// typed IOperationContext parameter, so the operation's constructor receives the context
		/// wherever that parameter sits.
		/// </summary>
		private IEnumerable<Parameter> PrepareOperationParameters(IEnumerable<object> pars)
		{
			int position = 0;
			var parameters = pars.Select(par => new PositionalParameter(position++, par))
				.Cast<Parameter>()
				.ToList();
			parameters.Add(TypedParameter.From<IOperationContext>(this));
			return parameters;
		}

		public Task<T> StartOperation<T>(params object[] pars) where T : IOperation
		{
			T operation = InitOperation<T>(pars);

			return StartOperation(operation);
		}

		public Task<IOperation> StartOperationByType(Type operationType, params object[] pars)
		{
			IOperation operation = InitOperationByType(operationType, pars);
			
			return StartOperation(operation);
		}

		/// <summary>
		/// Result is read after the operation has finished. If the result task was canceled, the
		/// cancellation that StartOperation swallowed surfaces here as an AggregateException from
		/// Result.
		/// </summary>
		public async Task<TResult> StartOperation<TOperation, TResult>(params object[] pars) where TOperation : IOperation<TResult>
		{
			var operation = await StartOperation<TOperation>(pars).ConfigureAwait(false);
			
			return operation.ResultTask.Result;
		}

		public async Task<T> StartOperation<T>(T operation) where T : IOperation
		{
			Log.Info("Start operation '{0}'", operation.GetType().ToString());

			// The operation receives back-key presses only while it runs; it is unregistered after
			// AfterExecution.
			var backHandler = operation as IBackHandler;
			if(backHandler != null)
				_navigationStack.Register(backHandler);
			
			await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);

			await _executionWrapper.BeforeExecution(operation).ConfigureAwait(false);
		
			// The failure is held instead of thrown at once, so that AfterExecution and
			// back-handler unregistration still run. A TaskCanceledException is swallowed, so a
			// canceled operation is returned as if it had finished normally.
			Exception operationException = null;
			try
			{
				await operation.Execute().ConfigureAwait(false);
			}
			catch (TaskCanceledException)
			{
				// do nothing
			}
			catch (Exception exc)
			{
				operationException = exc;
			}
			
			await _executionWrapper.AfterExecution(operation).ConfigureAwait(false);

			if(backHandler != null)
				_navigationStack.Unregister(backHandler);

			// Rethrown through ExceptionDispatchInfo so the operation's original stack trace is
			// kept.
			if(operationException != null)
				ExceptionDispatchInfo.Capture(operationException).Throw();

			return operation;
		}

		public async Task<TResult> StartOperation<TOperation, TResult>(TOperation operation) where TOperation : IOperation<TResult>
		{
			await StartOperation<TOperation>(operation).ConfigureAwait(false);
			return operation.ResultTask.Result;
		}

		/// <summary>
		/// The counter section is entered before the child context is created. The using blocks
		/// dispose in reverse order, so the child context is closed first and the count is lowered
		/// after that.
		/// </summary>
		public async Task<T> StartChildOperation<T>(params object[] pars) where T : IOperation
		{
			using(StartChildCounterSection())
			using(IOperationContext childContext = await StartChildContext().ConfigureAwait(false))
			{
				return await childContext.StartOperation<T>(pars).ConfigureAwait(false);
			}
		}

		public async Task<IOperation> StartChildOperationByType(Type operationType, params object[] pars)
		{
			using(StartChildCounterSection())
			using(IOperationContext childContext = await StartChildContext().ConfigureAwait(false))
			{
				return await childContext.StartOperationByType(operationType, pars).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Same as StartChildOperation, but asks the factory for a child context without a spinner.
		/// </summary>
		public async Task<T> StartChildOperationNoSpinner<T>(params object[] pars) where T : IOperation
		{
			using(StartChildCounterSection())
			using(IOperationContext childContext = await StartChildContext(false).ConfigureAwait(false))
			{
				return await childContext.StartOperation<T>(pars).ConfigureAwait(false);
			}
		}
		
		public async Task<TResult> StartChildOperation<TOperation, TResult>(params object[] pars) where TOperation : IOperation<TResult>
		{
			var operation = await StartChildOperation<TOperation>(pars).ConfigureAwait(false);
			
			return operation.ResultTask.Result;
		}

		public async Task<T> StartChildOperation<T>(T operation) where T : IOperation
		{
			using(StartChildCounterSection())
			using(IOperationContext childContext = await StartChildContext().ConfigureAwait(false))
			{
				return await childContext.StartOperation(operation).ConfigureAwait(false);
			}
		}
		
		/// <summary>
		/// Raises the child count now and lowers it on dispose, so callers can wrap other work in
		/// it and have that work counted as a child context.
		/// </summary>
		public IDisposable StartChildCounterSection()
		{
			return new ChildCounterSection(this);
		}

		public async Task<TResult> StartChildOperation<TOperation, TResult>(TOperation operation) where TOperation : IOperation<TResult>
		{
			await StartChildOperation<TOperation>(operation).ConfigureAwait(false);
			return operation.ResultTask.Result;
		}

		public async Task<IOperationContext> StartChildContext(bool showSpinner = true)
		{
			return await _operationContextFactory.CreateOperationContext(showSpinner).ConfigureAwait(false);
		}

		/// <summary>
		/// Reports the back key as handled under every strategy, but only CloseContext cancels the
		/// context.
		/// </summary>
		public bool HandleBackKey()
		{
			if(BackKeyHandling == BackKeyHandlingStrategy.CloseContext)
				Cancel();

			return true;
		}

		public void Cancel()
		{
			_cancellationTokenSource.Cancel();
		}
		
		/// <summary>
		/// Called by the using blocks in the child start methods; it ends back-key handling for
		/// this context and closes its view context.
		/// </summary>
		public void Dispose()
		{
			_navigationStack.Unregister(this);
			_viewContextManager.CloseViewContext(ViewContext);
		}

		public void AttachExecutionEnvironment(IExecutionEnvironment environment)
		{
			_attachedEnvironment = environment;
		}

		public IExecutionEnvironment AttachedExecutionEnvironment => _attachedEnvironment;

		public event Action<int> ChildContextCountChanged;
		
		/// <summary>
		/// Interlocked keeps the count consistent when child operations start or end on different
		/// threads. The event then reads the count separately, so it can already include another
		/// thread's change.
		/// </summary>
		private class ChildCounterSection : IDisposable
		{
			private readonly OperationContext _parent;

			public ChildCounterSection(OperationContext parent)
			{
				_parent = parent;
				
				System.Threading.Interlocked.Increment(ref _parent._childContextsCount);
				_parent.OnChildContextCountChanged();
			}
			
			public void Dispose()
			{
				System.Threading.Interlocked.Decrement(ref _parent._childContextsCount);
				_parent.OnChildContextCountChanged();
			}
		}

		private int _childContextsCount = 0;

		public int ChildContextsCount
		{
			get { return _childContextsCount; }
		}

		/// <summary>
		/// Raised synchronously on whichever thread entered or left a child section, passing the
		/// current count: 1 when the first child starts, then 0 once it ends.
		/// </summary>
		private void OnChildContextCountChanged()
		{
			if(ChildContextCountChanged != null)
				ChildContextCountChanged(ChildContextsCount);
		}
	}
}
