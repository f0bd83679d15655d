/*
 * Drives a contest leaderboard panel with four player slots, a modes toggle that expands or
 * collapses them, a locked mode and a countdown timer. UpdateUsers stores the latest user list
 * under a lock. It then either marshals RefreshUsers to the game context or starts a slot
 * animation, and the slots' return actions also call RefreshUsers when they begin. RefreshUsers
 * fills each slot through DisplayPlayer and records the model in _displayedUsers, and
 * SetExpandedForPlayer uses that record to pick the open or close state. Update redraws the timer
 * every frame from the contest set by UpdateCurrentContest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Buttons;
using Solrivex.BaseViews.Panels.Contests;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Fsm;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Contests
{
    public class ContestView : ContestsContestsViewBase
    {
        /// <summary>
        /// Used only to turn the elapsed fraction of the contest into a timer colour.
        /// </summary>
        private readonly IContestSettings _contestSettings;
        /// <summary>
        /// Only the swap and read of the _currentUsers reference are locked; the list is not
        /// copied, and its contents are read outside the lock.
        /// </summary>
        private readonly object _syncLock = new object();
        /// <summary>
        /// Holds the model last shown in each slot node, or null for an empty slot, so expanding or
        /// collapsing can treat the current user's slot differently.
        /// </summary>
        private readonly IDictionary<Node, UserPlaceModel> _displayedUsers = new Dictionary<Node, UserPlaceModel>();
        private bool _expanded = true;
        /// <summary>
        /// While set, mode clicks do not toggle expansion, and RefreshUsers empties all four slots
        /// and shows only the current user in _player.
        /// </summary>
        private bool _locked;
        private List<UserPlaceModel> _currentUsers;
        private RunningContestInfo _currentContest;
        private TimedValue<OpponentsAndPrize> _currentOpponents;

        public ContestView(Node root, IViewFactory viewFactory, IContestSettings contestSettings) 
            : base(root)
        {
            _contestSettings = contestSettings;

            // Each slot's return actions refill the slots from the latest list as they begin;
            // Dispose removes these same eight handlers.
            _player0.Actions["back"].Beginning += RefreshUsers;
            _player0.Actions["back2"].Beginning += RefreshUsers;
            _player2.Actions["back"].Beginning += RefreshUsers;
            _player2.Actions["back2"].Beginning += RefreshUsers;
            _player1.Actions["back_for_grow"].Beginning += RefreshUsers;
            _player1.Actions["back_for_fall"].Beginning += RefreshUsers;
            _player3.Actions["back"].Beginning += RefreshUsers;  
            _player3.Actions["back2"].Beginning += RefreshUsers;

            // DisplayPlayer and DisplayMeInLockedMode cast the avatar node's first child to
            // ContestAvatarView, so this added view must stay at index 0.
            _player0currentPlayeravatar.AddChild(viewFactory.CreateView<ContestAvatarView>());
            _player1currentPlayeravatar.AddChild(viewFactory.CreateView<ContestAvatarView>());
            _player2currentPlayeravatar.AddChild(viewFactory.CreateView<ContestAvatarView>());
            _player3currentPlayeravatar.AddChild(viewFactory.CreateView<ContestAvatarView>());
            _playeravatar.AddChild(viewFactory.CreateView<ContestAvatarView>());
        }
        
        public Size AvatarSize
        {
            get
            {
                return _player0currentPlayeravatar.BoundingRect.Size;
            }
        }

        /// <summary>
        /// The current user's slot opens as "open_me" when in the contest and "open_me_empty"
        /// otherwise; other users and empty slots use "open".
        /// </summary>
        private static void OpenPlayer(Node playerNode, UserPlaceModel user)
        {
            if (user != null && user.IsCurrent)
            {
                if (user.InContest)
                {
                    playerNode.StateMachine.ActivateStateIfNeeded("open_me");    
                }
                else
                {
                    playerNode.StateMachine.ActivateStateIfNeeded("open_me_empty");
                }
            }
            else
            {
                playerNode.StateMachine.ActivateStateIfNeeded("open");
            }
        }

        /// <summary>
        /// Closing sends an event to the state machine instead of activating a state, with
        /// "close_me" reserved for the current user's slot.
        /// </summary>
        private static void ClosePlayer(Node playerNode, UserPlaceModel user)
        {
            if (user != null && user.IsCurrent)
            {
                playerNode.StateMachine.SendEvent(new ParamEvent<string>("close_me"));
            }
            else
            {
                playerNode.StateMachine.SendEvent(new ParamEvent<string>("close"));    
            }
        }
        
        private void SetExpandedForPlayer(Node playerNode, bool expanded)
        {
            // A slot that was never filled has no entry and is treated like an empty slot.
            var user = _displayedUsers.ContainsKey(playerNode) ? _displayedUsers[playerNode] : null;
            if (expanded)
            {
                OpenPlayer(playerNode, user);
            }
            else
            {
                ClosePlayer(playerNode, user);    
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Applies the initial expanded state to the modes node and all four slots.
            UpdateExpandedState();
        }

        protected override void OnModesClicked()
        {
            // When locked, the click leaves _expanded unchanged, but the base handler still runs.
            if (!_locked)
            {
                _expanded = !_expanded;
                UpdateExpandedState();
            }
            base.OnModesClicked();
        }
        
        private void UpdateExpandedState()
        {
            if (_expanded)
            {
                _modes.StateMachine.ActivateStateIfNeeded("opened");
            }
            else
            {
                _modes.StateMachine.ActivateStateIfNeeded("closed");
            }

            SetExpandedForPlayer(_player0currentPlayer, _expanded);
            SetExpandedForPlayer(_player1currentPlayer, _expanded);
            SetExpandedForPlayer(_player2currentPlayer, _expanded);
            SetExpandedForPlayer(_player3currentPlayer, _expanded);
        }

        public void Lock(int level)
        {
            _locked = true;
            _levelText.Text = NumberFormatter.Format(level);
            // The text is set at once, while the state change is deferred to the game context.
            ContextMarshaller.Marshal(
                Game, 
                () =>
                {
                    _modes.StateMachine.ActivateStateIfNeeded("locked");
                });    
        }

        public void Unlock()
        {
            _locked = false;
            _levelText.Text = "";
            
            ContextMarshaller.Marshal(
                Game,                 
                () =>
                {
                    // Returns to "opened" only if the locked state is still active, so it does not
                    // override a state set after the lock.
                    if (_modes.StateMachine.AnyActiveState(st => st.Id == "locked"))
                    {
                        _modes.StateMachine.ActivateState("opened");
                    }
                });
        }
        
        private void RefreshUsers()
        {
            // Unhides the whole view, so it is visible after the first refresh whatever path
            // triggered it.
            Hidden = false;
            List<UserPlaceModel> models;
            lock (_syncLock)
            {
                models = _currentUsers;
            }

            UserPlaceModel myUser = null;
            if (_locked)
            {
                // In locked mode the slots are all emptied, and the current user is picked out for
                // the separate _player node.
                myUser = models.FirstOrDefault(u => u.IsCurrent);
                DisplayPlayer(_player0currentPlayer, null);
                DisplayPlayer(_player1currentPlayer, null);
                DisplayPlayer(_player2currentPlayer,  null);
                DisplayPlayer(_player3currentPlayer, null);
            }
            else
            {
                // Models go to slots in list order, and missing entries hide the slot; for
                // example, two models fill slots 0 and 1 and hide slots 2 and 3.
                DisplayPlayer(_player0currentPlayer, models.Count > 0 ? models[0] : null);
                DisplayPlayer(_player1currentPlayer, models.Count > 1 ? models[1] : null);
                DisplayPlayer(_player2currentPlayer, models.Count > 2 ? models[2] : null);
                DisplayPlayer(_player3currentPlayer, models.Count > 3 ? models[3] : null);    
            
            }

            if (!_locked)
            {
                // Reapplies expansion after refilling so each slot's open or close state matches
                // the model now recorded for it.
                UpdateExpandedState();
            }
            else
            {
                DisplayMeInLockedMode(myUser);
            }
        }

        private void DisplayMeInLockedMode(UserPlaceModel myUser)
        {
            // _player is hidden when the list has no current user.
            _player.Hidden = myUser == null;
            if (myUser == null)
            {
                return;
            }
            
            var avatarNode = _player.FindById("avatar");
            var avatarView = (ContestAvatarView)avatarNode.Children[0];
            SetIcon(avatarView, myUser);
        }
        
        public void UpdateUsers(UserAnimation anim, List<UserPlaceModel> models)
        {
            lock (_syncLock)
            {
                _currentUsers = models;
            }

            // With an animation, the list is only stored here, and the slots are refilled when
            // their return actions begin.
            if (anim != UserAnimation.None)
            {
                PlayUserAnimation(anim);
            }
            else
            {   
                // Without an animation, the refresh is queued on the game context instead of
                // running on the caller.
                ContextMarshaller.MarshalAsync(Game, RefreshUsers);
            }
        }

        private void DisplayPlayer(Node playerButton, UserPlaceModel user)
        {
            // A null is recorded too, so a later expand or collapse does not use a stale model for
            // the slot.
            _displayedUsers[playerButton] = user;
            playerButton.Hidden = user == null;
            if (user == null)
            {
                return;
            }

            var avatarNode = playerButton.FindById("avatar");

            var placeText = playerButton.FindById<BitmapTextNode>("place");
            // A slot may hold several "pts" and "win" texts, and each copy is updated.
            foreach (var ptsText in playerButton.FindAllById<BitmapTextNode>("pts"))
            {
                ptsText.Text = NumberFormatter.Format(user.User.Scores);    
            }
            
            foreach (var winText in playerButton.FindAllById<BitmapTextNode>("win"))
            {
                winText.Text = NumberFormatter.Format(user.Prize);
            }
            
            var avatarView = (ContestAvatarView)avatarNode.Children[0];
            SetIcon(avatarView, user);
            DisplayUserPlace(playerButton, placeText, user);
        }
        
        private void DisplayUserPlace(Node playerButton, BitmapTextNode place, UserPlaceModel user)
        {
            var placeIndicator = playerButton.FindById("PlaceIndicator");

            // The place number is blank for a user not in the contest, and the indicator is hidden
            // to match.
            place.Text = user.InContest ? NumberFormatter.Format(user.User.Place) : "";

            IndicatePlace(user, placeIndicator, true);            
        }

        /// <summary>
        /// Places 1 to 3 get their own indicator states, any other place gets "opponent" (place 5
        /// shows "opponent"), and users outside the contest get "hide".
        /// </summary>
        private void IndicatePlace(UserPlaceModel user, Node placeIndicator, bool needHide)
        {
            if (!user.InContest)
            {
               placeIndicator.StateMachine.ActivateStateIfNeeded("hide");
            } 
            else if (user.User.Place == 1)
            {
                placeIndicator.StateMachine.ActivateStateIfNeeded("first");
            }
            else if (user.User.Place == 2)
            {
                placeIndicator.StateMachine.ActivateStateIfNeeded("second");
            }
            else if (user.User.Place == 3)
            {
                placeIndicator.StateMachine.ActivateStateIfNeeded("third");
            }
            else
            {
                placeIndicator.StateMachine.ActivateStateIfNeeded("opponent");
            }
        }
        
        private void SetIcon(ContestAvatarView avatar, UserPlaceModel user)
        {
            // A user without a social id gets an avatar built from the user data; otherwise the
            // model's Icon is used.
            if (user.User.SocialId == null)
            {
                avatar.SetStandaloneAvatar(user.User);
            }
            else
            {
                avatar.SetFacebookAvatar(user.Icon);
            }
        }

        private void PlayUserAnimation(UserAnimation anim)
        {
            // Each animation value starts one slot animation; values without a case do nothing.
            switch (anim)
            {
                case UserAnimation.MiddleUp:
                    Player1_grow();
                    break;
                case UserAnimation.MiddleDown:
                    Player1_fall();
                    break;
                case UserAnimation.TopDown:
                    Player0_fall();
                    break;
                case UserAnimation.BottomUp:
                    Player2_grow();
                    break;
                case UserAnimation.BottomTop:
                    Player2_double_grow();
                    break;
                case UserAnimation.TopBottom:
                    Player0_double_fall();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            _player0.Actions["back"].Beginning -= RefreshUsers;
            _player0.Actions["back2"].Beginning -= RefreshUsers;
            _player2.Actions["back"].Beginning -= RefreshUsers;
            _player2.Actions["back2"].Beginning -= RefreshUsers;
            _player1.Actions["back_for_grow"].Beginning -= RefreshUsers;
            _player1.Actions["back_for_fall"].Beginning -= RefreshUsers;
            _player3.Actions["back"].Beginning -= RefreshUsers;  
            _player3.Actions["back2"].Beginning -= RefreshUsers;
            base.Dispose(disposing);
        }

        public void UpdatePlayersCount(int playerCount)
        {
            // Counts are shown with the coin formatter.
            _players.Text = NumberFormatter.FormatCoins(playerCount);
        }
        
        public void UpdateWinnersCount(int winnersCount)
        {
            _winners.Text = NumberFormatter.FormatCoins(winnersCount);
        }

        public void UpdatePrizePool(double totalPrize)
        {
            _prizePool.Text = NumberFormatter.FormatCoins(totalPrize);
        }

        public void UpdateTimer(TimerColor timerColor, TimeSpan leftTime)
        {
            // Negative remaining time is clamped so the text reads 00:00:00. "hh" prints only the
            // hours part, so days are dropped: 1 day 2 hours shows as 02:00:00.
            if (leftTime.TotalSeconds < 0)
            {
                leftTime = TimeSpan.Zero;
            }

            _timer.Text = leftTime.ToString("hh\\:mm\\:ss");
            SetTimerColor(_timerColors, timerColor);
        }

        public static void SetTimerColor(Node timerColors, TimerColor timerColor)
        {
            switch (timerColor)
            {
                case TimerColor.White:
                    timerColors.StateMachine.ActivateStateIfNeeded("white");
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
        /// Both fields are read every frame by Update; passing no opponents makes GetLeftTime use
        /// the contest's own LeftTime.
        /// </summary>
        public void UpdateCurrentContest(RunningContestInfo currentContest, TimedValue<OpponentsAndPrize> currentOpponents = null)
        {
            _currentContest = currentContest;
            _currentOpponents = currentOpponents;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Copied to a local so the null check and the use see the same reference.
            var currentContest = _currentContest;
            if (currentContest != null)
            {
                UpdateContestTimer(currentContest, _currentOpponents);
            }
            else
            {
                UpdateTimer(TimerColor.Grey, TimeSpan.Zero);
            }

            base.Update(time, transformModel, customModels);
        }

        private void UpdateContestTimer(RunningContestInfo currentContest, TimedValue<OpponentsAndPrize> currentOpponents)
        {
            var leftTime = GetLeftTime(currentContest, currentOpponents);
            if (leftTime.TotalSeconds > 0)
            {
                // The colour gets the elapsed fraction; with a 3600 s duration and 900 s left it
                // receives 1 - 900/3600 = 0.75.
                UpdateTimer(_contestSettings.GetTimerColor(1 - leftTime.TotalSeconds / currentContest.Duration.TotalSeconds), leftTime);
            }
            else
            {
                UpdateTimer(TimerColor.Grey, TimeSpan.Zero);
            }
        }

        /// <summary>
        /// Prefers the finish time from the opponents data, computed as its Time plus MsToFinish
        /// minus DateTime.Now, but only when it differs from the contest's LeftTime by more than
        /// one second. For example, 60000 ms sent 30 s ago gives 30 s; if LeftTime is 29.5 s the
        /// gap is 0.5 s, so 29.5 s is returned.
        /// </summary>
        public static TimeSpan GetLeftTime(RunningContestInfo currentContest, TimedValue<OpponentsAndPrize> currentOpponents)
        {
            if (currentOpponents != null && currentOpponents.Value != null && currentOpponents.Value.MsToFinish != null)
            {
                var leftTime = currentOpponents.Time.AddMilliseconds(currentOpponents.Value.MsToFinish.Value) - DateTime.Now;
                if (Math.Abs((leftTime.TotalSeconds - currentContest.LeftTime.TotalSeconds)) > 1)
                {
                    return leftTime;
                }
            }

            return currentContest.LeftTime;
        }
    }
}
