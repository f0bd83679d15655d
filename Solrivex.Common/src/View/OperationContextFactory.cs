/*
 * Builds an operation context in two steps. It first asks the view context manager for a new view
 * context, optionally showing its spinner. It then resolves IOperationContext from the Autofac
 * scope, passing that view context as the first constructor argument.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Operations;

namespace Solrivex.Common.View
{
	public class OperationContextFactory : IOperationContextFactory
	{
		private readonly IViewContextManager _viewContextManager;
		private readonly ILifetimeScope _lifetimeScope;

		public OperationContextFactory(IViewContextManager viewContextManager, ILifetimeScope lifetimeScope)
		{
			_viewContextManager = viewContextManager;
			_lifetimeScope = lifetimeScope;
		}

		public async Task<IOperationContext> CreateOperationContext(bool showSpinner = true)
		{
		    var viewContext = await _viewContextManager.CreateViewContext(showSpinner).ConfigureAwait(false);
			var operationContext = _lifetimeScope.Resolve<IOperationContext>(new PositionalParameter(0, viewContext));
			return operationContext;
		}
	}
}
