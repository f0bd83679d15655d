using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Common.View.Animations;
using Pulse;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.Common.View
{
	public class ViewContextManager : IViewContextManager
	{
		private readonly Node _rootNode;
		private readonly ILifetimeScope _lifetimeScope;

		public ViewContextManager(Node rootNode, ILifetimeScope lifetimeScope)
		{
			_rootNode = rootNode;
			_lifetimeScope = lifetimeScope;
		}

		/// <summary>
		/// Creates a new context root above all existing ones and attaches it on the game thread.
		/// </summary>
		public async Task<IViewContext> CreateViewContext(bool showSpinner = true)
		{
            // We have to wrap the creation of the VideContext in a marshal in order to avoid
            // race conditions between two approaches:
            // - PopupStack calls "show" with a view factory that simply returns a View node instance.
            //   This will then synchronously call CreateViewContext to create the VideContext.
            // - Alternatively, calls a view factory that generates a view asynchronously by first awaiting
            //   some external operation. This can lead to the VideContext being created after Node.Initialize
            //   has been called. e.g. PopupStack calling CreateViewContext after node is already initialized.
            // In order to resolve the issue, we need to every call to CreateViewContext to be marshalled.

            await SwitchContext.To(_rootNode.Game);  

            int? maxDrawOrder = _rootNode.Children.Max(node => (int?)node.DrawOrder);

            // Each context adds 1000 to the draw order, so creation fails before the next step
            // could overflow int.
            if (maxDrawOrder.HasValue && (maxDrawOrder.Value + 1000 >= int.MaxValue - 1000))
            {
                throw new Exception("ViewContext limit exceeded");
            }

            var rootNode = new Node(_rootNode.Game, _rootNode.ContentManager);
            rootNode.DrawOrder = (maxDrawOrder.HasValue ? maxDrawOrder.Value : 0) + 1000;
            RectangleF parallelProjection = _rootNode.RenderSupport.DefaultProjectionState.Description.ParallelProjection;
            // The touch area is three times the projection in each direction, centred on it, so
            // touches slightly outside the screen are also caught.
            rootNode.TouchableArea = new Rectangle((int)(parallelProjection.X - parallelProjection.Width), (int)(parallelProjection.Y - parallelProjection.Height), 3 * (int)parallelProjection.Width, 3 * (int)parallelProjection.Height);
            // The context is resolved off the game thread, then execution returns to the game
            // thread to attach the root node.
            await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
		    var viewContext = _lifetimeScope.Resolve<IViewContext>(
		        new PositionalParameter(0, rootNode),
		        new PositionalParameter(1, new DefaultAnimationFactory()),
		        new PositionalParameter(2, showSpinner));

			await SwitchContext.To(_rootNode.Game); 
			_rootNode.AddChild(rootNode);
			 
			return viewContext;
		}

		/// <summary>
		/// Returns at once; disposal and removal run later on the game thread.
		/// </summary>
		public void CloseViewContext(IViewContext viewContext)
		{
			Task.Run(async () =>
			{
				await SwitchContext.To(_rootNode.Game);
				viewContext.Dispose();
				_rootNode.RemoveChild(viewContext.Root, ComponentRemoveMode.Remove);
			});
		}
	}
}
