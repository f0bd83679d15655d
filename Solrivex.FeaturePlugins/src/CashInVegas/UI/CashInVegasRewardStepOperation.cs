/*
 * Popup operation for a step reward. Once created, it passes the step result to its controller.
 * When the back key is pressed while the popup is still open, it logs a Closed event and completes
 * with no value. The key is always reported as handled, and unlike the station popup this path
 * never starts sharing.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;
using Solrivex.Network.Api.Cashinvegas.Dto;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasRewardStepOperation : PopupOperation<CashInVegasRewardStepController, CashInVegasRewardStepView, VoidType>
    {
        private readonly CashInVegasStepResultDTO _stepReward;
        private readonly ICashInVegasClientEvents _cashInVegasClientEvents;

        public CashInVegasRewardStepOperation(CashInVegasStepResultDTO stepReward, IOperationContext context, IControllerFactory controllerFactory, ICashInVegasClientEvents cashInVegasClientEvents)
            : base(context, controllerFactory)
        {
            _stepReward = stepReward;
            _cashInVegasClientEvents = cashInVegasClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.Setup(_stepReward);
        }

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                _cashInVegasClientEvents.StepReward(CashInVegasStepRewardEventValue.Closed, _stepReward.MapIndex.GetValueOrDefault(), _stepReward.StepIndex.GetValueOrDefault());
                // The IsCompleted check stops a repeated back press from logging Closed twice or
                // completing again.
                Complete(VoidType.Value);
            }
            return true;
        }
    }
}
