/*
 * Drives the King of Slot panel on a machine screen. On initialize it hides the panel and, if the
 * feature flag allows, asks the server for the machine's king. A valid king is tracked in
 * analytics, its avatar is fetched and the panel is shown. The king is then compared with the
 * stored per-user king to decide on the congratulation popup. Clicking the king button opens the
 * rules popup and, on an Fconnect result, the connect flow.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Facebook.Common.Exceptions;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading.Icons;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Login;
using Solrivex.Machines.KingOfSlot.ClientEvents;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using Pulse;
using Pulse.Graphics;

namespace Solrivex.Machines.KingOfSlot
{
    public class KingOfSlotController : OperationControllerBase<GameOperation, KingOfSlotView>, IContestStateListener
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("KingOfSlotController");

        private readonly ISlotsApiService _slotsApiService;
        private readonly IAuthorizationHolder _authHolder;
        private readonly IClientProperties _clientProperties;
        private readonly IUserAvatarProvider _userAvatarProvider;
        private readonly IKingOfSlotStorage _kingStorage;
        private readonly IUserInfoHolder _userInfo;
        private readonly IAnalyticsService _analytics;

        public KingOfSlotController(KingOfSlotView view, GameOperation operation,
            ISlotsApiService slotsApiService, IAuthorizationHolder authHolder,
            IClientProperties clientProperties, IUserAvatarProvider userAvatarProvider,
            IKingOfSlotStorage kingStorage, IUserInfoHolder userInfo, IAnalyticsService analytics)
            : base(view, operation)
        {
            _slotsApiService = slotsApiService;
            _authHolder = authHolder;
            _clientProperties = clientProperties;
            _userAvatarProvider = userAvatarProvider;
            _kingStorage = kingStorage;
            _userInfo = userInfo;
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The panel stays hidden until DisplayKing runs, so a failed or empty request leaves
            // nothing on screen.
            View.Hidden = true;
            View.kingBtn_up();

            View.kingBtnClicked += OnKingBtnClicked;

            // The flag defaults to true when the property is missing; the button handler is
            // already attached even when the request is skipped.
            if (!_clientProperties.Get("features.kingOfSlot.enabled", true))
                return;

            _slotsApiService.GetKingsOfSlotOnMachine(Operation.MachineInfo.Id)
                .ContinueWith(KingsOfSlotRequestFinished);
        }

        private async void OnKingBtnClicked()
        {
            // Awaits the rules popup result; only Fconnect continues into the connect flow, and
            // any other result ends the click here.
            var ruleResult = await Operation.Context.StartChildOperation<KingOfSlotRuleOperation, KingOfSlotRuleResult>();

            if (ruleResult == KingOfSlotRuleResult.Fconnect)
            {
                try
                {
                    // A user cancelling the Facebook dialog raises FacebookUserCancelledException,
                    // which is swallowed so cancelling ends the click quietly.
                    await Operation.Context.StartChildOperation<FConnectOperation>().ConfigureAwait(false);
                }
                catch (FacebookUserCancelledException)
                {
                }
            }
        }

        private async void KingsOfSlotRequestFinished(Task<KingOfSlotResponse> obj)
        {
            // A cancelled, faulted or unfinished task counts as failure: each flattened inner
            // exception is logged and a Failed show event is tracked.
            if (obj.IsCanceled || obj.IsFaulted || !obj.IsCompleted)
            {
                var exception = obj.Exception?.Flatten();
                if (exception != null)
                {
                    foreach (Exception innerException in exception.InnerExceptions)
                    {
                        Log.Error("KingOfSlotRequest", innerException);
                    }
                }

                _analytics.TrackEvent(new ShowKingEvent(ShowKingValue.Failed, Operation.MachineInfo.Id));
                return;
            }

            var response = obj.Result;
            // A missing king, or a king with null or zero spins, shows nothing and tracks no
            // event.
            if (response == null || response.King == null || response.King.Spins.GetValueOrDefault() <= 0)
                return;

            // Skips all UI work if the operation finished while the request was in flight.
            if (Operation.IsCompleted)
                return;

            _analytics.TrackEvent(new ShowKingEvent(ShowKingValue.Success, Operation.MachineInfo.Id));
            // The king is passed as the continuation state, so DisplayKingOfSlot receives it
            // together with the icon task.
            _userAvatarProvider.GetIcon(response.King.SocialId, View.AvatarSize).ContinueWith(DisplayKingOfSlot, response.King);

            var storedKingId = _kingStorage.GetKingOfSlot(Operation.MachineInfo.Id);

            if (long.TryParse(response.King.UserId, out var kingUserId) && long.TryParse(_userInfo.User.UserId, out var currentUserId))
            {
                // True only when the current user is the king and was not already stored as king.
                // With stored 0 (nothing stored), current 42 and king 42, this is true; once 42 is
                // stored, the next visit gives false.
                var isMe = storedKingId != currentUserId && currentUserId == kingUserId;

                if (isMe)
                {
                    await Operation.Context.StartChildOperation<YouAreKingOfSlotOperation>().ConfigureAwait(false);
                }
                // Written only after the popup closes, and only when both ids parse as long;
                // otherwise nothing is stored.
                _kingStorage.StoreKingOfSlot(Operation.MachineInfo.Id, kingUserId);
            }
        }

        private void DisplayKingOfSlot(Task<Texture2D> iconTask, object king)
        {
            if (iconTask.IsCanceled || iconTask.IsFaulted || !iconTask.IsCompleted)
                return;

            var icon = iconTask.Result;
            if (icon == null)
                return;

            // The icon is disposed here because it is never handed to the view once the operation
            // has completed.
            if (Operation.IsCompleted)
            {
                icon.Dispose();
                return;
            }

            View.DisplayKing((Solrivex.Network.Api.Slots.Dto.KingOfSlot)king, icon, _authHolder.IsStandAlone);
        }
    }
}
