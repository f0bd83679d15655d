/*
 * Handles the button of one friend gift inbox item. The handler is wired when the controller
 * starts, and a press collects the item's gifts through the service. It then asks the inbox popup
 * controller to remove the item. Received gifts are collected when set, and the single sent gift
 * only otherwise. Missing internet, server, parse and missing-config errors are caught and close
 * the shown state. Any other exception leaves the handler uncaught.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Gift.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox
{
    /// <summary>
    /// Collects the gifts of a friend gift inbox item and removes the item from the inbox.
    /// </summary>
    public class CelebrateFriendInboxGiftController : BaseInBoxItemViewController<CelebrateFriendGiftInboxView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CelebrateFriendInboxGiftController");

        private readonly InboxPopupController _parentController;
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

        public CelebrateFriendInboxGiftController(InboxPopupController parentController, CelebrateFriendGiftInboxView view,
            ICelebrateWithFriendsService celebrateWithFriendsService) : base(view)
        {
            _parentController = parentController;
            _celebrateWithFriendsService = celebrateWithFriendsService;
        }

        protected override void OnStart()
        {
            base.OnStart();

            // ButtonClicked adds the handler to both the collect and the cool button, so either
            // press runs CollectClicked.
            SetupEventHandler(act => View.ButtonClicked += act,
                act => View.ButtonClicked -= act,
                CollectClicked, true);
        }

        /// <summary>
        /// On a failed collect the item stays in the inbox and only the shown state is closed.
        /// </summary>
        private async Task CollectClicked()
        {
            // OnShown is called before any network call. Each caught failure pairs it with
            // OnClosed, while the success path calls no OnClosed here.
            OnShown();

            try
            {
                if (View.ReceivedGifts != null)
                {
                    // The whole group list goes to the service, which removes exactly these DTOs
                    // from its cached received gifts after the server call returns.
                    await _celebrateWithFriendsService.CollectReceivedGifts(View.ReceivedGifts).ConfigureAwait(false);
                }
                else if (View.SentGift != null)
                {
                    // The service only collects lists, so the single sent gift is wrapped into a
                    // one-element list.
                    await _celebrateWithFriendsService.CollectSentGifts(new List<FriendsSendGiftDTO> { View.SentGift }).ConfigureAwait(false);
                }

                // This is reached only when the collect did not throw. With neither gift set,
                // nothing is collected but the item is still removed.
                await _parentController.RemoveItem(View, this).ConfigureAwait(false);
            }
            catch (NoInternetException)
            {
                // A missing connection is not logged, unlike the errors below.
                OnClosed();
            }
            catch (Exception e) when (e is ServerException || e is ParseException ||
                                      e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on collect friends gifts", e);
                OnClosed();
            }
        }
    }
}
