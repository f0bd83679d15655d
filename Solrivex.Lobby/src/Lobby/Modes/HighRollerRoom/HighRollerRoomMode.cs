/*
 * Drives the lobby while it shows the high roller room. Setup switches the view into the room,
 * loads the winners ticker data, records the user's tier, may start the welcome popup, and
 * subscribes to button, view, user and biggest-wins events. Enter starts the biggest-wins
 * initialization without waiting, resets the scroll to page 0, builds the games scroll and reports
 * the room as entered. On every frame the view's Updated event moves the ticker and swaps the
 * background depending on whether the current page holds high roller games. Exit removes the view
 * and user handlers, reports the close, and runs a close flow when the top panel is not in high
 * roller mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.BiggestWins.Services;
using Solrivex.Features.HighRollerRoom.ClientEvents;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{
    public class HighRollerRoomMode : ControllerMode<LobbyController, LobbyView, ShowLobbyOperation>
    {
        private readonly IHighRollerClientEvents _highRollerClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IHighRollerManager _highRollerManager;
        private readonly IVipManager _vipManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly ITriggerHandler _triggerHandler;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IBiggestWinsService _biggestWinsService;
        /// <summary>
        /// The five ticker text nodes, each paired with the winner slot it shows, kept in
        /// left-to-right order; built on the first ticker update that has winners and then rotated
        /// as nodes leave the screen.
        /// </summary>
        private List<Tuple<TtfTextNode, int>> _currentBiggestWinners;

        /// <summary>
        /// Milliseconds over which the ticker moves one _baseShiftWidth.
        /// </summary>
        private double _tickerCycleDuration = 1000;
        private double _spacing;
        private double _baseShiftWidth;

        /// <summary>
        /// Fallback names and wins matched by index, used for slots that have no named winner.
        /// </summary>
        private readonly List<string> _defaultNames = new List<string>
            {"Laura K.", "Happy R.", "Nina P.", "Oscar W.", "Paula S."};
        private readonly List<double> _defaultWins = new List<double>
            {3.4E+15, 2.34E+10, 2.68E+13, 6.72E+10, 1.4E+15};
        /// <summary>
        /// Parallel lists read by GetWinner; the ticker does nothing while they are empty.
        /// </summary>
        private readonly List<string> _winnersNames = new List<string>();
        private readonly List<double> _winnersWins = new List<double>();
        /// <summary>
        /// Tier index recorded at Setup and compared in UserInfoHolderOnUserChanged.
        /// </summary>
        private int _lastTier;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<HighRollerRoomMode>();


        private HighRollerRoomLobbyView RoomView => View.HighRollerRoomLobbyView;

        public HighRollerRoomMode(LobbyController controller, IUserInfoHolder userInfoHolder,
            IHighRollerClientEvents highRollerClientEvents,
            IHighRollerManager highRollerManager, IVipManager vipManager,
            IFlowCoordinator flowCoordinator, ITriggerHandler triggerHandler,
            ILobbyArenaHolder lobbyArenaHolder, IBiggestWinsService biggestWinsService) : base(controller)
        {
            _highRollerClientEvents = highRollerClientEvents;
            _userInfoHolder = userInfoHolder;
            _highRollerManager = highRollerManager;
            _vipManager = vipManager;
            _flowCoordinator = flowCoordinator;
            _triggerHandler = triggerHandler;
            _lobbyArenaHolder = lobbyArenaHolder;
            _biggestWinsService = biggestWinsService;
        }

        public override async Task<bool> Enter()
        {
            Log.Info("Enter mode");
            // do not await
            Operation.Context.StartChildOperation<Features.BiggestWins.Initialization.InitBiggestWinsOperation>()
                .ConfigureAwait(false);
            // If trying to enter HRR from machine, then opening 1st page immediately leads freezes during scrolling to next page
            if (RoomView.GamesScroll.CurrentPage != 0)
            {
                RoomView.GamesScroll.SetPage(0);
            }

            // Called here with force true, while the tier change path passes false.
            await CreateGamesScroll(true);
            _highRollerManager.HighRollerRoomEntered();
            _highRollerClientEvents.RoomEvent(HighRollerClientEventValue.Show);
            // Base Enter runs last, after the scroll is built and the room events are sent.
            return await base.Enter().ConfigureAwait(false);
        }

        public override void Setup()
        {
            base.Setup();
            View.HighRollerRoomMode();

            Log.Info("Setup");
            // we need to setup winners before welcome popup in OpenHrrGame flow
            SetupWinners();
            // Recorded after the winners setup; only a later rise above this value rebuilds the
            // scroll.
            _lastTier = _vipManager.RealTierIndex;
            if (_highRollerManager.NeedWelcomePopup)
            {
                //do not await
                Operation.Context
                    .StartChildOperation<Features.HighRollerRoom.UI.HighRollerWelcomeOperation>()
                    .ConfigureAwait(false);
            }

            // Each button event is registered with both its subscribe and its unsubscribe action.
            SetupEventHandler(act => RoomView.leaderboardBtnClicked += act,
                act => RoomView.leaderboardBtnClicked -= act, OnLeaderboardBtnClicked);
            SetupEventHandler(act => RoomView.BackToLobbyBtnClicked += act,
                act => RoomView.BackToLobbyBtnClicked -= act, OnBackToLobbyBtnClicked);
            // Exit removes Updated and UserChanged.
            View.HighRollerRoomLobbyView.Updated += OnViewUpdated;
            _userInfoHolder.UserChanged += UserInfoHolderOnUserChanged;
            _biggestWinsService.WinsUpdated += BiggestWinsUpdated;
            _triggerHandler.HandleTrigger(Trigger.EnterHighRollerRoom);
        }

        private Task OnBackToLobbyBtnClicked()
        {
            return Controller.OpenGames(false);
        }

        private void BiggestWinsUpdated()
        {
            SetupWinners();
        }

        private void UserInfoHolderOnUserChanged()
        {
            // The rebuild runs only when the tier rose above the value seen at Setup, and it is
            // not awaited.
            if (_lastTier < _vipManager.RealTierIndex)
            {
                // update games scroll if tier was change. It does not update automatically
                CreateGamesScroll(false);
            }
        }

        private async Task OnLeaderboardBtnClicked()
        {
            // The top panel screen mode is cleared with an empty string before the leaderboard
            // opens.
            Controller.TopPanel.ScreenMode(string.Empty);
            await Controller.OpenContestsLeaderboard();
        }

        /// <summary>
        /// Runs every frame: the ticker moves first, then the background is matched to the current
        /// page.
        /// </summary>
        private void OnViewUpdated(TimeSpan time)
        {
            UpdateBiggestWinnersTicker(time);
            var isHrr = IsCurrentPageHrr();
            // The sync runs only when the state must change: regular background for a high roller
            // page while "bg_choose" is active, and "bg_choose" for any other page while it is
            // not.
            if (isHrr && RoomView.Bg_states.AnyActiveState("bg_choose"))
            {
                RoomView.bg_states_bg_regular_Sync();
            }
            else if (!isHrr && !RoomView.Bg_states.AnyActiveState("bg_choose"))
            {
                RoomView.bg_states_bg_choose_Sync();
            }
        }

        private bool IsCurrentPageHrr()
        {
            var currentTilePage = RoomView.GamesScroll.GetCurrentTilePage();
            return IsMainHrrPage(currentTilePage);
        }

        private bool IsMainHrrPage(Features.Common.GameIconsScroll.TilePage currentTilePage)
        {
            // A null page counts as a high roller page; otherwise the page qualifies when at least
            // one game icon is a high roller game that is not a high roller bank.
            return currentTilePage == null ||
                   currentTilePage.Icons.OfType<Features.Common.GameIconsScroll.TileIconGame>().Count(icon =>
                       icon.Model.HighRollerRoom && !_lobbyArenaHolder.IsHighRollerBank(icon.Model.Id)) > 0;
        }

        private async Task OnVipBtnClicked()
        {
            await Operation.Context
                .StartChildOperation<Features.Profile.UI.ProfilePopupOperation>(Features.Profile.UI.ProfileViewMode.BenefitsTable)
                .ConfigureAwait(false);
        }

        private async Task CreateGamesScroll(bool force)
        {
            await RoomView.GamesScroll.Setup(false, force);
        }

        public override async Task Exit()
        {
            View.HighRollerRoomLobbyView.Updated -= OnViewUpdated;
            _userInfoHolder.UserChanged -= UserInfoHolderOnUserChanged;

            _highRollerClientEvents.RoomEvent(HighRollerClientEventValue.Close);

            if (Controller.TopPanel.IsHighRollerMode != true)
            {
                // Its three actions are the back-to-lobby in-app step and two personal-offer
                // actions, both tagged with the back-to-lobby trigger.
                await _flowCoordinator.ExecuteFlow(new FlowDescription("CloseHighRollerRoom",
                    new List<FlowActionDescription>
                    {
                        new FlowActionDescription("inapp_back_to_lobby"),
                        new FlowActionDescription("personal_offer",
                            Features.PersonalOffers.PoConstants.SubTypes.LogPoTrigger.BackToLobby),
                        new FlowActionDescription("DisplayActiveOffer",
                            Features.PersonalOffers.PoConstants.SubTypes.LogPoTrigger.BackToLobby)
                    }))
                    .ConfigureAwait(false);
            }

            // Base Exit runs only after the close flow has finished.
            await base.Exit().ConfigureAwait(false);
        }

        /// <summary>
        /// Each frame it rewrites every label from its winner slot, chains the labels so each
        /// starts _spacing after the text of the one before, moves all of them left by the frame
        /// shift, and sends any label that has fully left the screen to the right end.
        /// </summary>
        private void UpdateBiggestWinnersTicker(TimeSpan elapsedTime)
        {
            if (_winnersNames.Count == 0)
                return;

            if (_currentBiggestWinners == null)
            {
                _currentBiggestWinners = new List<Tuple<TtfTextNode, int>>
                {
                    new Tuple<TtfTextNode, int>(RoomView.WinLineTxt0, 0),
                    new Tuple<TtfTextNode, int>(RoomView.WinLineTxt1, 1),
                    new Tuple<TtfTextNode, int>(RoomView.WinLineTxt2, 2),
                    new Tuple<TtfTextNode, int>(RoomView.WinLineTxt3, 3),
                    new Tuple<TtfTextNode, int>(RoomView.WinLineTxt4, 4)
                };

                // Spacing is half and the base shift a third of the gap between the first two
                // labels as laid out; a gap of 300 gives spacing 150 and a base shift of 100 per
                // cycle.
                _spacing = (RoomView.WinLineTxt1.TransformModel.Position.X - RoomView.WinLineTxt0.TransformModel.Position.X) / 2;
                _baseShiftWidth = (RoomView.WinLineTxt1.TransformModel.Position.X - RoomView.WinLineTxt0.TransformModel.Position.X) / 3;
            }

            for (var i = 0; i < _currentBiggestWinners.Count; i++)
            {
                var w = GetWinner(_currentBiggestWinners[i].Item2);
                _currentBiggestWinners[i].Item1
                        .Text = $"{w.Item1} {NumberFormatter.FormatLongCoins(w.Item2)}";
            }

            // Starts at 1 so the first label keeps its position and anchors the chain; every other
            // label follows its left neighbour at that neighbour's Y.
            for (var i = 1; i < _currentBiggestWinners.Count; i++)
            {
                _currentBiggestWinners[i].Item1.TransformModel.Position =
                    new Vector2D((float)(_currentBiggestWinners[i - 1].Item1.TransformModel.Position.X +
                                                _currentBiggestWinners[i - 1].Item1.TextLineRenderer.TextBounds.Width + _spacing),
                        _currentBiggestWinners[i - 1].Item1.TransformModel.Position.Y);
            }

            // The shift scales with frame time: with a base shift of 100 and a 16 ms frame, 16 /
            // 1000 * 100 = 1.6 units; anything below 1 is raised to 1 so the ticker always moves.
            var shift = Math.Max(1, elapsedTime.TotalMilliseconds / _tickerCycleDuration * _baseShiftWidth);
            for (var i = 0; i < _currentBiggestWinners.Count; i++)
            {
                _currentBiggestWinners[i].Item1.TransformModel.Position =
                    new Vector2D((float)(_currentBiggestWinners[i].Item1.TransformModel.Position.X - shift),
                        _currentBiggestWinners[i].Item1.TransformModel.Position.Y);
            }
            
            // Index of the last label in the list, the one furthest right.
            var winnersCnt = _currentBiggestWinners.Count - 1;
            // While the first label's right edge is left of x = 0, it is placed _spacing after the
            // last label and moved to the end of the list, keeping the list in screen order; the
            // loop repeats in case the next label is also off screen.
            while(_currentBiggestWinners[0].Item1.TransformModel.Position.X +
                  _currentBiggestWinners[0].Item1.TextLineRenderer.TextBounds.Width < 0)
            {
                _currentBiggestWinners[0].Item1.TransformModel.Position =
                    new Vector2D((float)(_currentBiggestWinners[winnersCnt].Item1.TransformModel.Position.X +
                                        _currentBiggestWinners[winnersCnt].Item1.TextLineRenderer.TextBounds.Width + _spacing),
                                    _currentBiggestWinners[0].Item1.TransformModel.Position.Y);
                _currentBiggestWinners.Add(_currentBiggestWinners[0]);
                _currentBiggestWinners.RemoveAt(0);
            }
        }

        private System.Tuple<string, double> GetWinner(int position)
        {
            // Slots wrap by the number of loaded winners, so slot 3 with two winners reads winner
            // 1.
            var pos = position % _winnersNames.Count;
            return new System.Tuple<string, double>(_winnersNames[pos], _winnersWins[pos]);
        }

        private void SetupWinners()
        {
            // The work runs on the game's context; when the service is disabled or reports fewer
            // than five wins (null counts as none), the jackpot panel is hidden and the lists are
            // left as they are.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                if (!_biggestWinsService.Enabled || (_biggestWinsService.State?.BiggestWins ?? new System.Collections.Generic.List<Network.Api.Slots.Dto.BiggestWinDTO>()).Count < 5)
                {
                    RoomView.jpPanel_jpPanel_hide_Sync(true);
                    return;
                }

                RoomView.jpPanel_jpPanel_show_Sync(true);
                // Only wins that carry a name are used.
                var definedWinners = _biggestWinsService.State?.BiggestWins.Where(w => w.Name != null).ToList();
                if (definedWinners != null)
                {
                    _winnersNames.Clear();
                    _winnersWins.Clear();
                    // At most five named winners are taken, in service order.
                    for (var i = 0; i < definedWinners.Count && i < 5; i++)
                    {
                        _winnersNames.Add(definedWinners[i].Name);
                        _winnersWins.Add(definedWinners[i].TotalWin.GetValueOrDefault());
                    }
                    
                    if (definedWinners.Count < 5)
                    {
                        // Missing slots are filled from the fallback lists downward from index 4;
                        // with named winners A, B, C the lists become A, B, C, fallback 4,
                        // fallback 3, and after the reversal below fallback 3, fallback 4, C, B,
                        // A.
                        for(var i = 4; i >= definedWinners.Count; i--)
                        {
                            _winnersNames.Add(_defaultNames[i]);
                            _winnersWins.Add(_defaultWins[i]);
                        }
                    }

                    // Both lists are reversed together, so every name stays paired with its win.
                    _winnersWins.Reverse();
                    _winnersNames.Reverse();
                }
                else
                {
                    _winnersNames.AddRange(_defaultNames);
                    _winnersWins.AddRange(_defaultWins);
                }
            });
        }

    }
}
