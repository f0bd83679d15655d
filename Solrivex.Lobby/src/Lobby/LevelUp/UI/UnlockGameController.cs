/*
 * Runs the popup shown when a game is unlocked, after UnlockGameOperation calls Setup with the
 * machine, delay, auto-close flag and gift. Initialization wires continue and two close buttons,
 * may show a sharing checkbox and start an auto-close timer, and then picks an icon. Icon choice
 * falls back from a special icon to a tile icon to a generated default tile, and each choice
 * reports an analytics event naming its source. Click handlers share a one-shot flag, so only the
 * first one tracks, shares and completes. Continue completes with the machine in the result, and
 * the other handlers complete with an empty result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.View;
using Solrivex.Features.Common.Util;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;
using Solrivex.Machines;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class UnlockGameController : OperationControllerBase<UnlockGameOperation,UnlockGameView>
    {
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IViewFactory _viewFactory;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ILevelUpClientEvents _levelUpClientEvents;
        private readonly IAnalyticsService _analyticsService;
        private readonly IGameNavigator _gameNavigator;
        private readonly ISharingManager _sharingManager;
        private Network.Api.Game.Dto.Machine _machine;
        private bool _closeAfterDelay;
        private int _delayMilliseconds;
        private LevelUpGift _unlockGift;
        /// <summary>
        /// 0 until a click handler claims completion, then 1; only touched through Interlocked in
        /// CheckCompletedFlag.
        /// </summary>
        private int _completedFlag;

        public UnlockGameController(UnlockGameView view, UnlockGameOperation operation, IGameIconProvider gameIconProvider, IViewFactory viewFactory,
            IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ILevelUpClientEvents levelUpClientEvents,
            IAnalyticsService analyticsService, IGameNavigator gameNavigator, ISharingManager sharingManager) : base(view, operation)
        {
            _gameIconProvider = gameIconProvider;
            _viewFactory = viewFactory;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _levelUpClientEvents = levelUpClientEvents;
            _analyticsService = analyticsService;
            _gameNavigator = gameNavigator;
            _sharingManager = sharingManager;
        }

        public void Setup(Network.Api.Game.Dto.Machine unlockedMachine, int delay, bool closeAfterDelay, LevelUpGift unlockGift)
        {
            _machine = unlockedMachine;
            _closeAfterDelay = closeAfterDelay;
            _delayMilliseconds = delay;
            _unlockGift = unlockGift;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Continue has its own handler. Both close buttons share CloseClicked, which the
            // auto-close timer also reaches through ClickClose2Btn.
            SetupEventHandler(i => View.ContinueBtnClicked += i, i => View.ContinueBtnClicked -= i, ContinueClicked);
            SetupEventHandler(i => View.CloseBtn2Clicked += i, i => View.CloseBtn2Clicked -= i, CloseClicked);
            SetupEventHandler(i => View.CloseBtnClicked += i, i => View.CloseBtnClicked -= i, CloseClicked);

            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _unlockGift != null)
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);

            // Fire-and-forget timer; initialization goes on to pick the icon without waiting.
            if (_closeAfterDelay)
                CloseAfterDelay().ConfigureAwait(false);

            // Fallback order: special icon, then tile icon, then a generated 1x1 tile when neither
            // loads.
            if (!TrySetSpecialIcon())
            {
                if (TrySetTileIcon()) return;
                SetDefaultIcon();
            }
        }

        public async Task ShareIfNeeded()
        {
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _unlockGift != null)
            {
                if (View.SharingChecked)
                {
                    _appSettings.Sharing = true;
                    _levelUpClientEvents.SharingInitiated(LevelUpSharingType.MachineUnlocked, LevelUpSharingInitiator.Popup, LevelUpSharingMode.Default);
                    await _sharingManager.ShareUnlockedMachine(_unlockGift.Gift.Id, _unlockGift.Level, _machine.Id, _machine.Title).ConfigureAwait(false);
                }
            }
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Starts the popup animation once the controller starts, after OnInitialize has placed
            // the icon.
            View.chain_anim();
        }

        private bool TrySetSpecialIcon()
        {
            // The loaded special node is used first. The reported Uri comes from a download task
            // created only to read its address.
            var iconNode = _gameIconProvider.TryGetIconNode(_machine, true);
            if (iconNode != null)
            {
                View.SetSpecialIcon(iconNode);
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Special,
                        _gameIconProvider.CreateDownloadTask(_machine, true).Uri, _machine.Id));
                return true;
            }

            // Without a loaded node, a precompiled special icon is tried; analytics then gets the
            // literal source "precomiled".
            iconNode = _gameIconProvider.TryGetPrecompiled(_machine, true);
            if (iconNode != null)
            {
                View.SetSpecialIcon(iconNode);
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Special,
                    "precomiled", _machine.Id));
                return true;
            }

            return false;
        }

        private void SetDefaultIcon()
        {
            // A new Machine carrying only the Id and SizeType "1x1" makes the tile view draw a
            // small tile for this game.
            var machine = new Network.Api.Game.Dto.Machine
            {
                SizeType = "1x1",
                Id = _machine.Id
            };

            var iconView = _viewFactory.CreateView<TileGameIconView>();
            View.SetSmallTileIcon(iconView);
            iconView.SetData(new Features.Common.GameIconsScroll.GameIconModel(machine, true));
            // Reported as DisplayEventValue.Empty with source "empty", so this fallback shows up
            // separately in analytics.
            _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Empty,
                "empty", _machine.Id));
        }

        private bool TrySetTileIcon()
        {
            var iconNode = _gameIconProvider.TryGetIconNode(_machine);
            if (iconNode != null)
            {
                // Loaded tile icons go by size type: "1x1" to the small holder, "1x2" to the tall
                // holder, anything else to SetUnspecifiedTileIcon with the size string.
                if (_machine.GetSizeType() == "1x1")
                    View.SetSmallTileIcon(iconNode);
                else if (_machine.GetSizeType() == "1x2")
                    View.SetTallTileIcon(iconNode);
                else
                    View.SetUnspecifiedTileIcon(iconNode, _machine.GetSizeType());
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Tile,
                    _gameIconProvider.CreateDownloadTask(_machine, false).Uri, _machine.Id));
                return true;
            }

            iconNode = _gameIconProvider.TryGetPrecompiled(_machine, false);
            if (iconNode != null)
            {
                // A precompiled tile icon always goes to the small holder, whatever the machine's
                // size type.
                View.SetSmallTileIcon(iconNode);
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Tile,
                    "precomiled", _machine.Id));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Interlocked.Exchange stores 1 and returns the old value, so only the first caller sees 0
        /// and gets true. For example, a Continue tap followed by the timer's close click lets only
        /// Continue finish.
        /// </summary>
        private bool CheckCompletedFlag()
        {
            return Interlocked.Exchange(ref _completedFlag, 1) == 0;
        }

        private async Task NotNowClicked()
        {
            if (!CheckCompletedFlag())
                return;

            // Same one-shot pattern as the other handlers, recorded as NotNow.
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.NotNow, _machine.Id));
            await ShareIfNeeded().ConfigureAwait(false);

            Operation.Complete(new LevelUpResult());
        }

        private async Task CloseClicked()
        {
            if (!CheckCompletedFlag())
                return;

            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Close, _machine.Id));
            await ShareIfNeeded().ConfigureAwait(false);

            Operation.Complete(new LevelUpResult());
        }

        private async Task ContinueClicked()
        {
            if (!CheckCompletedFlag())
                return;

            // Analytics records whether the navigator can start the machine ("starting" or
            // "cant_start"), checked before sharing and completing.
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Continue, _machine.Id, _gameNavigator.CanStartMachine(_machine, false) ? "starting" : "cant_start"));
            await ShareIfNeeded().ConfigureAwait(false);

            // Only this path puts the unlocked machine into the result.
            Operation.Complete(new LevelUpResult(_machine));
        }

        /// <summary>
        /// After the delay, presses the second close button unless the operation has completed. If
        /// a handler already ran, the completed flag still stops a second completion.
        /// </summary>
        private async Task CloseAfterDelay()
        {
            await GameTimer.Wait(_delayMilliseconds).ConfigureAwait(false);

            if (!Operation.IsCompleted)
                View.ClickClose2Btn();
        }
    }
}
