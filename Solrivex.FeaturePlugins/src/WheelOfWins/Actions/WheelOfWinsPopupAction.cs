/*
 * Declares the WheelOfWins flow actions. The end and info actions map their flow names straight to
 * operations through OperationAction. The popup action goes through a generic base that checks the
 * wheel manager before starting its operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.FeaturePlugins.WheelOfWins.UI;

namespace Solrivex.FeaturePlugins.WheelOfWins.Actions
{
    [FlowAction("wheelOfWins_end_promotion")]
    public class WheelOfWinsEndAction : OperationAction<WheelOfWinsEndOperation>
    {
    }
    
    [FlowAction("wheelOfWins.info")]
    public class WheelOfWinsInfoAction : OperationAction<WheelOfWinsInfoOperation>
    {

    }

    [FlowAction("wheelOfWins.popup")]
    public class WheelOfWinsPopupAction : WheelOfWinsPopupActionBase<WheelOfWinsPopupOperation>
    {
        public WheelOfWinsPopupAction(IWheelOfWinsManager wheelOfWinsManager) : base(wheelOfWinsManager)
        {
        }
    }

    /// <summary>
    /// Generic over the operation type, so the same guard can be reused with another popup
    /// operation.
    /// </summary>
    public class WheelOfWinsPopupActionBase<TOperation> : IFlowAction where TOperation : IOperation
    {
        private readonly IWheelOfWinsManager _wheelOfWinsManager;

        public WheelOfWinsPopupActionBase(IWheelOfWinsManager wheelOfWinsManager)
        {
            _wheelOfWinsManager = wheelOfWinsManager;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // Skips the popup when the manager is disabled, has null State, or has no time left. A
            // TimeToEnd of exactly zero milliseconds counts as no time left and also returns. The
            // `||` checks stop at the first true one, so State and TimeToEnd are not read while
            // the manager is disabled.
            if (!_wheelOfWinsManager.Enabled || _wheelOfWinsManager.State == null || _wheelOfWinsManager.TimeToEnd.TotalMilliseconds <= 0)
            {
                return;
            }

            // Awaits the task StartOperation returns. ConfigureAwait(false) keeps the continuation
            // from returning to the captured context, and nothing runs after it here.
            await environment.Context.StartOperation<TOperation>().ConfigureAwait(false);
        }
    }
}
