/*
 * Flow action registered as "GameRestart" that reads a machine id from its description's Id and
 * asks the redemption service to start that machine. ShouldBreak returns true only after a start
 * returned a non-null operation, so its answer means something only once Execute has finished. A
 * non-numeric Id or an unknown machine leaves it false, and the action ends without an error.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using MetroLog;

namespace Solrivex.Features.DelayedFreeSpins
{
    [FlowActionAttribute("GameRestart")]
    public class RestartOnDelayedFreeSpinsGameAction : IFlowAction, IBreakFlowAction
    {
        private readonly IDelayedSpinsRedemptionService _redemptionService;
        private readonly FlowActionDescription _description;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(RestartOnDelayedFreeSpinsGameAction));
        private bool _shouldBreak = false;

        public RestartOnDelayedFreeSpinsGameAction(IDelayedSpinsRedemptionService redemptionService, FlowActionDescription description)
        {
            _redemptionService = redemptionService;
            _description = description;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            Log.Info($"Started game restart");

            if (long.TryParse(_description.Id, out var machineId))
            {
                Log.Info($"Execute game restart: {machineId}");    
                
                // ConfigureAwait(false) lets the rest of Execute, including setting _shouldBreak,
                // run outside the caller's context.
                var result = await _redemptionService.DelayedSpinsRedemption(environment, machineId).ConfigureAwait(false);
                if (result != null)
                {
                    Log.Info("Game restart completed");
                    _shouldBreak = true;
                }
                else
                {
                    Log.Info("Game restart not completed");
                }
            }
        }

        public bool ShouldBreak()
        {
            return _shouldBreak;
        }
    }
}
