/*
 * Popup operation for the farm popup. It hands the collected cash amount to its controller once
 * that controller exists, and it treats the back key as closing the popup.
 */
namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.Features.Common.ExecutionWrappers;
    using Solrivex.FeaturePlugins.FarmHl.ClientEvents;

    [SuspendAll]
    public class FarmPopupOperation :
        PopupOperation<FarmPopupController, FarmPopupView, VoidType>
    {
        private readonly double _collectedFarmCash;
        private readonly IFarmClientEvents _farmClientEvents;

        public FarmPopupOperation(double collectedFarmCash, IOperationContext context, IControllerFactory controllerFactory, IFarmClientEvents farmClientEvents)
            : base(context, controllerFactory)
        {
            _collectedFarmCash = collectedFarmCash;
            _farmClientEvents = farmClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // The controller is first reachable here, so the amount captured in the constructor is
            // passed on at this point.
            this.Controller.SetupCollectedFarmCash(_collectedFarmCash);
        }

        public override bool HandleBackKey()
        {
            // The guard makes the close event and completion happen only once. True is returned
            // either way, so the key always counts as handled.
            if (!IsCompleted)
            {
                _farmClientEvents.Popup(FarmPopupEventValue.Closed);
                Complete(VoidType.Value);
                // Started after completion and not awaited, so the back handler returns without
                // waiting for the gift refresh.
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            return true;
        }


    }
    }
