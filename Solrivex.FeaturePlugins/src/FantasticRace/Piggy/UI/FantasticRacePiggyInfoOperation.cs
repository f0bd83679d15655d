/*
 * Popup operation for the piggy info screen. It reports a Displayed event in OnInitialized before
 * the base runs, and a Closed event in FinishExecution before the base finishes. Animation and
 * fogging are flagged as manual. The back key completes it only once and always returns true.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.UI
{
    public class FantasticRacePiggyInfoOperation : PopupOperation<FantasticRacePiggyInfoController,
        FantasticRacePiggyInfoView, VoidType>
    {
        private readonly IFantasticRaceClientEvents _fantasticRaceClientEvents;

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public FantasticRacePiggyInfoOperation(IOperationContext context, IControllerFactory controllerFactory,
            IFantasticRaceClientEvents fantasticRaceClientEvents) : base(context, controllerFactory)
        {
            _fantasticRaceClientEvents = fantasticRaceClientEvents;
        }

        public override bool HandleBackKey()
        {
            // The guard avoids completing twice when the close button already completed the
            // operation.
            if (!IsCompleted)
            {
                Complete(VoidType.Value);
            }

            return true;
        }

        protected override void OnInitialized()
        {
            _fantasticRaceClientEvents.PopupEvent(FantasticRacePopupName.PiggyInfo,
                FantasticRacePopupEventValue.Displayed);
            base.OnInitialized();
        }

        protected override Task FinishExecution()
        {
            _fantasticRaceClientEvents.PopupEvent(FantasticRacePopupName.PiggyInfo,
                FantasticRacePopupEventValue.Closed);
            return base.FinishExecution();
        }
    }
}
