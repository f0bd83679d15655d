/*
 * Controller for the adventure-complete popup. Its close and go buttons both lead to the same
 * handler, which reports Closed, completes the operation and then checks celebrate-with-friends.
 * Opening the popup reports a Displayed event.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.UI
{
    public class GoldAdventureGameCompleteAdventureController : OperationControllerBase<GoldAdventureGameCompleteAdventureOperation, GoldAdventureGameCompleteAdventureView>
    {
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public GoldAdventureGameCompleteAdventureController(GoldAdventureGameCompleteAdventureView view, GoldAdventureGameCompleteAdventureOperation operation, IGoldAdventureGameClientEvents goldAdventureGameClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService)
            : base(view, operation)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, OnCloseBtnClicked);
            // The go button does exactly what the close button does.
            SetupEventHandler(act => View.goBtnClicked += act, act => View.goBtnClicked -= act, OnCloseBtnClicked);
            View.Modes_show();
        }

        protected override void OnStart()
        {
            base.OnStart();
            _goldAdventureGameClientEvents.CompeteAdventurePopup(GoldAdventureGamePopupValue.Displayed);
        }

        /// <summary>
        /// The operation is completed before the celebrate check is awaited, so the popup's result
        /// does not wait for the gift refresh.
        /// </summary>
        private async Task OnCloseBtnClicked()
        {
            _goldAdventureGameClientEvents.CompeteAdventurePopup(GoldAdventureGamePopupValue.Closed);
            Operation.Complete(VoidType.Value);
            await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
        }

        /// <summary>
        /// Gifts are refreshed only when the service reports that notifications can be sent;
        /// otherwise the method does nothing. The operation's back-key handler also calls this.
        /// </summary>
        public async Task CelebrateWithFriendsIfNeeded()
        {
            if (_celebrateWithFriendsService.SentNotificationsPossible())
            {
                await _celebrateWithFriendsService.RefreshGifts(true, false).ConfigureAwait(false);
            }
        }
    }
}
