using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;
using NodeContexts = Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Contexts;
using Solrivex.Machines.Slots.GameComponentsProviders.TouchProgressiveBraker;

namespace Solrivex.Machines.Slots.GameComponentsProviders.NodeTapAction.Strategies
{
    /// <summary>
    /// Calls Break on the listed providers, but only between Stopping being entered and Stop being
    /// exited.
    /// </summary>
    class ProgressiveBreakerStrategy : StateMachineListener, ClickPayTable.IActionNodeStrategy<NodeContexts.BreakerContext>
    {
        private readonly ServiceContainer _container;
        private bool _isStopAction;

        public ProgressiveBreakerStrategy(ServiceContainer container) : base(container)
        {
            _container = container;
        }

        public void PerformStrategy(NodeContexts.BreakerContext context)
        {
            if (_isStopAction)
            {
                foreach (var type in context.BreakeableProviders)
                {
                    // Types not registered in the container, or not implementing IBreakeable, are
                    // skipped.
                    if (_container.GetService(type) is IBreakeable service)
                    {
                        service.Break();
                    }
                }
            }
        }

        override public void OnStoppingEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _isStopAction = true;
        }

        override public void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _isStopAction = false;
        }
    }
}
