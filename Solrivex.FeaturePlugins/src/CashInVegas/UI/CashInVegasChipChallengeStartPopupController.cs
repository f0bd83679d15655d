/*
 * Fills in and closes the popup that announces a new chip challenge. Initialization logs a
 * Displayed event, loads the chip universal item scene, always sets its chip type from the
 * challenge and shows the challenge's chip amount. OK, close and back all route to
 * OnCloseBtnClicked, which logs Closed and completes the operation.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeStartPopupController : OperationControllerBase<CashInVegasChipChallengeStartPopupOperation, CashInVegasChipChallengeStartPopupView>
    {
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly ICashInVegasClientEvents _clientEvents;

        public CashInVegasChipChallengeStartPopupController(
            CashInVegasChipChallengeStartPopupView view, 
            CashInVegasChipChallengeStartPopupOperation operation,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            ICashInVegasClientEvents clientEvents) : base(view, operation)
        {
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // A null map index or start time falls back to its type's default.
            _clientEvents.StartChallengePopup(
                 CashInVegasStartChallengePopupEventValue.Displayed,
                 Operation.Challenge.MapIndex.GetValueOrDefault(),
                 Operation.Challenge.ChallengeStart.GetValueOrDefault()
             );

            var bundleScene = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "cash_in_vegas_chips");
            // Without a default scene the popup shows only the amount text.
            if(bundleScene != null)
            {
                bundleScene.Initialize();
                // Unlike the reward popup, the chip type is passed without a presence check,
                // straight from the challenge.
                _bundleItemParameterHelper.SetupParameters("cash_in_vegas_chips", bundleScene, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "chip_type", Operation.Challenge.ChipType }
                });

                // Adding the child is queued on the game's context, so it may happen after
                // initialization finishes.
                Pulse.ContextMarshaller.MarshalAsync(View.Game, () => View.UniversalItemHolder.AddChild(bundleScene));
            }

            View.Amount.Text = Common.Util.NumberFormatter.Format(Operation.Challenge.ChipAmount);

            SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, OnCloseBtnClicked);
            // The OK and close buttons share one handler, so both close the popup the same way.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);
        }

        public void OnCloseBtnClicked()
        {
            // Guards against a second call from another button or the back key, which would log
            // Closed twice and complete again.
            if(!Operation.IsCompleted)
            {
                 _clientEvents.StartChallengePopup(
                    CashInVegasStartChallengePopupEventValue.Closed,
                     Operation.Challenge.MapIndex.GetValueOrDefault(),
                     Operation.Challenge.ChallengeStart.GetValueOrDefault()
                 );

                Operation.Complete(Common.Util.VoidType.Value);
            }

        }
    }
}
