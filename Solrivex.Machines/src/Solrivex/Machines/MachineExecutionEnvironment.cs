/*
 * Execution environment for operations run inside a machine. It exposes the operation context and
 * serves the top panel controller, or that controller's view, as services by type.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI;

namespace Solrivex.Machines
{
    public class MachineExecutionEnvironment : IExecutionEnvironment, IServiceProvider
    {
        private readonly IOperationContext _context;
        private readonly ITopPanelController _topPanelController;

        public MachineExecutionEnvironment(IOperationContext context, ITopPanelController topPanelController)
        {
            _topPanelController = topPanelController;
            _context = context;
        }

        public IOperationContext Context => _context;

        /// <summary>
        /// Checks the top panel controller first, then its view. It throws
        /// ServiceUnsupportedException when neither matches TService.
        /// </summary>
        public TService Provide<TService>() where TService : class
        {
            if (_topPanelController is TService)
                return _topPanelController as TService;
            if (_topPanelController.GetView() is TService)
                return _topPanelController.GetView() as TService;
            throw new ServiceUnsupportedException(typeof(TService).Name + " is unsupported by execution environment");
        }

        /// <summary>
        /// Only the controller is checked here, so for a type that only the view implements this
        /// returns false, while Provide still returns the view.
        /// </summary>
        public bool Provides<TService>() where TService : class
        {
            return _topPanelController is TService;
        }
    }
}
