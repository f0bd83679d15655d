/*
 * Fills in and closes the popup shown when a chip challenge pays out. On initialize it logs a
 * Displayed event, loads the universal item scene for chips, tags it with the reward's chip type
 * when one is given and sets the amount text. Collect, close and the back key all end in
 * CollectBtnClicked, which logs Closed and completes the operation once.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.FeaturePlugins.CashInVegas.ClientEvents;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasChipChallengeRewardPopupController : OperationControllerBase<CashInVegasChipChallengeRewardPopupOperation, CashInVegasChipChallengeRewardPopupView>
    {
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _sceneLoaderConfiguration;
        private readonly ICashInVegasClientEvents _clientEvents;

        public CashInVegasChipChallengeRewardPopupController(
            CashInVegasChipChallengeRewardPopupView view, 
            CashInVegasChipChallengeRewardPopupOperation operation,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            ICashInVegasClientEvents clientEvents) : base(view, operation)
        {
            _sceneLoaderConfiguration = sceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _clientEvents = clientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Null map index or start values are reported as their type's default, such as 0 for a
            // number, because GetValueOrDefault is used.
            _clientEvents.RewardChallengePopup(
                CashInVegasRewardChallengePopupEventValue.Displayed,
                Operation.Challenge.MapIndex.GetValueOrDefault(),
                Operation.Challenge.ChallengeStart.GetValueOrDefault()
            );

            var bundleScene = _sceneLoaderConfiguration.LoadDefaultScene("universal_item", "cash_in_vegas_chips");
            // If no default scene is found, the popup still shows the amount but no chip item.
            if(bundleScene != null)
            {
                bundleScene.Initialize();

                // Reward options without a "chipType" entry leave the scene's chip parameter
                // unset.
                if(Operation.Reward.RewardOptions.TryGetValue("chipType", out var chipType))
                {
                    _bundleItemParameterHelper.SetupParameters("cash_in_vegas_chips", bundleScene, new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "chip_type", chipType }
                    });
                }

                // The child is added through the game's context marshaller, so it may attach after
                // OnInitialize has returned.
                Pulse.ContextMarshaller.MarshalAsync(View.Game, () => View.UniversalItemHolder.AddChild(bundleScene));
            }

            View.Amount.Text = Common.Util.NumberFormatter.Format(Operation.Reward.RewardValue);

            SetupActionEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectBtnClicked);
            // Closing with the X counts as collecting, because both buttons run the same handler.
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CollectBtnClicked);
        }

        public void CollectBtnClicked()
        {
            // Collect, close and back can each call this; the guard limits the Closed event and
            // Complete to a single run.
            if(!Operation.IsCompleted)
            {
                _clientEvents.RewardChallengePopup(
                    CashInVegasRewardChallengePopupEventValue.Closed,
                    Operation.Challenge.MapIndex.GetValueOrDefault(),
                    Operation.Challenge.ChallengeStart.GetValueOrDefault()
                );

                Operation.Complete(Common.Util.VoidType.Value);
            }
        }
    }
}
