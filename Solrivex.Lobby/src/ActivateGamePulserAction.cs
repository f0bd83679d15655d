/*
 * Registered as the flow action "SetPulserActive", it switches the injected game timer pulser on
 * when a flow executes it and returns an already completed task.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Lobby
{
    [FlowAction("SetPulserActive")]
    public class ActivateGamePulserAction : IFlowAction
    {
        private GameTimerPulser _gameTimerPulser;

        public ActivateGamePulserAction(GameTimerPulser gameTimerPulser)
        {
            _gameTimerPulser = gameTimerPulser;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            // The flow environment is not used; the only effect is setting the flag, so running
            // the action twice does the same as running it once.
            _gameTimerPulser.Active = true;
            return Task.FromResult(VoidType.Value);
        }
    }
}
