/*
 * Shows the puzzle grand prize popup for the one step result passed into the operation. On init
 * the controller prints the first reward's value. It offers a share checkbox only for
 * non-standalone sessions whose result has a social gift id. Collect, from the OK button or the
 * back key, updates user info, plays the balance animation, completes the operation and then
 * shares if the box is checked. A started flag blocks repeat collects while the awaits run, and it
 * is cleared on failure so collect can be tried again.
 */
using System;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Solrivex.FeaturePlugins.PuzzleHl.ClientEvents;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using System.Threading.Tasks;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.Puzzle.Dto;
using Pulse;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    public class PuzzleHlGrandPrizePopupOperation : PopupOperation<PuzzleHlGrandPrizePopupController, PuzzleHlGrandPrizePopupView, VoidType>
    {
        /// <summary>
        /// Holds the puzzle step result. The controller reads its rewards, its updated user and its
        /// social gift id.
        /// </summary>
        public PuzzleStepResultDTO Reward { get; private set; }

        public PuzzleHlGrandPrizePopupOperation(PuzzleStepResultDTO reward, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
        }

        public override bool HandleBackKey()
        {
            // Starts collect without awaiting it and reports the key as handled. The popup closes
            // only when collect itself completes the operation.
            Controller.CollectClicked().ConfigureAwait(false);
            return true;
        }

        protected override bool ManualAnimation => true;
        
        protected override bool ManualFogging => true;
    }

    public class PuzzleHlGrandPrizePopupController : OperationControllerBase<PuzzleHlGrandPrizePopupOperation, PuzzleHlGrandPrizePopupView>
    {
        private readonly IPuzzleHlClientEvents _clientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly DynamicBalancePanelHelper _balancePanelHelper;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Set when collect begins and cleared if it fails. It covers the gap before
        /// Operation.Complete, which IsCompleted alone cannot cover.
        /// </summary>
        private bool _collectStarted;

        public PuzzleHlGrandPrizePopupController(
            PuzzleHlGrandPrizePopupView view,
            PuzzleHlGrandPrizePopupOperation operation,
            IPuzzleHlClientEvents clientEvents,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            DynamicBalancePanelHelper balancePanelHelper,
            IUserInfoHolder userInfoHolder) : base(view, operation)
        {
            _clientEvents = clientEvents;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _balancePanelHelper = balancePanelHelper;
            _userInfoHolder = userInfoHolder;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.GrandRewardPopup(PuzzleHLGrandRewardPopupEventValue.Displayed);

            SetupEventHandler(action => View.okBtnClicked += action, action => View.okBtnClicked -= action, CollectClicked);

            // Reads Rewards[0], so the result must hold at least one reward. A missing value is
            // shown as zero.
            View.GrandPrizeText.Text = NumberFormatter.Format(Operation.Reward.Rewards[0].RewardValue.GetValueOrDefault());

            // The checkbox is shown only outside standalone mode with a non-blank gift id.
            // Otherwise it is hidden.
            if (!_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.SocialGiftId))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }

            View.Modes_show();
        }
        
        public async Task CollectClicked()
        {
            // Both checks are needed. A second tap or back key during the awaits is stopped by
            // _collectStarted, and one after completion is stopped by IsCompleted.
            if (!Operation.IsCompleted && !_collectStarted)
            {
                _collectStarted = true;
                _clientEvents.GrandRewardPopup(PuzzleHLGrandRewardPopupEventValue.Closed);
                
                try
                {
                    await _userInfoHolder.UpdateUserInfoSafe(Operation.Reward.UpdatedUser.User).ConfigureAwait(false);
                    // The balance delta defaults to zero when the result carries none. The
                    // animation is anchored at the centre of the OK button.
                    await _balancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault()).ConfigureAwait(false);
                }
                catch
                {
                    // A failed update (e.g. an ignored NoInternetException) leaves the popup open,
                    // so collect can be tried again.
                    _collectStarted = false;
                    throw;
                }
                // Completes only after both awaits succeed, so a failure leaves the popup open.
                Operation.Complete(VoidType.Value);

                // Sharing runs after completion, so a slow share does not hold the popup open.
                await ShareIfNeeded().ConfigureAwait(false);
            }
        }

        public async Task ShareIfNeeded()
        {
            // Shares only when the session is not standalone, a gift id exists and the box is left
            // checked. Checking it also stores Sharing = true in the app settings.
            if (!_authorizationHolder.IsStandAlone && Operation.Reward?.SocialGiftId != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;

                    // The shared sum is the same first-reward value that is shown in the popup
                    // text.
                    var sum = Operation.Reward.Rewards[0].RewardValue.GetValueOrDefault();

                    _clientEvents.GrandRewardPopup(PuzzleHLGrandRewardPopupEventValue.StartSharing);
                    await _sharingManager.SharePuzzleGrandPrize(Operation.Reward.SocialGiftId, sum).ConfigureAwait(false);
                }
            }
        }
    }

    public class PuzzleHlGrandPrizePopupView : PuzzleHlPopupsGrandRewardViewBase
    {
        public bool SharingChecked => ShareChb.Down;

        public PuzzleHlGrandPrizePopupView(Pulse.Scene.Node root)
            : base(root)
        {
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // Runs on the game's context: the "up" event is sent first, and then Down is set to
            // the default check state.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
