/*
 * Shows the pick round's winnings and optionally shares them. It reports the popup's display,
 * collect, sharing and close events. Collecting awaits the share, if one starts, before completing
 * the operation, so the popup stays open until sharing returns.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.ClientEvents;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    /// <summary>
    /// Shows the total won in the pick round; collect shares when asked and closes the popup.
    /// </summary>
    public class HalloweenMiniGameRewardController : OperationControllerBase<HalloweenMiniGameRewardOperation, HalloweenMiniGameRewardView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ICommonSharingManager _commonSharingManager;
        private readonly IAppSettings _appSettings;
        private readonly IHalloweenClientEvents _halloweenClientEvents;

        public HalloweenMiniGameRewardController(HalloweenMiniGameRewardView view, HalloweenMiniGameRewardOperation operation,
            IAuthorizationHolder authorizationHolder, ICommonSharingManager commonSharingManager,
            IAppSettings appSettings, IHalloweenClientEvents halloweenClientEvents) : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _commonSharingManager = commonSharingManager;
            _appSettings = appSettings;
            _halloweenClientEvents = halloweenClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The sync show mode is set and the displayed event is reported before the handler and
            // the prize text are set up.
            View.Modes_show_Sync(true);
            _halloweenClientEvents.MiniGameReward(MiniGameRewardEventValue.Displayed);
            SetupEventHandler(button => View.okBtnClicked += button, button => View.okBtnClicked -= button, CollectClicked);

            // Every pick's reward is won, so the prize is their sum.
            var total = Operation.StepResult.Rewards?.Sum(r => r.RewardValue ?? 0) ?? 0;
            View.PrizeTxt.Text = NumberFormatter.Format(total, 2);

            // The checkbox is offered only outside stand-alone mode and when the step carries a
            // non-blank social gift id. Otherwise it is hidden.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.StepResult.SocialGiftId))
                View.ShowSharingCheckbox(_commonSharingManager.DefaultCheckState);
            else
                View.ShareChb.Hidden = true;
        }

        private async Task CollectClicked()
        {
            _halloweenClientEvents.MiniGameReward(MiniGameRewardEventValue.Collected);

            // Sharing also requires the checkbox to be ticked when collect is pressed.
            if (!_authorizationHolder.IsStandAlone && Operation.StepResult.SocialGiftId != null && View.SharingChecked)
            {
                // The sharing setting is switched on before the share starts.
                _appSettings.Sharing = true;
                _halloweenClientEvents.MiniGameReward(MiniGameRewardEventValue.StartSharing);
                var config = _commonSharingManager.CreateSimpleConfig(Operation.StepResult.SocialGiftId,
                    "halloween_minigame", "win",
                    "Want to win fang-tastic prizes too?",
                    "Start collecting candies with 120 Free Spins!",
                    "halloween_minigame",
                    new SharingProps[] { HalloweenConstants.Sharing.Properties, Solrivex.Common.Services.Properties.Sharing.Default });
                await _commonSharingManager.DoShare(config).ConfigureAwait(false);
            }

            // Reached whether or not sharing ran.
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _halloweenClientEvents.MiniGameReward(MiniGameRewardEventValue.Closed);
            base.OnStop();
        }
    }
}
