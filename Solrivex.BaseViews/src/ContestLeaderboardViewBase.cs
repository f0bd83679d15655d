/*
 * Wraps a loaded scene node tree for a contest leaderboard screen. The constructor adds the given
 * root as a child, looks up every named node it needs into protected fields, and hooks each
 * button's Clicked to a virtual handler that logs it and re-raises it as an Action. Callers change
 * the layout by sending string events to the state machines of the LeaderboardInfo and
 * ButtonStates nodes, through ContextMarshaller.MarshalAsync or ContextMarshaller.Marshal, or
 * directly when marshalling is turned off. Dispose removes every Clicked subscription before
 * calling the base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{        
        public class ContestLeaderboardViewBase : Node
        {
            private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestLeaderboardViewBase");

            /// <summary>
            /// Set in InitializeComponent to the node passed to the constructor; every lookup
            /// starts from it or from a container node found under it.
            /// </summary>
            protected Node _root;
            /// <summary>
            /// Container for the text fields and close button looked up after it; its state machine
            /// receives the info_1 to info_5 and hide events.
            /// </summary>
            protected Node _leaderboardInfo;
            protected BitmapTextNode _text1;
            protected BitmapTextNode _text0;
            protected BitmapTextNode _text2;
            protected BitmapTextNode _prizePoolText;
            protected BitmapTextNode _scoreText;
            /// <summary>
            /// Looked up by the name CloseBtn inside LeaderboardInfo only, while _rootCloseBtn uses
            /// the same name but searches from the root.
            /// </summary>
            protected ButtonNode _leaderboardInfoCloseBtn;
            protected ButtonNode _rulesBtn;
            protected ButtonNode _rootCloseBtn;
            /// <summary>
            /// Scopes the lookups of the seconds, minutes, hours and days text nodes.
            /// </summary>
            protected Node _sliderRules;
            protected BitmapTextNode _secondsText;
            protected BitmapTextNode _minutesText;
            protected BitmapTextNode _hoursText;
            protected BitmapTextNode _daysText;
            protected ButtonNode _greatBtn;
            /// <summary>
            /// Scopes the invite and leaderboard button lookups; its state machine receives
            /// showInvite and hideInvite.
            /// </summary>
            protected Node _buttonStates;
            protected ButtonNode _inviteBtn;
            protected ButtonNode _leaderboardBtn;
            /// <summary>
            /// Scopes the current-player lookups; _placeText and _boosterText are searched one
            /// level deeper, inside PlaceStates and BoosterStates.
            /// </summary>
            protected Node _playerPanelStates;
            protected ButtonNode _currentPlayerButton;
            protected TtfTextNode _infoText;
            protected Node _userAva;
            protected Node _placeStates;
            protected TtfTextNode _placeText;
            protected Node _boosterStates;
            protected TtfTextNode _boosterText;
            protected ButtonNode _loyaltyPointsBtn;
            protected ButtonNode _showMeBtn;
            protected ButtonNode _infoBtn;
            protected Node _slider;
            protected Node _leaderScrollingArea;
            protected Node _rulesScrollingArea;
            protected Node _thirdPlaceUserAva;
            protected Node _secondPlaceUserAva;
            protected Node _firstPlaceUserAva;
            protected TtfTextNode _thirdPlaceNameText;
            protected TtfTextNode _firstPlaceNameText;
            protected TtfTextNode _secondPlaceNameText;
            protected TtfTextNode _thirdPlaceLevelText;
            protected TtfTextNode _firstPlaceLevelText;
            protected TtfTextNode _secondPlaceLevelText;

            /// <summary>
            /// Each public event is raised by the matching virtual On...Clicked handler when its
            /// button fires Clicked; nothing happens while it has no subscribers.
            /// </summary>
            public event Action LeaderboardInfoCloseBtnClicked;
            public event Action rulesBtnClicked;
            public event Action RootCloseBtnClicked;
            public event Action GreatBtnClicked;
            public event Action InviteBtnClicked;
            public event Action LeaderboardBtnClicked;
            public event Action CurrentPlayerButtonClicked;
            private Action LoyaltyPointsBtnClicked;
            private Action ShowMeBtnClicked;
            public event Action infoBtnClicked;

            /// <summary>
            /// root must not be null, because its Game and ContentManager are read before the body
            /// runs. The bounding rectangle is copied and root added before InitializeComponent, so
            /// a layout missing any expected node makes the constructor throw
            /// ViewVerificationException.
            /// </summary>
            public ContestLeaderboardViewBase(Node root) : base(root.Game, root.ContentManager)
            {
                Log.Trace("Constructor");
                BoundingRect = root.BoundingRect;
                AddChild(root);
                InitializeComponent(root);
            }

            protected override void OnInitialize()
            {
                Log.Trace("OnInitialize");
                base.OnInitialize();
            }

            protected override void OnDeinitialize()
            {
                Log.Trace("OnDeinitialize");
                base.OnDeinitialize();
            }

            /// <summary>
            /// Looks up each stored node by name and checks the result, throwing
            /// ViewVerificationException with the field name at the first miss, so no later lookup
            /// runs. Nested nodes are searched inside the container found before them rather than
            /// from the root, which limits the match to that subtree. Clicked handlers are attached
            /// only after every lookup has succeeded, so a throw leaves no subscriptions behind.
            /// </summary>
            private void InitializeComponent(Node root)
            {
                _root = root;
                _leaderboardInfo = _root.BfSearch<Node>("LeaderboardInfo");
                if( _leaderboardInfo == null ) { throw new ViewVerificationException("Can not find field _leaderboardInfo"); }
                _text1 = _leaderboardInfo.BfSearch<BitmapTextNode>("text1");
                if( _text1 == null ) { throw new ViewVerificationException("Can not find field _text1"); }
                _text0 = _leaderboardInfo.BfSearch<BitmapTextNode>("text0");
                if( _text0 == null ) { throw new ViewVerificationException("Can not find field _text0"); }
                _text2 = _leaderboardInfo.BfSearch<BitmapTextNode>("text2");
                if( _text2 == null ) { throw new ViewVerificationException("Can not find field _text2"); }
                _prizePoolText = _leaderboardInfo.BfSearch<BitmapTextNode>("PrizePoolText");
                if( _prizePoolText == null ) { throw new ViewVerificationException("Can not find field _prizePoolText"); }
                _scoreText = _leaderboardInfo.BfSearch<BitmapTextNode>("ScoreText");
                if( _scoreText == null ) { throw new ViewVerificationException("Can not find field _scoreText"); }
                _leaderboardInfoCloseBtn = _leaderboardInfo.BfSearch<ButtonNode>("CloseBtn");
                if( _leaderboardInfoCloseBtn == null ) { throw new ViewVerificationException("Can not find field _leaderboardInfoCloseBtn"); }
                _rulesBtn = _root.BfSearch<ButtonNode>("rulesBtn");
                if( _rulesBtn == null ) { throw new ViewVerificationException("Can not find field _rulesBtn"); }
                _rootCloseBtn = _root.BfSearch<ButtonNode>("CloseBtn");
                if( _rootCloseBtn == null ) { throw new ViewVerificationException("Can not find field _rootCloseBtn"); }
                _sliderRules = _root.BfSearch<Node>("SliderRules");
                if( _sliderRules == null ) { throw new ViewVerificationException("Can not find field _sliderRules"); }
                _secondsText = _sliderRules.BfSearch<BitmapTextNode>("SecondsText");
                if( _secondsText == null ) { throw new ViewVerificationException("Can not find field _secondsText"); }
                _minutesText = _sliderRules.BfSearch<BitmapTextNode>("MinutesText");
                if( _minutesText == null ) { throw new ViewVerificationException("Can not find field _minutesText"); }
                _hoursText = _sliderRules.BfSearch<BitmapTextNode>("HoursText");
                if( _hoursText == null ) { throw new ViewVerificationException("Can not find field _hoursText"); }
                _daysText = _sliderRules.BfSearch<BitmapTextNode>("DaysText");
                if( _daysText == null ) { throw new ViewVerificationException("Can not find field _daysText"); }
                _greatBtn = _root.BfSearch<ButtonNode>("GreatBtn");
                if( _greatBtn == null ) { throw new ViewVerificationException("Can not find field _greatBtn"); }
                _buttonStates = _root.BfSearch<Node>("ButtonStates");
                if( _buttonStates == null ) { throw new ViewVerificationException("Can not find field _buttonStates"); }
                _inviteBtn = _buttonStates.BfSearch<ButtonNode>("InviteBtn");
                if( _inviteBtn == null ) { throw new ViewVerificationException("Can not find field _inviteBtn"); }
                _leaderboardBtn = _buttonStates.BfSearch<ButtonNode>("LeaderboardBtn");
                if( _leaderboardBtn == null ) { throw new ViewVerificationException("Can not find field _leaderboardBtn"); }
                _playerPanelStates = _root.BfSearch<Node>("PlayerPanelStates");
                if( _playerPanelStates == null ) { throw new ViewVerificationException("Can not find field _playerPanelStates"); }
                _currentPlayerButton = _playerPanelStates.BfSearch<ButtonNode>("CurrentPlayerButton");
                if( _currentPlayerButton == null ) { throw new ViewVerificationException("Can not find field _currentPlayerButton"); }
                _infoText = _playerPanelStates.BfSearch<TtfTextNode>("InfoText");
                if( _infoText == null ) { throw new ViewVerificationException("Can not find field _infoText"); }
                _userAva = _playerPanelStates.BfSearch<Node>("UserAva");
                if( _userAva == null ) { throw new ViewVerificationException("Can not find field _userAva"); }
                _placeStates = _playerPanelStates.BfSearch<Node>("PlaceStates");
                if( _placeStates == null ) { throw new ViewVerificationException("Can not find field _placeStates"); }
                _placeText = _placeStates.BfSearch<TtfTextNode>("PlaceText");
                if( _placeText == null ) { throw new ViewVerificationException("Can not find field _placeText"); }
                _boosterStates = _playerPanelStates.BfSearch<Node>("BoosterStates");
                if( _boosterStates == null ) { throw new ViewVerificationException("Can not find field _boosterStates"); }
                _boosterText = _boosterStates.BfSearch<TtfTextNode>("boosterText");
                if( _boosterText == null ) { throw new ViewVerificationException("Can not find field _boosterText"); }
                _loyaltyPointsBtn = _root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
                if( _loyaltyPointsBtn == null ) { throw new ViewVerificationException("Can not find field _loyaltyPointsBtn"); }
                _showMeBtn = _root.BfSearch<ButtonNode>("ShowMeBtn");
                if( _showMeBtn == null ) { throw new ViewVerificationException("Can not find field _showMeBtn"); }
                _infoBtn = _root.BfSearch<ButtonNode>("infoBtn");
                if( _infoBtn == null ) { throw new ViewVerificationException("Can not find field _infoBtn"); }
                _slider = _root.BfSearch<Node>("Slider");
                if( _slider == null ) { throw new ViewVerificationException("Can not find field _slider"); }
                _leaderScrollingArea = _root.BfSearch<Node>("LeaderScrollingArea");
                if( _leaderScrollingArea == null ) { throw new ViewVerificationException("Can not find field _leaderScrollingArea"); }
                _rulesScrollingArea = _root.BfSearch<Node>("RulesScrollingArea");
                if( _rulesScrollingArea == null ) { throw new ViewVerificationException("Can not find field _rulesScrollingArea"); }
                _thirdPlaceUserAva = _root.BfSearch<Node>("ThirdPlaceUserAva");
                if( _thirdPlaceUserAva == null ) { throw new ViewVerificationException("Can not find field _thirdPlaceUserAva"); }
                _secondPlaceUserAva = _root.BfSearch<Node>("SecondPlaceUserAva");
                if( _secondPlaceUserAva == null ) { throw new ViewVerificationException("Can not find field _secondPlaceUserAva"); }
                _firstPlaceUserAva = _root.BfSearch<Node>("FirstPlaceUserAva");
                if( _firstPlaceUserAva == null ) { throw new ViewVerificationException("Can not find field _firstPlaceUserAva"); }
                _thirdPlaceNameText = _root.BfSearch<TtfTextNode>("ThirdPlaceNameText");
                if( _thirdPlaceNameText == null ) { throw new ViewVerificationException("Can not find field _thirdPlaceNameText"); }
                _firstPlaceNameText = _root.BfSearch<TtfTextNode>("FirstPlaceNameText");
                if( _firstPlaceNameText == null ) { throw new ViewVerificationException("Can not find field _firstPlaceNameText"); }
                _secondPlaceNameText = _root.BfSearch<TtfTextNode>("SecondPlaceNameText");
                if( _secondPlaceNameText == null ) { throw new ViewVerificationException("Can not find field _secondPlaceNameText"); }
                _thirdPlaceLevelText = _root.BfSearch<TtfTextNode>("ThirdPlaceLevelText");
                if( _thirdPlaceLevelText == null ) { throw new ViewVerificationException("Can not find field _thirdPlaceLevelText"); }
                _firstPlaceLevelText = _root.BfSearch<TtfTextNode>("FirstPlaceLevelText");
                if( _firstPlaceLevelText == null ) { throw new ViewVerificationException("Can not find field _firstPlaceLevelText"); }
                _secondPlaceLevelText = _root.BfSearch<TtfTextNode>("SecondPlaceLevelText");
                if( _secondPlaceLevelText == null ) { throw new ViewVerificationException("Can not find field _secondPlaceLevelText"); }


                _leaderboardInfoCloseBtn.Clicked += OnLeaderboardInfoCloseBtnClicked;
                _rulesBtn.Clicked += OnrulesBtnClicked;
                _rootCloseBtn.Clicked += OnRootCloseBtnClicked;
                _greatBtn.Clicked += OnGreatBtnClicked;
                _inviteBtn.Clicked += OnInviteBtnClicked;
                _leaderboardBtn.Clicked += OnLeaderboardBtnClicked;
                _currentPlayerButton.Clicked += OnCurrentPlayerButtonClicked;
                _loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
                _showMeBtn.Clicked += OnShowMeBtnClicked;
                _infoBtn.Clicked += OninfoBtnClicked;
            }

            /// <summary>
            /// Logs first, then hands the info_5 event for LeaderboardInfo's state machine to
            /// ContextMarshaller.MarshalAsync. The other LeaderboardInfo methods differ only in the
            /// event string.
            /// </summary>
            public void LeaderboardInfo_info_5()
            {
                Log.Info("Sending event LeaderboardInfo info_5");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_5"));
                });
            }

            public void LeaderboardInfo_info_4()
            {
                Log.Info("Sending event LeaderboardInfo info_4");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_4"));
                });
            }

            public void LeaderboardInfo_info_3()
            {
                Log.Info("Sending event LeaderboardInfo info_3");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_3"));
                });
            }

            public void LeaderboardInfo_info_2()
            {
                Log.Info("Sending event LeaderboardInfo info_2");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_2"));
                });
            }

            public void LeaderboardInfo_info_1()
            {
                Log.Info("Sending event LeaderboardInfo info_1");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("info_1"));
                });
            }

            /// <summary>
            /// Which state each of these strings leads to is set by the node's state machine, not
            /// by this class.
            /// </summary>
            public void LeaderboardInfo_hide()
            {
                Log.Info("Sending event LeaderboardInfo hide");
                ContextMarshaller.MarshalAsync(Game, () =>
                {
                    _leaderboardInfo.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }

            /// <summary>
            /// Uses ContextMarshaller.Marshal instead of MarshalAsync. With marshal set to false,
            /// the event is sent inline by the caller and nothing is logged.
            /// </summary>
            public void ButtonStates_showInvite_Sync(bool marshal = true)
            {
                if( marshal )
                {
                    Log.Info("Sending event ButtonStates showInvite");
                    ContextMarshaller.Marshal(Game, () =>
                    {
                        _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("showInvite"));
                    });
                }
                else
                {
                    _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("showInvite"));
                }
            }

            /// <summary>
            /// Same pattern as ButtonStates_showInvite_Sync, with the hideInvite event.
            /// </summary>
            public void ButtonStates_hideInvite_Sync(bool marshal = true)
            {
                if( marshal )
                {
                    Log.Info("Sending event ButtonStates hideInvite");
                    ContextMarshaller.Marshal(Game, () =>
                    {
                        _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("hideInvite"));
                    });
                }
                else
                {
                    _buttonStates.StateMachine.SendEvent(new ParamEvent<string>("hideInvite"));
                }
            }

            /// <summary>
            /// Each handler logs its name and raises its event if there are subscribers; an
            /// override that skips the base call stops that event from firing.
            /// </summary>
            protected virtual void OnLeaderboardInfoCloseBtnClicked()
            {
                Log.Info("LeaderboardInfoCloseBtnClicked");
                if( LeaderboardInfoCloseBtnClicked != null ) { LeaderboardInfoCloseBtnClicked(); }
            }

            protected virtual void OnrulesBtnClicked()
            {
                Log.Info("rulesBtnClicked");
                if( rulesBtnClicked != null ) { rulesBtnClicked(); }
            }

            protected virtual void OnRootCloseBtnClicked()
            {
                Log.Info("RootCloseBtnClicked");
                if( RootCloseBtnClicked != null ) { RootCloseBtnClicked(); }
            }

            protected virtual void OnGreatBtnClicked()
            {
                Log.Info("GreatBtnClicked");
                if( GreatBtnClicked != null ) { GreatBtnClicked(); }
            }

            protected virtual void OnInviteBtnClicked()
            {
                Log.Info("InviteBtnClicked");
                if( InviteBtnClicked != null ) { InviteBtnClicked(); }
            }

            protected virtual void OnLeaderboardBtnClicked()
            {
                Log.Info("LeaderboardBtnClicked");
                if( LeaderboardBtnClicked != null ) { LeaderboardBtnClicked(); }
            }

            protected virtual void OnCurrentPlayerButtonClicked()
            {
                Log.Info("CurrentPlayerButtonClicked");
                if( CurrentPlayerButtonClicked != null ) { CurrentPlayerButtonClicked(); }
            }

            protected virtual void OnLoyaltyPointsBtnClicked()
            {
                Log.Info("LoyaltyPointsBtnClicked");
                if( LoyaltyPointsBtnClicked != null ) { LoyaltyPointsBtnClicked(); }
            }

            protected virtual void OnShowMeBtnClicked()
            {
                Log.Info("ShowMeBtnClicked");
                if( ShowMeBtnClicked != null ) { ShowMeBtnClicked(); }
            }

            protected virtual void OninfoBtnClicked()
            {
                Log.Info("infoBtnClicked");
                if( infoBtnClicked != null ) { infoBtnClicked(); }
            }



            /// <summary>
            /// Checks each field for null because InitializeComponent may have stopped before
            /// setting it, and removes the subscriptions before the base Dispose runs.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                Log.Trace("Dispose");
                if( _leaderboardInfoCloseBtn != null ) { _leaderboardInfoCloseBtn.Clicked -= OnLeaderboardInfoCloseBtnClicked; }
                if( _rulesBtn != null ) { _rulesBtn.Clicked -= OnrulesBtnClicked; }
                if( _rootCloseBtn != null ) { _rootCloseBtn.Clicked -= OnRootCloseBtnClicked; }
                if( _greatBtn != null ) { _greatBtn.Clicked -= OnGreatBtnClicked; }
                if( _inviteBtn != null ) { _inviteBtn.Clicked -= OnInviteBtnClicked; }
                if( _leaderboardBtn != null ) { _leaderboardBtn.Clicked -= OnLeaderboardBtnClicked; }
                if( _currentPlayerButton != null ) { _currentPlayerButton.Clicked -= OnCurrentPlayerButtonClicked; }
                if( _loyaltyPointsBtn != null ) { _loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked; }
                if( _showMeBtn != null ) { _showMeBtn.Clicked -= OnShowMeBtnClicked; }
                if( _infoBtn != null ) { _infoBtn.Clicked -= OninfoBtnClicked; }
                base.Dispose(disposing);
            }
        }
    }
