/*
 * Runs the ask-for-gifts flow: it initializes gifts through InitGiftsOperation, makes sure a
 * friends list is loaded, narrows that list with the gift holder's asked-list filter, and passes
 * control to one of three child operations. An empty friends list leads to NoFriendsOperation. A
 * list that filters down to nothing leads to NoMoreFriendsOperation. Otherwise
 * AskForGiftsUIOperation receives the filtered friends. The operation completes with the chosen
 * child's result, with Ok, or with Cancel when the back key is pressed.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.AskForGifts.UI;
using Solrivex.Features.Gifts.Initialization;
using Solrivex.Features.Gifts.Services;
using MetroLog;
using Solrivex.Network.Api.Common.Dto;
using Facebook.Common.Exceptions;

namespace Solrivex.Features.AskForGifts
{
    public class AskForGiftOperation : AsyncOperationWithResultBase<AskForGiftResult>, IBackHandler
    {
        private readonly IFriendsHolder _friendsHolder;
	    private readonly IFriendsRefresher _friendsRefresher;
	    private readonly IGiftHolder _giftHolder;
        private readonly IAnalyticsService _analytics;
        private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AskForGiftOperation>();
	    public AskForGiftOperation(IOperationContext context,
            IFriendsHolder friendsHolder, IFriendsRefresher friendsRefresher,
            IGiftHolder giftHolder, IAnalyticsService analytics)
            : base(context)
	    {
	        _friendsHolder = friendsHolder;
	        _friendsRefresher = friendsRefresher;
            _giftHolder = giftHolder;
	        _analytics = analytics;
	    }

	    /// <summary>
	    /// Restart-needed and Facebook relogin-cancelled exceptions propagate to the caller; any
	    /// other exception is tracked as a failed ask-friends event and logged, and Complete is not
	    /// called on that path.
	    /// </summary>
	    protected override async Task InternalExecute()
	    {
            try
            {
                await this.Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);

                // Refreshes only when no list has been loaded yet; a list that is loaded but empty
                // is used as it stands.
                if (_friendsHolder.Friends == null)
                    await _friendsRefresher.RefreshFriends().ConfigureAwait(false);

                var friends = _friendsHolder.Friends;
                if (friends == null || friends.Count == 0)
                {
                    var noFriendsOp = await this.Context.StartChildOperation<NoFriendsOperation>().ConfigureAwait(false);
                    this.Complete(noFriendsOp.ResultTask.Result);
                    return;
                }

                // Keeps the friends whose social id passes FilterByAskedList; for example, five
                // friends with two passing give a two-item list to the UI.
                var filtered = friends.Where(user => this._giftHolder.FilterByAskedList(user.SocialId)).ToList();
                if (filtered.Count == 0 && friends != null && friends.Count > 0)
                {
                    await this.Context.StartChildOperation<NoMoreFriendsOperation>().ConfigureAwait(false);
                    this.Complete(AskForGiftResult.Ok);
                    return;
                }

                var friendsOp = await this.Context.StartChildOperation<AskForGiftsUIOperation>(filtered).ConfigureAwait(false);
                this.Complete(friendsOp.ResultTask.Result);
            }
            catch (RestartNeededException)
            {
                throw;
            }
            catch (FacebookReloginCancelledException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                this._analytics.TrackEvent(new AskFriendsEvent(AskFriendsEventValue.Failed, AskFriendsInitiator.GiftsFeed).WithErrorMessage(ex.Message));
                this.Log.Error("Exception during loading send gifts scroll", ex);
            }
        }

    	protected override Task FinishExecution()
    	{
		    return Task.FromResult(VoidType.Value);
	    }

        public bool HandleBackKey()
	    {
	        // Ends the operation with Cancel from whichever step is running and returns true.
	        Complete(AskForGiftResult.Cancel);
            return true;
	    }
    }
}
