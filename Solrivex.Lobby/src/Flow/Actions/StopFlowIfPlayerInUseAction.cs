using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.Common;

namespace Solrivex.Lobby.Flow.Actions
{
    /// <summary>
    /// Stops its flow while the player is in a machine, so the steps after it do not run over the
    /// game.
    /// </summary>
    [FlowAction(FlowConstants.Actions.StopFlowIfPlayerInUse)]
    public class StopFlowIfPlayerInUseAction : IFlowAction, IBreakFlowAction
    {
        private readonly IAppState _appState;
        private bool _shouldBreak;

        public StopFlowIfPlayerInUseAction(IAppState appState)
        {
            _appState = appState;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            _shouldBreak = _appState.ActiveMachine != null;
            return Task.FromResult(true);
        }

        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
