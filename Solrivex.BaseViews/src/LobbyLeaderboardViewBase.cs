/*
 * Wraps a loaded scene subtree as a lobby leaderboard view. The constructor adopts the given root
 * node as a child, finds each expected part of it, and keeps typed references that subclasses and
 * callers reach through read-only properties. Five button nodes have their Clicked events
 * forwarded to public events of this class, with a log line, and Dispose detaches those handlers
 * again. The remaining public methods set visual states by sending a fixed string event to one
 * node's state machine, either through ContextMarshaller with Game or directly. Construction
 * throws ViewVerificationException if any expected part is absent, so every field starts out set
 * on a constructed instance.
 */
using System;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using Solrivex.Common.View;
using MetroLog;
namespace Solrivex.BaseViews
{
    public class LobbyLeaderboardViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Trace is used for lifecycle steps, and Info is
        /// used for state events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyLeaderboardViewBase");

        /// <summary>
        /// Set once in InitializeComponent to the node passed to the constructor. Every lookup
        /// starts from it except the three that search under _buttonsStates.
        /// </summary>
        protected Node _root = default!;
        /// <summary>
        /// Container whose state machine receives the ButtonsStates_* events. LevelText, InviteBtn
        /// and ContestLeaderboardBtn are searched only beneath this node, so in the loaded tree
        /// they must sit inside this subtree and not elsewhere under the root.
        /// </summary>
        protected Node _buttonsStates = default!;
        /// <summary>
        /// Found under _buttonsStates rather than under the root. This class only locates it and
        /// never writes its text.
        /// </summary>
        protected BitmapTextNode _levelText = default!;
        protected ButtonNode _inviteBtn = default!;
        protected ButtonNode _contestLeaderboardBtn = default!;
        protected ButtonNode _loyaltyPointsBtn = default!;
        protected ButtonNode _showMeBtn = default!;
        protected BitmapTextNode _playingFriendsText = default!;
        protected BitmapTextNode _allFriendsCountText = default!;
        protected ButtonNode _filterBtn = default!;
        protected Node _slider = default!;
        protected Node _leaderScrollingArea = default!;
        /// <summary>
        /// Avatar, name and level nodes for the top three places. This class only locates them and
        /// never changes them, so filling them in is left to callers through the matching
        /// properties.
        /// </summary>
        protected Node _thirdPlaceUserAva = default!;
        protected Node _secondPlaceUserAva = default!;
        protected Node _firstPlaceUserAva = default!;
        protected TtfTextNode _thirdPlaceNameText = default!;
        protected TtfTextNode _firstPlaceNameText = default!;
        protected TtfTextNode _secondPlaceNameText = default!;
        protected TtfTextNode _thirdPlaceLevelText = default!;
        protected TtfTextNode _firstPlaceLevelText = default!;
        protected TtfTextNode _secondPlaceLevelText = default!;

        /// <summary>
        /// Each getter returns the field that InitializeComponent assigned. Because the constructor
        /// throws on any missing part, each of these properties starts non-null on a constructed
        /// instance.
        /// </summary>
        public Node SceneRoot
        {
            get => _root;
        }

        public Node ButtonsStates
        {
            get => _buttonsStates;
        }

        public BitmapTextNode LevelText
        {
            get => _levelText;
        }

        public ButtonNode InviteBtn
        {
            get => _inviteBtn;
        }

        public ButtonNode ContestLeaderboardBtn
        {
            get => _contestLeaderboardBtn;
        }

        public ButtonNode LoyaltyPointsBtn
        {
            get => _loyaltyPointsBtn;
        }

        public ButtonNode ShowMeBtn
        {
            get => _showMeBtn;
        }

        public BitmapTextNode PlayingFriendsText
        {
            get => _playingFriendsText;
        }

        public BitmapTextNode AllFriendsCountText
        {
            get => _allFriendsCountText;
        }

        public ButtonNode FilterBtn
        {
            get => _filterBtn;
        }

        public Node Slider
        {
            get => _slider;
        }

        public Node LeaderScrollingArea
        {
            get => _leaderScrollingArea;
        }

        public Node ThirdPlaceUserAva
        {
            get => _thirdPlaceUserAva;
        }

        public Node SecondPlaceUserAva
        {
            get => _secondPlaceUserAva;
        }

        public Node FirstPlaceUserAva
        {
            get => _firstPlaceUserAva;
        }

        public TtfTextNode ThirdPlaceNameText
        {
            get => _thirdPlaceNameText;
        }

        public TtfTextNode FirstPlaceNameText
        {
            get => _firstPlaceNameText;
        }

        public TtfTextNode SecondPlaceNameText
        {
            get => _secondPlaceNameText;
        }

        public TtfTextNode ThirdPlaceLevelText
        {
            get => _thirdPlaceLevelText;
        }

        public TtfTextNode FirstPlaceLevelText
        {
            get => _firstPlaceLevelText;
        }

        public TtfTextNode SecondPlaceLevelText
        {
            get => _secondPlaceLevelText;
        }

        /// <summary>
        /// Raised from the protected On*Clicked handlers, which the matching button's Clicked event
        /// calls. With no subscriber, the null-conditional invoke skips the call and nothing is
        /// raised.
        /// </summary>
        public event Action? InviteBtnClicked;

        public event Action? ContestLeaderboardBtnClicked;

        public event Action? LoyaltyPointsBtnClicked;

        public event Action? ShowMeBtnClicked;

        public event Action? FilterBtnClicked;

        /// <summary>
        /// Takes the game and content manager from root, so the wrapper and the wrapped tree share
        /// them.
        /// </summary>
        public LobbyLeaderboardViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Trace-level only, so it does not appear beside the Info lines that the state methods
            // and click handlers write.
            Log.Trace("Constructor");

            // The bounds are copied from root before it is attached, so this node has the same
            // rectangle as the subtree it wraps.
            BoundingRect = root.BoundingRect;
            // Root becomes a child before the lookups run. The searches start from root itself,
            // not from this node, so the child link does not affect what they find.
            AddChild(root);

            // If a part is missing, this throws after root has already been added as a child, so a
            // failed construction still leaves root attached to the partly built node.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line around the base behaviour. A subclass override should keep
        /// calling this so the base step still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // The click handlers are not detached here; that happens only in Dispose, so a
            // deinitialized view still forwards button clicks.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Order matters here. _root is assigned first because most searches start from it, and
        /// _buttonsStates must be found before the three parts searched inside it. Each BfSearch
        /// result is checked straight away, so the first missing part stops the method with a
        /// ViewVerificationException naming that field, and every later field stays null. The
        /// Clicked handlers are attached only after all nineteen lookups succeed, so a failed
        /// construction leaves no handler on any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _buttonsStates = _root.BfSearch<Node>("ButtonsStates");
            if (_buttonsStates == null) throw new ViewVerificationException($"Can not find field {nameof(_buttonsStates)}");

            _levelText = _buttonsStates.BfSearch<BitmapTextNode>("LevelText");
            if (_levelText == null) throw new ViewVerificationException($"Can not find field {nameof(_levelText)}");

            _inviteBtn = _buttonsStates.BfSearch<ButtonNode>("InviteBtn");
            if (_inviteBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_inviteBtn)}");

            _contestLeaderboardBtn = _buttonsStates.BfSearch<ButtonNode>("ContestLeaderboardBtn");
            if (_contestLeaderboardBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_contestLeaderboardBtn)}");

            _loyaltyPointsBtn = _root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
            if (_loyaltyPointsBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_loyaltyPointsBtn)}");

            _showMeBtn = _root.BfSearch<ButtonNode>("ShowMeBtn");
            if (_showMeBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_showMeBtn)}");

            _playingFriendsText = _root.BfSearch<BitmapTextNode>("PlayingFriendsText");
            if (_playingFriendsText == null) throw new ViewVerificationException($"Can not find field {nameof(_playingFriendsText)}");

            _allFriendsCountText = _root.BfSearch<BitmapTextNode>("AllFriendsCountText");
            if (_allFriendsCountText == null) throw new ViewVerificationException($"Can not find field {nameof(_allFriendsCountText)}");

            _filterBtn = _root.BfSearch<ButtonNode>("FilterBtn");
            if (_filterBtn == null) throw new ViewVerificationException($"Can not find field {nameof(_filterBtn)}");

            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null) throw new ViewVerificationException($"Can not find field {nameof(_slider)}");

            _leaderScrollingArea = _root.BfSearch<Node>("LeaderScrollingArea");
            if (_leaderScrollingArea == null) throw new ViewVerificationException($"Can not find field {nameof(_leaderScrollingArea)}");

            _thirdPlaceUserAva = _root.BfSearch<Node>("ThirdPlaceUserAva");
            if (_thirdPlaceUserAva == null) throw new ViewVerificationException($"Can not find field {nameof(_thirdPlaceUserAva)}");

            _secondPlaceUserAva = _root.BfSearch<Node>("SecondPlaceUserAva");
            if (_secondPlaceUserAva == null) throw new ViewVerificationException($"Can not find field {nameof(_secondPlaceUserAva)}");

            _firstPlaceUserAva = _root.BfSearch<Node>("FirstPlaceUserAva");
            if (_firstPlaceUserAva == null) throw new ViewVerificationException($"Can not find field {nameof(_firstPlaceUserAva)}");

            _thirdPlaceNameText = _root.BfSearch<TtfTextNode>("ThirdPlaceNameText");
            if (_thirdPlaceNameText == null) throw new ViewVerificationException($"Can not find field {nameof(_thirdPlaceNameText)}");

            _firstPlaceNameText = _root.BfSearch<TtfTextNode>("FirstPlaceNameText");
            if (_firstPlaceNameText == null) throw new ViewVerificationException($"Can not find field {nameof(_firstPlaceNameText)}");

            _secondPlaceNameText = _root.BfSearch<TtfTextNode>("SecondPlaceNameText");
            if (_secondPlaceNameText == null) throw new ViewVerificationException($"Can not find field {nameof(_secondPlaceNameText)}");

            _thirdPlaceLevelText = _root.BfSearch<TtfTextNode>("ThirdPlaceLevelText");
            if (_thirdPlaceLevelText == null) throw new ViewVerificationException($"Can not find field {nameof(_thirdPlaceLevelText)}");

            _firstPlaceLevelText = _root.BfSearch<TtfTextNode>("FirstPlaceLevelText");
            if (_firstPlaceLevelText == null) throw new ViewVerificationException($"Can not find field {nameof(_firstPlaceLevelText)}");

            _secondPlaceLevelText = _root.BfSearch<TtfTextNode>("SecondPlaceLevelText");
            if (_secondPlaceLevelText == null) throw new ViewVerificationException($"Can not find field {nameof(_secondPlaceLevelText)}");

            _inviteBtn.Clicked += OnInviteBtnClicked;
            _contestLeaderboardBtn.Clicked += OnContestLeaderboardBtnClicked;
            _loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
            _showMeBtn.Clicked += OnShowMeBtnClicked;
            _filterBtn.Clicked += OnFilterBtnClicked;
        }

        /// <summary>
        /// Every ButtonsStates_* method sends its own fixed event string to the ButtonsStates state
        /// machine. This plain form logs on the calling thread and then hands the send to
        /// ContextMarshaller.MarshalAsync with Game.
        /// </summary>
        public void ButtonsStates_withInvite()
        {
            Log.Info("Sending event ButtonsStates withInvite");
            // The lambda reads _buttonsStates when the marshaller runs it, not when this method is
            // called.
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite")));
        }

        /// <summary>
        /// The _Sync form passes the same send to ContextMarshaller.Marshal instead of MarshalAsync
        /// when marshal is true. When marshal is false, it calls SendEvent directly on the caller's
        /// thread and writes no log line. The other _Sync methods below follow this same shape.
        /// </summary>
        public void ButtonsStates_withInvite_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates withInvite");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite")));
            }
            else
            {
                // This branch bypasses ContextMarshaller entirely, so the caller's thread touches
                // the state machine.
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite"));
            }
        }

        /// <summary>
        /// Sends lock_contests by itself. The invite variant is a separate event,
        /// withInvite_lock_contests, further below.
        /// </summary>
        public void ButtonsStates_lock_contests()
        {
            Log.Info("Sending event ButtonsStates lock_contests");
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("lock_contests")));
        }

        public void ButtonsStates_lock_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates lock_contests");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("lock_contests")));
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("lock_contests"));
            }
        }

        /// <summary>
        /// Combined names are single events, not sequences. withInvite_hide_contests is sent as one
        /// string rather than as withInvite followed by hide_contests.
        /// </summary>
        public void ButtonsStates_withInvite_hide_contests()
        {
            Log.Info("Sending event ButtonsStates withInvite_hide_contests");
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_hide_contests")));
        }

        public void ButtonsStates_withInvite_hide_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates withInvite_hide_contests");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_hide_contests")));
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_hide_contests"));
            }
        }

        /// <summary>
        /// The contest-hiding event without the invite part. The state it reaches is defined by the
        /// state machine, not by this class.
        /// </summary>
        public void ButtonsStates_hide_contests()
        {
            Log.Info("Sending event ButtonsStates hide_contests");
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_contests")));
        }

        public void ButtonsStates_hide_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates hide_contests");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_contests")));
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("hide_contests"));
            }
        }

        /// <summary>
        /// Like withInvite_hide_contests, this is one event string combining the invite and lock
        /// states.
        /// </summary>
        public void ButtonsStates_withInvite_lock_contests()
        {
            Log.Info("Sending event ButtonsStates withInvite_lock_contests");
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_lock_contests")));
        }

        public void ButtonsStates_withInvite_lock_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates withInvite_lock_contests");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_lock_contests")));
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("withInvite_lock_contests"));
            }
        }

        /// <summary>
        /// Sends default to the ButtonsStates machine. This class keeps no record of which
        /// ButtonsStates event was sent last.
        /// </summary>
        public void ButtonsStates_default()
        {
            Log.Info("Sending event ButtonsStates default");
            ContextMarshaller.MarshalAsync(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void ButtonsStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ButtonsStates default");
                ContextMarshaller.Marshal(Game, () => _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _buttonsStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Button state methods follow the same async and _Sync pattern, but they target the
        /// button's own state machine rather than ButtonsStates. dis and up are the two events
        /// offered for InviteBtn.
        /// </summary>
        public void InviteBtn_dis()
        {
            Log.Info("Sending event InviteBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void InviteBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn dis");
                ContextMarshaller.Marshal(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Pairs with InviteBtn_dis. Nothing here checks which of the two was sent before, so
        /// repeated calls send the same event again.
        /// </summary>
        public void InviteBtn_up()
        {
            Log.Info("Sending event InviteBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void InviteBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteBtn up");
                ContextMarshaller.Marshal(Game, () => _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _inviteBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Targets ContestLeaderboardBtn's own state machine, which is separate from the contest
        /// events sent to ButtonsStates above.
        /// </summary>
        public void ContestLeaderboardBtn_dis()
        {
            Log.Info("Sending event ContestLeaderboardBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void ContestLeaderboardBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestLeaderboardBtn dis");
                ContextMarshaller.Marshal(Game, () => _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// up for ContestLeaderboardBtn; it sends the same string as the other buttons' up, but to
        /// this button's state machine.
        /// </summary>
        public void ContestLeaderboardBtn_up()
        {
            Log.Info("Sending event ContestLeaderboardBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ContestLeaderboardBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestLeaderboardBtn up");
                ContextMarshaller.Marshal(Game, () => _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _contestLeaderboardBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// LoyaltyPointsBtn lives under the root, not under ButtonsStates, so its states are driven
        /// only through these methods.
        /// </summary>
        public void LoyaltyPointsBtn_dis()
        {
            Log.Info("Sending event LoyaltyPointsBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void LoyaltyPointsBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoyaltyPointsBtn dis");
                ContextMarshaller.Marshal(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// up for LoyaltyPointsBtn, mirroring LoyaltyPointsBtn_dis.
        /// </summary>
        public void LoyaltyPointsBtn_up()
        {
            Log.Info("Sending event LoyaltyPointsBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void LoyaltyPointsBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LoyaltyPointsBtn up");
                ContextMarshaller.Marshal(Game, () => _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _loyaltyPointsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// click_sound_play and click_sound_default are plain state events like the rest. This
        /// class plays no audio itself and only forwards the string.
        /// </summary>
        public void ShowMeBtn_click_sound_play()
        {
            Log.Info("Sending event ShowMeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void ShowMeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShowMeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends click_sound_default to ShowMeBtn. Which sound, if any, follows depends on the
        /// state machine's data.
        /// </summary>
        public void ShowMeBtn_click_sound_default()
        {
            Log.Info("Sending event ShowMeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void ShowMeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShowMeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// up for ShowMeBtn. ShowMeBtn is offered up, hide and the two click sound events, but no
        /// dis.
        /// </summary>
        public void ShowMeBtn_up()
        {
            Log.Info("Sending event ShowMeBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void ShowMeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShowMeBtn up");
                ContextMarshaller.Marshal(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// hide is offered for ShowMeBtn only. The other buttons have no hide event here.
        /// </summary>
        public void ShowMeBtn_hide()
        {
            Log.Info("Sending event ShowMeBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void ShowMeBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShowMeBtn hide");
                ContextMarshaller.Marshal(Game, () => _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _showMeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// FilterBtn has up2 in addition to up. They are distinct strings, and this class treats
        /// them in exactly the same way.
        /// </summary>
        public void FilterBtn_up2()
        {
            Log.Info("Sending event FilterBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void FilterBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FilterBtn up2");
                ContextMarshaller.Marshal(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// The plain up event for FilterBtn, sent to the same state machine as up2.
        /// </summary>
        public void FilterBtn_up()
        {
            Log.Info("Sending event FilterBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void FilterBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FilterBtn up");
                ContextMarshaller.Marshal(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same event string as ShowMeBtn_click_sound_play, but sent to FilterBtn's state machine.
        /// </summary>
        public void FilterBtn_click_sound_play()
        {
            Log.Info("Sending event FilterBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void FilterBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FilterBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same event string as ShowMeBtn_click_sound_default, but sent to FilterBtn's state
        /// machine.
        /// </summary>
        public void FilterBtn_click_sound_default()
        {
            Log.Info("Sending event FilterBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void FilterBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FilterBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _filterBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual, so a subclass can react to the click before, after or instead of raising
        /// InviteBtnClicked. An override that skips the base call also stops the public event and
        /// its log line.
        /// </summary>
        protected virtual void OnInviteBtnClicked()
        {
            Log.Info("InviteBtnClicked");
            InviteBtnClicked?.Invoke();
        }

        /// <summary>
        /// Attached to _contestLeaderboardBtn.Clicked in InitializeComponent; it logs and then
        /// raises the public event.
        /// </summary>
        protected virtual void OnContestLeaderboardBtnClicked()
        {
            Log.Info("ContestLeaderboardBtnClicked");
            ContestLeaderboardBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same log-then-raise shape for the loyalty points button.
        /// </summary>
        protected virtual void OnLoyaltyPointsBtnClicked()
        {
            Log.Info("LoyaltyPointsBtnClicked");
            LoyaltyPointsBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises ShowMeBtnClicked. It does not send any ShowMeBtn state event itself, so callers
        /// choose which state follows a click.
        /// </summary>
        protected virtual void OnShowMeBtnClicked()
        {
            Log.Info("ShowMeBtnClicked");
            ShowMeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raises FilterBtnClicked. It does not send any FilterBtn state event itself, such as up
        /// or up2.
        /// </summary>
        protected virtual void OnFilterBtnClicked()
        {
            Log.Info("FilterBtnClicked");
            FilterBtnClicked?.Invoke();
        }

        /// <summary>
        /// Detaches the five Clicked handlers before the base disposes. The null checks let this
        /// run even when construction stopped before a button field was set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_inviteBtn != null) _inviteBtn.Clicked -= OnInviteBtnClicked;
            if (_contestLeaderboardBtn != null) _contestLeaderboardBtn.Clicked -= OnContestLeaderboardBtnClicked;
            if (_loyaltyPointsBtn != null) _loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked;
            if (_showMeBtn != null) _showMeBtn.Clicked -= OnShowMeBtnClicked;
            if (_filterBtn != null) _filterBtn.Clicked -= OnFilterBtnClicked;
            // Base disposal runs only after every handler is detached, so a button click cannot
            // reach this view through these handlers from that point on.
            base.Dispose(disposing);
        }
    }
}
