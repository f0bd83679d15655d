/*
 * Popup operation for a step reward that hands the step result to its controller once created and
 * treats the back key as a close.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class RewardStepOperation : PopupOperation<RewardStepController, RewardStepView, VoidType>
    {
        private readonly CashInVegasStepResultDTO _stepReward;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        public RewardStepOperation(CashInVegasStepResultDTO stepReward,
            IOperationContext context,
            IControllerFactory controllerFactory,
            IHalloweenClientEvents halloweenClientEvents
            ) : base(context, controllerFactory)
        {
            _stepReward = stepReward;
            _halloweenClientEvents = halloweenClientEvents;
        } 

        protected override void OnCreated()
        {
            base.OnCreated();

            // Passes the stored step result on to the controller created for this operation.
            Controller.Setup(_stepReward);
        }

        public override bool HandleBackKey()
        {
            // Back logs Closed and completes only once; a later press does nothing more, yet the
            // key is still reported as handled.
            if (!IsCompleted)
            {
                _halloweenClientEvents.StepReward(StepRewardEventValue.Closed, _stepReward.MapIndex ?? 0, _stepReward.StepIndex ?? 0);

                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
