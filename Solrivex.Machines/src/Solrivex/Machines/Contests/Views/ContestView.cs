/*
 * Drives the contest panel: up to three leaderboard rows, the current player's panel, counters,
 * prize pool and a countdown timer. Callers push data through UpdateUsers, UpdateCurrentContest
 * and the formatting, booster and tutorial setters. UpdateUsers stores the row models under a lock
 * and queues RefreshUsers through ContextMarshaller, which shows the panel on first use and routes
 * each model to the current-player node or the next opponent slot. DisplayPlayer then fills texts,
 * avatar, place indicator and leaderboard texts, with state events chosen by whether the scene is
 * maximized. The timer is recomputed on every Update from the stored contest and opponent
 * snapshot.
 */
using Solrivex.Common;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Contests.Services;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Contests.Views {
    /// <summary>
    /// Row model for one leaderboard entry: wraps the server user record and adds view flags;
    /// IsCurrent decides whether the row goes to the current-player node or an opponent slot, and
    /// Icon is a scene node that SetIcon moves between avatar placeholders.
    /// </summary>
    public class UserPlaceModel
    {
        public UserPlaceModel(ContestUserDTO user)
        {
            User = user;
        }

        public ContestUserDTO User { get; set; }
        public Node Icon { get; set; }
        public bool IsCurrent { get; set; }
        public double Prize { get; set; }
        public bool InContest { get; set; }
        public bool IsBoosterActive { get; set; }
        public int Place { get; set; }
        public bool InContestLeaderboards { get; set; }
        public double PlayerTeamPts { get; set; }
        public double OpponentsTeamPts { get; set; }
    }

    public class ContestView : Solrivex.BaseViews.Panels.Contests.PanelsContestsContestsViewBase, IBoosterToasts {
        /// <summary>
        /// Number of rows RefreshUsers walks; models past the third are ignored and missing ones
        /// hide their slot.
        /// </summary>
        private const int UsersToDisplay = 3;
        private readonly IContestSettings _contestSettings;
        private RunningContestInfo _currentContest;
        private TimedValue<OpponentsAndPrizeDTO> _currentOpponents;
        /// <summary>
        /// Replaced as a whole by UpdateUsers and read by RefreshUsers, both under _syncLock, so a
        /// refresh always sees one complete list.
        /// </summary>
        private IList<UserPlaceModel> _currentUsers;
        private readonly StartContestSound _startContestSound;

        private bool _useCoinsShortening;
        private bool _useUsdFormatting;

        /// <summary>
        /// Format templates taken from the leaderboard text node the first time each case runs; the
        /// node's text is then overwritten with formatted output, so reading it again would use a
        /// filled-in string as the template.
        /// </summary>
        private string _leaderboardInfoFormatDefault;
        private string _leaderboardInfoFormatNoPercent;
        private string _leaderboardInfoFormatNoTop;
        private readonly object _syncLock = new object();

        public event Action PanelDisplayed = delegate { };
        public event Action LeaderboardTutorialShown = delegate { };

        /// <summary>
        /// Last model shown per row node, with null for slots that were hidden.
        /// </summary>
        private readonly IDictionary<Node, UserPlaceModel> _displayedUsers = new Dictionary<Node, UserPlaceModel>();

        private bool _boostersEnabled = false;

        /// <summary>
        /// One-shot flag, cleared the first time the leaderboard tutorial is handled for an
        /// in-contest current user.
        /// </summary>
        private bool _needLeaderboardTutorial;

        public ContestView(Node root, IViewFactory viewFactory, IContestSettings contestSettings) : base(root)
        {
            _contestSettings = contestSettings;
            // The start sound view is created by the factory and added as a child so RefreshUsers
            // can play it when the panel first appears.
            _startContestSound = viewFactory.CreateView<StartContestSound>();
            AddChild(_startContestSound);
        }

        public void ToStaticMinimize() {
            Contest.SendEventIfNeeded("minimize_static");
            CurrentPlayer.SendEventIfNeeded("player_panel_minimize_static");
            Content.SendEventIfNeeded("default_content_static_minimize");
            MinimizeBtn.SendEventIfNeeded("upMinimize");
        }

        private void PlayStartSound()
        {
            _startContestSound.Root_play();
        }

        public Size AvatarSize => _contentavatar.BoundingRect.Size;

        /// <summary>
        /// Applies the latest row models to the nodes. The first run while the panel is hidden
        /// shows it, plays the start sound and raises PanelDisplayed. The models list must not be
        /// null, as its Count is read for every slot.
        /// </summary>
        private void RefreshUsers()
        {
            if (Hidden) {
                Hidden = false;
                PlayStartSound();
                PanelDisplayed();
            }
            
            // Only the reference is copied under the lock and the list is then read without it, so
            // callers hand over a new list rather than changing one already passed in.
            IList<UserPlaceModel> users;
            lock (_syncLock)
            {
                users = _currentUsers;
            }

            // Opponents fill player_0 and player_1 in order, skipping the current user; for models
            // [opponent A, current, opponent B], A goes to player_0, the current user to
            // _currentPlayer with position event second, and B to player_1.
            int opponentsCounter = 0;
            for (int playerIndex = 0; playerIndex < UsersToDisplay; playerIndex++)
            {

                UserPlaceModel user = playerIndex < users.Count ? users[playerIndex] : null;

                if (user != null)
                {
                    if (user.IsCurrent)
                    {
                        DisplayCurrentPlayer(user, playerIndex);
                    }
                    else
                    {
                        Node playerButon = _playerPosition.BfSearch<Node>($"player_{opponentsCounter}");
                        DisplayPlayer(playerButon, user);
                        opponentsCounter++;
                    }
                }
                else
                {
                    // An empty slot at index i hides player_{i-1}, which matches the layout when
                    // an earlier slot held the current user; for models [current, opponent], index
                    // 2 hides player_1. A null lookup result makes DisplayPlayer return at once.
                    Node playerButon = _playerPosition.BfSearch<Node>($"player_{playerIndex - 1}");
                    DisplayPlayer(playerButon, null);
                }
            }
        }

        public void UpdateUsers(List<UserPlaceModel> models)
        {
            lock (_syncLock)
            {
                _currentUsers = models;
            }

            // The lock lets this be called from a thread other than the one running RefreshUsers;
            // a later call replaces the list, so any queued refresh shows the newest models.
            ContextMarshaller.MarshalAsync(Game, RefreshUsers);
        }

        /// <summary>
        /// Position events are sent only while maximized; when minimized the position state is left
        /// as it was.
        /// </summary>
        private void PlayerPositionFirst()
        {
            if (IsSceneMaximized())
            {
                _playerPosition.SendEventIfNeeded("first");
            }
        }

        private void PlayerPositionSecond()
        {
            if (IsSceneMaximized())
            {
                _playerPosition.SendEventIfNeeded("second");
            }
        }

        private void PlayerPositionThird()
        {
            if (IsSceneMaximized())
            {
                _playerPosition.SendEventIfNeeded("third");
            }
        }

        /// <summary>
        /// Maps the current user's row index 0, 1 or 2 to the first, second or third position
        /// event, then fills the shared current-player node; any other index sends no position
        /// event.
        /// </summary>
        private void DisplayCurrentPlayer(UserPlaceModel user, int playerPosition) {
            
            switch (playerPosition)
            {
                case 0:
                    PlayerPositionFirst();
                    break;
                case 1:
                    PlayerPositionSecond();
                    break;
                case 2:
                    PlayerPositionThird();
                    break;
            }
			
            DisplayPlayer(_currentPlayer, user);
        }

        public bool IsSceneMaximized()
        {
            // Both the maximize and default states of the Contest node count as maximized.
            return Contest.StateMachine.StateContains("maximize") || Contest.StateMachine.StateContains("default");
        }

        private void DisplayPlayer(Node playerButton, UserPlaceModel user) {
            if(playerButton == null) {
                return;
            }

            // The mapping and the Hidden flag are updated before the null check, so a null model
            // both records the slot as empty and hides it.
            _displayedUsers[playerButton] = user;

            playerButton.Hidden = user == null;

            if (user == null)
            {
                return;
            }

            var avatar = playerButton.FindById("avatar");
            var place = playerButton.FindById<BitmapTextNode>("place");
            var placeMinimized = playerButton.FindById<BitmapTextNode>("place_minimized");

            // Every node with id pts or win under the row gets the same text, so several layouts
            // of the row stay in step.
            foreach (var pts in playerButton.FindAllById<BitmapTextNode>("pts")) {
                pts.Text = NumberFormatter.Format(user.User.Scores);
            }

            foreach (var win in playerButton.FindAllById<BitmapTextNode>("win")) {
                if (_useUsdFormatting) {
                    // USD mode blanks a prize that rounds below one cent only when minimized;
                    // 0.004 rounds to 0.00 and shows empty when minimized but FormatMoney output
                    // when maximized. Coin mode prefixes the formatted amount with a tilde.
                    win.Text = Math.Round(user.Prize, 2) < 0.01 && !IsSceneMaximized() ? "" : NumberFormatter.FormatMoney(user.Prize);
                } else {
                    win.Text = "~" + NumberFormatter.Format(user.Prize);
                }
            }

            SetIcon(avatar, user);

            DisplayUserPlace(playerButton, place, placeMinimized, user);

            playerButton.FindById("ActiveBooster").SendEventIfNeeded(user.IsBoosterActive ? "show" : "hide");
			
            // Only the current user switches _panel_player and content states; opponent rows just
            // get their own leaderboard texts.
            if (user.IsCurrent)
            {
                if (user.InContestLeaderboards)
                {
                    _panel_player.SendEventIfNeeded("panel_multiplier");

                    DisplayCurrentUserContestLeaderboardInfo(user);
                }
                else
                {

                    _panel_player.SendEventIfNeeded("panel_default");

                    DisplayCurrentUserInfo(user);
                }
            }
            else
            {
                DisplayContestLeaderBoardInfo(playerButton, user);
            }
        }

        private void DisplayCurrentUserInfo(UserPlaceModel user)
        {
            // The minimized panel layout here depends only on whether boosters are enabled.
            _panel_minimize.SendEventIfNeeded(_boostersEnabled ? "panel_minimize_default" : "panel_minimize_no_booster");

            // An in-contest user sees the static content and one not yet in the contest sees the
            // join content, each in its maximized or minimized variant.
            if (user.InContest)
            {
                _content.SendEventIfNeeded(IsSceneMaximized() ? "default_content_static" : "default_content_static_minimize");
            }
            else
            {
                _content.SendEventIfNeeded(IsSceneMaximized() ? "join" : "join_minimize_static");
            }
        }

        /// <summary>
        /// Current-player variant of the leaderboard display: picks content and minimized-panel
        /// states, fills the multiplier texts on _currentPlayer and may show the leaderboard
        /// tutorial once.
        /// </summary>
        private void DisplayCurrentUserContestLeaderboardInfo(UserPlaceModel user)
        {
            _panel_player.SendEventIfNeeded("panel_multiplier");

            if (IsSceneMaximized())
            {
                if (_boostersEnabled)
                {
                    _content.SendEventIfNeeded("content_multiplier_maximize");
                }
                else
                {
                    _content.SendEventIfNeeded("content_multiplier_maximize");
                }
            }
            else
            {
                // When minimized, both the content and the minimized panel take a booster or
                // no-booster multiplier state.
                if (_boostersEnabled)
                {
                    _content.SendEventIfNeeded("content_multiplier_minimize_static");
                    _panel_minimize.SendEventIfNeeded("panel_minimize_multiplier");
                }
                else
                {
                    _content.SendEventIfNeeded("multiplier_minimize_no_booster_static");
                    _panel_minimize.SendEventIfNeeded("panel_minimize_multiplier_no_booster");
                }
            }

            DisplayContestLeaderBoardInfo(_currentPlayer, user);

            // The flag is cleared and LeaderboardTutorialShown raised even when minimized, but the
            // tutorial node is shown only while maximized, so a minimized scene skips the visual
            // for good.
            if (user.InContest && _needLeaderboardTutorial)
            {
                _needLeaderboardTutorial = false;

                if (IsSceneMaximized()) {
                    _currentPlayer.FindById("ContestFeatureTutorial").SendEvent("ContestFeatureTutorialShow");
                }

                LeaderboardTutorialShown();
            }
        }

        /// <summary>
        /// Chooses one of three text layouts for a leaderboard row. Place 1 uses no_percent with
        /// the multiplier and a constant 1; otherwise a multiplier within 0.00001 of 1 uses no_top
        /// with the multiplier alone; anything else uses default_multiplier with the multiplier and
        /// the top percentile times 100, so 0.25 shows as 25. A missing multiplier or percentile
        /// counts as 0.
        /// </summary>
        private void DisplayContestLeaderBoardInfo(Node playerButton, UserPlaceModel user)
        {
            if (user.InContestLeaderboards)
            {
                playerButton.SendEvent("regular_multiplier");

                var textStates = playerButton.FindById("textStates");
                var textState = playerButton.FindById<BitmapTextNode>("FeatureMultiplierAndPercent");

                if (user.User.Place == 1)
                {
                    textStates.SendEvent("no_percent");

                    // The cached templates are shared by every row, so all rows must carry the
                    // same template text in this node.
                    _leaderboardInfoFormatNoPercent = _leaderboardInfoFormatNoPercent ?? textState.Text;

                    textState.Text = string.Format(_leaderboardInfoFormatNoPercent, NumberFormatter.Format(user.User.LeaderBoardPointsDto.Multiplier.GetValueOrDefault()), 1);
                }
                else if (Math.Abs(user.User.LeaderBoardPointsDto.Multiplier.GetValueOrDefault() - 1) < 0.00001)
                {
                    textStates.SendEvent("no_top");

                    _leaderboardInfoFormatNoTop = _leaderboardInfoFormatNoTop ?? textState.Text;

                    textState.Text = string.Format(_leaderboardInfoFormatNoTop, NumberFormatter.Format(user.User.LeaderBoardPointsDto.Multiplier.GetValueOrDefault()));
                }
                else
                {
                    textStates.SendEvent("default_multiplier");

                    _leaderboardInfoFormatDefault = _leaderboardInfoFormatDefault ?? textState.Text;

                    textState.Text = string.Format(_leaderboardInfoFormatDefault, NumberFormatter.Format(user.User.LeaderBoardPointsDto.Multiplier.GetValueOrDefault()), NumberFormatter.Format(user.User.LeaderBoardPointsDto.TopPercentile.GetValueOrDefault() * 100));
                }
            }
            else {
                playerButton.SendEvent("regular");
            }
        }

        /// <summary>
        /// Closing the tutorial also hides the booster tutorial parts on the content and on both
        /// opponent slots.
        /// </summary>
        protected override void OnContestFeatureTutorialCloseBtnClicked()
        {
            base.OnContestFeatureTutorialCloseBtnClicked();

            ContestFeatureTutorial_ContestFeatureTutorialHide();
            TutorialBoosterTop_tutorialHide();
            contentTutorialBoosterPlayer_hide();
            player_0TutorialBoosterPlayer_hide();
            player_1TutorialBoosterPlayer_hide();
        }

        private void DisplayUserPlace(Node playerButton, BitmapTextNode place, BitmapTextNode placeMinimized, UserPlaceModel user) {
            var placeIndicator = playerButton.FindById("PlaceIndicatorStates");

            // Place numbers are blanked for users who have not joined the contest.
            place.Text = user.InContest ? NumberFormatter.Format(user.User.Place) : "";
            placeMinimized.Text = user.InContest ? NumberFormatter.Format(user.User.Place) : "";

            IndicatePlace(user, placeIndicator);
        }

        /// <summary>
        /// A current user outside the contest hides the indicator. Otherwise places 1 to 3 get
        /// first_, second_ or third_ plus maximized or minimized; a place above 3 gets
        /// player_multiplier when maximized with leaderboards, player when maximized without, and
        /// player_minimized whenever minimized. A place of 0 or below changes nothing.
        /// </summary>
        public void IndicatePlace(UserPlaceModel user, Node placeIndicator)
        {
            if (!user.InContest && user.IsCurrent)
            {
                placeIndicator.StateMachine.ActivateStateIfNeeded("hide");
            }
            else
            {
                var isMaximized = IsSceneMaximized();

                var currentState = isMaximized ? "maximized" : "minimized";

                if (user.User.Place == 1)
                {
                    placeIndicator.StateMachine.ActivateStateIfNeeded("first_" + currentState);
                }
                else if (user.User.Place == 2)
                {
                    placeIndicator.StateMachine.ActivateStateIfNeeded("second_" + currentState);
                }
                else if (user.User.Place == 3)
                {
                    placeIndicator.StateMachine.ActivateStateIfNeeded("third_" + currentState);
                }
                else if (user.User.Place > 3)
                {
                    var playerBoardState = user.InContestLeaderboards && isMaximized ? "player_multiplier" : "player";

                    if (!isMaximized)
                    {
                        playerBoardState = "player_minimized";
                    }

                    placeIndicator.StateMachine.ActivateStateIfNeeded(playerBoardState);
                }
            }
        }

        /// <summary>
        /// Moves the user's icon node into the placeholder: it is detached from its current parent
        /// first and the placeholder is cleared, so one avatar remains. Nothing happens when there
        /// is no icon or it already sits here, so repeated refreshes do not rebuild the avatar.
        /// </summary>
        private void SetIcon(Node placeholder, UserPlaceModel user)
        {
            if (user.Icon == null || user.Icon.Parent == placeholder)
            {
                return;
            }
            placeholder.RemoveAllChildren();
            user.Icon.Parent?.RemoveChild(user.Icon);

            placeholder.AddChild(user.Icon);
        }

        public void UpdatePlayersCount(int playerCount) {
            // Counts are formatted with the coin formatter.
            _players.Text = NumberFormatter.FormatCoins(playerCount);
        }

        public void UpdateWinnersCount(int winnersCount) {
            _winners.Text = NumberFormatter.FormatCoins(winnersCount);
        }

        /// <summary>
        /// USD mode formats money; otherwise a tilde precedes the amount, shortened with
        /// FormatCoins when coin shortening is on.
        /// </summary>
        public void UpdatePrizePool(double totalPrize) {
            if (_useUsdFormatting)
            {
                _prizePool.Text = NumberFormatter.FormatMoney(totalPrize);
            }
            else
            {
                _prizePool.Text = "~" + (_useCoinsShortening ? NumberFormatter.FormatCoins(totalPrize) : NumberFormatter.Format(totalPrize));
            }
        }

        private void UpdateTimer(TimerColor timerColor, TimeSpan leftTime) {
            // Negative remaining time is clamped to zero before display.
            if(leftTime.TotalSeconds < 0) {
                leftTime = TimeSpan.Zero;
            }

            _prizePoolPaneltimerColorstimer.Text = TimeUtils.FormatWithDays(leftTime);

            SetTimerColor(_prizePoolPaneltimerColors, timerColor);
        }

        /// <summary>
        /// TimerColor values not listed here leave the color state unchanged.
        /// </summary>
        public static void SetTimerColor(Node timerColors, TimerColor timerColor) {
            switch (timerColor) {
                case TimerColor.Green:
                    timerColors.StateMachine.ActivateStateIfNeeded("green");
                    break;
                case TimerColor.Red:
                    timerColors.StateMachine.ActivateStateIfNeeded("red");
                    break;
                case TimerColor.Yellow:
                    timerColors.StateMachine.ActivateStateIfNeeded("yellow");
                    break;
                case TimerColor.Grey:
                    timerColors.StateMachine.ActivateStateIfNeeded("grey");
                    break;
            }
        }

        /// <summary>
        /// Stored without the lock; Update reads these fields on every frame.
        /// </summary>
        public void UpdateCurrentContest(RunningContestInfo currentContest, TimedValue<OpponentsAndPrizeDTO> currentOpponents = null) {
            _currentContest = currentContest;
            _currentOpponents = currentOpponents;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // The contest reference is copied once so the null check and the timer update use the
            // same object.
            var contest = _currentContest;
            if (contest != null) {
                UpdateContestTimer(contest, _currentOpponents);
            } else {
                UpdateTimer(TimerColor.Grey, TimeSpan.Zero);
            }

            base.Update(time, transformModel, customModels);
        }

        private void UpdateContestTimer(RunningContestInfo currentContest, TimedValue<OpponentsAndPrizeDTO> currentOpponents)
        {
            var leftTime = GetLeftTime(currentContest, currentOpponents);
            if (leftTime.TotalSeconds > 0)
            {
                // The argument is the elapsed fraction: a 3600 s contest with 900 s left passes 1
                // - 900/3600 = 0.75 to GetTimerColor.
                UpdateTimer(_contestSettings.GetTimerColor(1 - leftTime.TotalSeconds / currentContest.Duration.TotalSeconds), leftTime);
            }
            else
            {
                UpdateTimer(TimerColor.Grey, TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Prefers the opponent snapshot's deadline, its Time plus MsToFinish minus DateTime.Now,
        /// so Time must be on the same clock as DateTime.Now. That deadline is used only when it
        /// differs from the contest's LeftTime by more than one second: a snapshot taken 30 s ago
        /// with MsToFinish 60000 gives 30 s, and if LeftTime is 29.5 s the contest value is kept. A
        /// missing snapshot, value or MsToFinish also falls back to LeftTime.
        /// </summary>
        public static TimeSpan GetLeftTime(RunningContestInfo currentContest, TimedValue<OpponentsAndPrizeDTO> currentOpponents)
        {
            if (currentOpponents != null && currentOpponents.Value != null && currentOpponents.Value.MsToFinish.HasValue)
            {
                var time = currentOpponents.Time.AddMilliseconds(currentOpponents.Value.MsToFinish.Value) - DateTime.Now;
                if (Math.Abs(time.TotalSeconds - currentContest.LeftTime.TotalSeconds) > 1)
                {
                    return time;
                }
            }

            return currentContest.LeftTime;
        }

        public void SetCoinsShortening(bool useCoinsShortening)
        {
            _useCoinsShortening = useCoinsShortening;
        }

        public void SetBoostersEnabled(bool boostersEnabled) {
            _boostersEnabled = boostersEnabled;
        }

        protected override void OnInfoPopupsCloseBtnClicked()
        {
            base.OnInfoPopupsCloseBtnClicked();
            InfoPopups_hide();
        }

        public void Hide() {
            Hidden = true;
        }

        public void SetPrizeFormatting(bool isUsd)
        {
            _useUsdFormatting = isUsd;
        }

        public ButtonNode BoosterToastCloseBtn => _tutorialBoosterTopCloseBtn;
        
        public void SetNeedLeaderboardTutorial(bool value) {
            _needLeaderboardTutorial = value;
        }

        /// <summary>
        /// Fills the content area for the user: booster indicator, points, win and avatar. A
        /// missing UserWin shows as 0, and the same USD blanking rule as for row prizes applies. A
        /// null model changes nothing.
        /// </summary>
        public void UpdateUserInfo(UserPlaceModel userModel)
        {
            if (userModel != null) {
                _contentActiveBooster.SendEventIfNeeded(userModel.IsBoosterActive ? "show" : "hide");
                _contentpts.Text = NumberFormatter.Format(userModel.User.Scores);

                if (_useUsdFormatting)
                {
                    WinTextwin.Text = Math.Round(userModel.User.UserWin ?? 0, 2) < 0.01 && !IsSceneMaximized() ? "" : NumberFormatter.FormatMoney(userModel.User.UserWin ?? 0);
                }
                else
                {
                    WinTextwin.Text = "~" + NumberFormatter.Format(userModel.User.UserWin ?? 0);
                }

                SetIcon(_contentavatar, userModel);
            }
        }

        /// <summary>
        /// Sends the hide event to every ContestFeatureTutorial node under the root whose show
        /// state is active, and returns true if any was; the check runs through
        /// ContextMarshaller.Marshal, and res is read once that call returns.
        /// </summary>
        public bool TryCloseContestLeaderboardTutorial()
        {
            bool res = false;

            ContextMarshaller.Marshal(Game, () => {
                foreach (var control in _root.FindAllById<Node>("ContestFeatureTutorial"))
                {
                    if (control.StateMachine != null && control.StateMachine.AnyActiveState("ContestFeatureTutorialShow"))
                    {
                        control.SendEvent("ContestFeatureTutorialHide");
                        res = true;
                    }
                }
            });

            return res;
        }

        /// <summary>
        /// Explicit interface members forward to the base view's methods of the same name.
        /// </summary>
        void IBoosterToasts.TutorialBoosterTop_toastCloseToTop() => TutorialBoosterTop_toastCloseToTop();
        void IBoosterToasts.TutorialBoosterTop_toastBoosterEnded() => TutorialBoosterTop_toastBoosterEnded();
        void IBoosterToasts.TutorialBoosterTop_toastLosingTeam() => TutorialBoosterTop_toastLosingTeam();
        void IBoosterToasts.TutorialBoosterTop_toastActivateFreeBooster() => TutorialBoosterTop_toastActivateFreeBooster();
        void IBoosterToasts.TutorialBoosterTop_toastActivateBooster() => TutorialBoosterTop_toastActivateBooster();
        void IBoosterToasts.TutorialBoosterTop_toastWinningTeam() => TutorialBoosterTop_toastWinningTeam();
        void IBoosterToasts.TutorialBoosterTop_tutorialHide() => TutorialBoosterTop_tutorialHide();
        ButtonNode IBoosterToasts.BoosterBtn => BoosterBtn;
    }
}
