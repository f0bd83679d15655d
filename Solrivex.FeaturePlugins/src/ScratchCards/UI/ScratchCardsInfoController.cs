/*
 * Drives the info popup. On initialize it reports a Displayed popup event, wires the close button
 * and the manager's EndFeature event to complete the operation, and plays the show mode. On stop
 * it reports Closed, and its async stop runs the base stop before waiting for the "hide" mode
 * event.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
#pragma warning disable CS4014

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
    public class ScratchCardsInfoController : OperationControllerBase<ScratchCardsInfoOperation, ScratchCardsInfoView>
    {
        readonly IScratchCardsManager _featureManager;
        readonly IScratchCardsClientEvents _featureClientEvents;
        
        public ScratchCardsInfoController(ScratchCardsInfoView view, ScratchCardsInfoOperation operation, IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents) : base(
            view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.Info, ScratchCardsPopupEventValue.Displayed);

            // SetupActionEventHandler receives a subscribe and an unsubscribe lambda for each
            // event. Either event ends the popup by completing the operation with VoidType.Value.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            
            View.Modes_show();
        }
        
        private void EndFeature()
        {
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// Public because ScratchCardsInfoOperation.HandleBackKey calls it, so the back key closes
        /// the popup the same way the close button does.
        /// </summary>
        public void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(ScratchCardsPopupName.Info, ScratchCardsPopupEventValue.Closed);
            
            base.OnStop();
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            // Runs after the base async stop has finished, and waits for the hide animation's mode
            // event to complete.
            await View.Modes.SendEventAndWait("hide").ConfigureAwait(false);
        }
    }
}
