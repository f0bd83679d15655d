/*
 * Looks up the contest panel's named scene nodes from a root node, including the booster, player,
 * prize pool and bottom panels, and stores them in fields. Once every lookup succeeds, it attaches
 * click handlers to the buttons. contest_minimize then uses the stored contest node to drive its
 * state machine.
 */
namespace Solrivex.BaseViews.Panels.Contests
{
    using System;
    using MetroLog;
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    using Solrivex;
    using Common;
    
    public partial class PanelsContestsContests_verticalViewBase
    {
        /// <summary>
        /// Binds every named node under the root and fails fast with ViewVerificationException on
        /// the first missing one, so a renamed scene node stops the view here. Button handlers are
        /// attached only after all lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = (Pulse.Scene.ScreenAlignmentNode)root;
            _contest = _root.BfSearch<Pulse.Scene.Node>("contest");
            if (_contest == null) throw new ViewVerificationException("Can not find field _contest"); 
            _infoPopups = _contest.BfSearch<Pulse.Scene.Node>("InfoPopups");
            if (_infoPopups == null) throw new ViewVerificationException("Can not find field _infoPopups"); 
            _tooltipPlaceholder = _infoPopups.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder"); 
            _loyaltyPointsText_2 = _infoPopups.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText_2");
            if (_loyaltyPointsText_2 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_2"); 
            _loyaltyPointsText_1 = _infoPopups.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText_1");
            if (_loyaltyPointsText_1 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_1"); 
            _loyaltyPointsText_0 = _infoPopups.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText_0");
            if (_loyaltyPointsText_0 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_0"); 
            _newBoosterTimerText = _infoPopups.BfSearch<Pulse.Scene.TtfTextNode>("NewBoosterTimerText");
            if (_newBoosterTimerText == null) throw new ViewVerificationException("Can not find field _newBoosterTimerText"); 
            _rechargeText = _infoPopups.BfSearch<Pulse.Scene.TtfTextNode>("RechargeText");
            if (_rechargeText == null) throw new ViewVerificationException("Can not find field _rechargeText"); 
            _buyBoosterBtn_2 = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("BuyBoosterBtn_2");
            if (_buyBoosterBtn_2 == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_2"); 
            _buyBoosterBtn_2PriceText = _buyBoosterBtn_2.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_2PriceText == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_2PriceText"); 
            _buyBoosterBtn_1 = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("BuyBoosterBtn_1");
            if (_buyBoosterBtn_1 == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_1"); 
            _buyBoosterBtn_1PriceText = _buyBoosterBtn_1.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_1PriceText == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_1PriceText"); 
            _buyBoosterCounts = _infoPopups.BfSearch<Pulse.Scene.Node>("BuyBoosterCounts");
            if (_buyBoosterCounts == null) throw new ViewVerificationException("Can not find field _buyBoosterCounts"); 
            _buyBoosterCount_2 = _buyBoosterCounts.BfSearch<Pulse.Scene.BitmapTextNode>("BuyBoosterCount_2");
            if (_buyBoosterCount_2 == null) throw new ViewVerificationException("Can not find field _buyBoosterCount_2"); 
            _buyBoosterCount_1 = _buyBoosterCounts.BfSearch<Pulse.Scene.BitmapTextNode>("BuyBoosterCount_1");
            if (_buyBoosterCount_1 == null) throw new ViewVerificationException("Can not find field _buyBoosterCount_1"); 
            _buyBoosterCount_0 = _buyBoosterCounts.BfSearch<Pulse.Scene.BitmapTextNode>("BuyBoosterCount_0");
            if (_buyBoosterCount_0 == null) throw new ViewVerificationException("Can not find field _buyBoosterCount_0"); 
            _buyBoosterBtn_0 = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("BuyBoosterBtn_0");
            if (_buyBoosterBtn_0 == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_0"); 
            _buyBoosterBtn_0PriceText = _buyBoosterBtn_0.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
            if (_buyBoosterBtn_0PriceText == null) throw new ViewVerificationException("Can not find field _buyBoosterBtn_0PriceText"); 
            _endBoosterTimerText = _infoPopups.BfSearch<Pulse.Scene.BitmapTextNode>("EndBoosterTimerText");
            if (_endBoosterTimerText == null) throw new ViewVerificationException("Can not find field _endBoosterTimerText"); 
            _infoPopupsCloseBtn = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_infoPopupsCloseBtn == null) throw new ViewVerificationException("Can not find field _infoPopupsCloseBtn"); 
            _cancelBtn = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("CancelBtn");
            if (_cancelBtn == null) throw new ViewVerificationException("Can not find field _cancelBtn"); 
            _overTouch = _infoPopups.BfSearch<Pulse.Scene.Node>("OverTouch");
            if (_overTouch == null) throw new ViewVerificationException("Can not find field _overTouch"); 
            _acceptBtn = _infoPopups.BfSearch<Pulse.Scene.ButtonNode>("AcceptBtn");
            if (_acceptBtn == null) throw new ViewVerificationException("Can not find field _acceptBtn"); 
            _infoPopupsTouch = _infoPopups.BfSearch<Pulse.Scene.Node>("Touch");
            if (_infoPopupsTouch == null) throw new ViewVerificationException("Can not find field _infoPopupsTouch"); 
            _playerPosition = _contest.BfSearch<Pulse.Scene.Node>("playerPosition");
            if (_playerPosition == null) throw new ViewVerificationException("Can not find field _playerPosition"); 
            _currentPlayer = _playerPosition.BfSearch<Pulse.Scene.Node>("currentPlayer");
            if (_currentPlayer == null) throw new ViewVerificationException("Can not find field _currentPlayer"); 
            _changePlaceAnimation = _currentPlayer.BfSearch<Pulse.Scene.Node>("ChangePlaceAnimation");
            if (_changePlaceAnimation == null) throw new ViewVerificationException("Can not find field _changePlaceAnimation"); 
            _content = _currentPlayer.BfSearch<Pulse.Scene.Node>("content");
            if (_content == null) throw new ViewVerificationException("Can not find field _content"); 
            _contenttextStates = _content.BfSearch<Pulse.Scene.Node>("textStates");
            if (_contenttextStates == null) throw new ViewVerificationException("Can not find field _contenttextStates"); 
            _contenttextStatesFeatureMultiplierAndPercent = _contenttextStates.BfSearch<Pulse.Scene.BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_contenttextStatesFeatureMultiplierAndPercent == null) throw new ViewVerificationException("Can not find field _contenttextStatesFeatureMultiplierAndPercent"); 
            _contentTutorialBoosterPlayer = _content.BfSearch<Pulse.Scene.Node>("TutorialBoosterPlayer");
            if (_contentTutorialBoosterPlayer == null) throw new ViewVerificationException("Can not find field _contentTutorialBoosterPlayer"); 
            _contentTutorialBoosterPlayerTouch = _contentTutorialBoosterPlayer.BfSearch<Pulse.Scene.Node>("Touch");
            if (_contentTutorialBoosterPlayerTouch == null) throw new ViewVerificationException("Can not find field _contentTutorialBoosterPlayerTouch"); 
            _contentActiveBooster = _content.BfSearch<Pulse.Scene.Node>("ActiveBooster");
            if (_contentActiveBooster == null) throw new ViewVerificationException("Can not find field _contentActiveBooster"); 
            _contentavatar = _content.BfSearch<Pulse.Scene.Node>("avatar");
            if (_contentavatar == null) throw new ViewVerificationException("Can not find field _contentavatar"); 
            _contentPlaceIndicatorStates = _content.BfSearch<Pulse.Scene.Node>("PlaceIndicatorStates");
            if (_contentPlaceIndicatorStates == null) throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStates"); 
            _contentPlaceIndicatorStatesplace = _contentPlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place");
            if (_contentPlaceIndicatorStatesplace == null) throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStatesplace"); 
            _contentPlaceIndicatorStatesplace_minimized = _contentPlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place_minimized");
            if (_contentPlaceIndicatorStatesplace_minimized == null) throw new ViewVerificationException("Can not find field _contentPlaceIndicatorStatesplace_minimized"); 
            _join_merge = _content.BfSearch<Pulse.Scene.Node>("join_merge");
            if (_join_merge == null) throw new ViewVerificationException("Can not find field _join_merge"); 
            _contentpts = _content.BfSearch<Pulse.Scene.BitmapTextNode>("pts");
            if (_contentpts == null) throw new ViewVerificationException("Can not find field _contentpts"); 
            _winText = _content.BfSearch<Pulse.Scene.Node>("winText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText"); 
            _winTextwin = _winText.BfSearch<Pulse.Scene.BitmapTextNode>("win");
            if (_winTextwin == null) throw new ViewVerificationException("Can not find field _winTextwin"); 
            _boosterFeatureStates = _content.BfSearch<Pulse.Scene.Node>("BoosterFeatureStates");
            if (_boosterFeatureStates == null) throw new ViewVerificationException("Can not find field _boosterFeatureStates"); 
            _boosterBtn = _boosterFeatureStates.BfSearch<Pulse.Scene.ButtonNode>("BoosterBtn");
            if (_boosterBtn == null) throw new ViewVerificationException("Can not find field _boosterBtn"); 
            _tutorialBoosterTop = _boosterBtn.BfSearch<Pulse.Scene.Node>("TutorialBoosterTop");
            if (_tutorialBoosterTop == null) throw new ViewVerificationException("Can not find field _tutorialBoosterTop"); 
            _tutorialBoosterTopCloseBtn = _tutorialBoosterTop.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_tutorialBoosterTopCloseBtn == null) throw new ViewVerificationException("Can not find field _tutorialBoosterTopCloseBtn"); 
            _tutorialBoosterTopTouch = _tutorialBoosterTop.BfSearch<Pulse.Scene.Node>("Touch");
            if (_tutorialBoosterTopTouch == null) throw new ViewVerificationException("Can not find field _tutorialBoosterTopTouch"); 
            _boosterCount = _boosterBtn.BfSearch<Pulse.Scene.BitmapTextNode>("BoosterCount");
            if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount"); 
            _boosterProgress = _boosterBtn.BfSearch<Pulse.Scene.ProgressBarNode>("BoosterProgress");
            if (_boosterProgress == null) throw new ViewVerificationException("Can not find field _boosterProgress"); 
            _boosterBtntimerColors = _boosterBtn.BfSearch<Pulse.Scene.Node>("timerColors");
            if (_boosterBtntimerColors == null) throw new ViewVerificationException("Can not find field _boosterBtntimerColors"); 
            _boosterBtntimerColorstimer = _boosterBtntimerColors.BfSearch<Pulse.Scene.BitmapTextNode>("timer");
            if (_boosterBtntimerColorstimer == null) throw new ViewVerificationException("Can not find field _boosterBtntimerColorstimer"); 
            _panel_minimize = _currentPlayer.BfSearch<Pulse.Scene.Node>("panel_minimize");
            if (_panel_minimize == null) throw new ViewVerificationException("Can not find field _panel_minimize"); 
            _panel_player = _currentPlayer.BfSearch<Pulse.Scene.Node>("panel_player");
            if (_panel_player == null) throw new ViewVerificationException("Can not find field _panel_player"); 
            _contestFeatureTutorial = _panel_player.BfSearch<Pulse.Scene.Node>("ContestFeatureTutorial");
            if (_contestFeatureTutorial == null) throw new ViewVerificationException("Can not find field _contestFeatureTutorial"); 
            _contestFeatureTutorialCloseBtn = _contestFeatureTutorial.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_contestFeatureTutorialCloseBtn == null) throw new ViewVerificationException("Can not find field _contestFeatureTutorialCloseBtn"); 
            _contestFeatureTutorialTouch = _contestFeatureTutorial.BfSearch<Pulse.Scene.Node>("Touch");
            if (_contestFeatureTutorialTouch == null) throw new ViewVerificationException("Can not find field _contestFeatureTutorialTouch"); 
            _player_0 = _playerPosition.BfSearch<Pulse.Scene.Node>("player_0");
            if (_player_0 == null) throw new ViewVerificationException("Can not find field _player_0"); 
            _player_0team_name_0 = _player_0.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("team_name_0");
            if (_player_0team_name_0 == null) throw new ViewVerificationException("Can not find field _player_0team_name_0"); 
            _player_0TutorialBoosterPlayer = _player_0.BfSearch<Pulse.Scene.Node>("TutorialBoosterPlayer");
            if (_player_0TutorialBoosterPlayer == null) throw new ViewVerificationException("Can not find field _player_0TutorialBoosterPlayer"); 
            _player_0TutorialBoosterPlayerTouch = _player_0TutorialBoosterPlayer.BfSearch<Pulse.Scene.Node>("Touch");
            if (_player_0TutorialBoosterPlayerTouch == null) throw new ViewVerificationException("Can not find field _player_0TutorialBoosterPlayerTouch"); 
            _player_0ActiveBooster = _player_0.BfSearch<Pulse.Scene.Node>("ActiveBooster");
            if (_player_0ActiveBooster == null) throw new ViewVerificationException("Can not find field _player_0ActiveBooster"); 
            _player_0avatar = _player_0.BfSearch<Pulse.Scene.Node>("avatar");
            if (_player_0avatar == null) throw new ViewVerificationException("Can not find field _player_0avatar"); 
            _player_0team_name_1 = _player_0.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("team_name_1");
            if (_player_0team_name_1 == null) throw new ViewVerificationException("Can not find field _player_0team_name_1"); 
            _player_0PlaceIndicatorStates = _player_0.BfSearch<Pulse.Scene.Node>("PlaceIndicatorStates");
            if (_player_0PlaceIndicatorStates == null) throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStates"); 
            _player_0PlaceIndicatorStatesplace = _player_0PlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place");
            if (_player_0PlaceIndicatorStatesplace == null) throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStatesplace"); 
            _player_0PlaceIndicatorStatesplace_minimized = _player_0PlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place_minimized");
            if (_player_0PlaceIndicatorStatesplace_minimized == null) throw new ViewVerificationException("Can not find field _player_0PlaceIndicatorStatesplace_minimized"); 
            _player_0textStates = _player_0.BfSearch<Pulse.Scene.Node>("textStates");
            if (_player_0textStates == null) throw new ViewVerificationException("Can not find field _player_0textStates"); 
            _player_0textStatesFeatureMultiplierAndPercent = _player_0textStates.BfSearch<Pulse.Scene.BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_player_0textStatesFeatureMultiplierAndPercent == null) throw new ViewVerificationException("Can not find field _player_0textStatesFeatureMultiplierAndPercent"); 
            _player_0teamProgress_1 = _player_0.BfSearch<Pulse.Scene.ProgressBarNode>("teamProgress_1");
            if (_player_0teamProgress_1 == null) throw new ViewVerificationException("Can not find field _player_0teamProgress_1"); 
            _player_0teamProgress_1team_percent_1 = _player_0teamProgress_1.BfSearch<Pulse.Scene.BitmapTextNode>("team_percent_1");
            if (_player_0teamProgress_1team_percent_1 == null) throw new ViewVerificationException("Can not find field _player_0teamProgress_1team_percent_1"); 
            _player_0teamProgress_0 = _player_0.BfSearch<Pulse.Scene.ProgressBarNode>("teamProgress_0");
            if (_player_0teamProgress_0 == null) throw new ViewVerificationException("Can not find field _player_0teamProgress_0"); 
            _player_0teamProgress_0team_percent_0 = _player_0teamProgress_0.BfSearch<Pulse.Scene.BitmapTextNode>("team_percent_0");
            if (_player_0teamProgress_0team_percent_0 == null) throw new ViewVerificationException("Can not find field _player_0teamProgress_0team_percent_0"); 
            _player_1 = _playerPosition.BfSearch<Pulse.Scene.Node>("player_1");
            if (_player_1 == null) throw new ViewVerificationException("Can not find field _player_1"); 
            _player_1team_name_0 = _player_1.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("team_name_0");
            if (_player_1team_name_0 == null) throw new ViewVerificationException("Can not find field _player_1team_name_0"); 
            _player_1TutorialBoosterPlayer = _player_1.BfSearch<Pulse.Scene.Node>("TutorialBoosterPlayer");
            if (_player_1TutorialBoosterPlayer == null) throw new ViewVerificationException("Can not find field _player_1TutorialBoosterPlayer"); 
            _player_1TutorialBoosterPlayerTouch = _player_1TutorialBoosterPlayer.BfSearch<Pulse.Scene.Node>("Touch");
            if (_player_1TutorialBoosterPlayerTouch == null) throw new ViewVerificationException("Can not find field _player_1TutorialBoosterPlayerTouch"); 
            _player_1ActiveBooster = _player_1.BfSearch<Pulse.Scene.Node>("ActiveBooster");
            if (_player_1ActiveBooster == null) throw new ViewVerificationException("Can not find field _player_1ActiveBooster"); 
            _player_1avatar = _player_1.BfSearch<Pulse.Scene.Node>("avatar");
            if (_player_1avatar == null) throw new ViewVerificationException("Can not find field _player_1avatar"); 
            _player_1team_name_1 = _player_1.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("team_name_1");
            if (_player_1team_name_1 == null) throw new ViewVerificationException("Can not find field _player_1team_name_1"); 
            _player_1PlaceIndicatorStates = _player_1.BfSearch<Pulse.Scene.Node>("PlaceIndicatorStates");
            if (_player_1PlaceIndicatorStates == null) throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStates"); 
            _player_1PlaceIndicatorStatesplace = _player_1PlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place");
            if (_player_1PlaceIndicatorStatesplace == null) throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStatesplace"); 
            _player_1PlaceIndicatorStatesplace_minimized = _player_1PlaceIndicatorStates.BfSearch<Pulse.Scene.BitmapTextNode>("place_minimized");
            if (_player_1PlaceIndicatorStatesplace_minimized == null) throw new ViewVerificationException("Can not find field _player_1PlaceIndicatorStatesplace_minimized"); 
            _player_1textStates = _player_1.BfSearch<Pulse.Scene.Node>("textStates");
            if (_player_1textStates == null) throw new ViewVerificationException("Can not find field _player_1textStates"); 
            _player_1textStatesFeatureMultiplierAndPercent = _player_1textStates.BfSearch<Pulse.Scene.BitmapTextNode>("FeatureMultiplierAndPercent");
            if (_player_1textStatesFeatureMultiplierAndPercent == null) throw new ViewVerificationException("Can not find field _player_1textStatesFeatureMultiplierAndPercent"); 
            _player_1teamProgress_1 = _player_1.BfSearch<Pulse.Scene.ProgressBarNode>("teamProgress_1");
            if (_player_1teamProgress_1 == null) throw new ViewVerificationException("Can not find field _player_1teamProgress_1"); 
            _player_1teamProgress_1team_percent_1 = _player_1teamProgress_1.BfSearch<Pulse.Scene.BitmapTextNode>("team_percent_1");
            if (_player_1teamProgress_1team_percent_1 == null) throw new ViewVerificationException("Can not find field _player_1teamProgress_1team_percent_1"); 
            _player_1teamProgress_0 = _player_1.BfSearch<Pulse.Scene.ProgressBarNode>("teamProgress_0");
            if (_player_1teamProgress_0 == null) throw new ViewVerificationException("Can not find field _player_1teamProgress_0"); 
            _player_1teamProgress_0team_percent_0 = _player_1teamProgress_0.BfSearch<Pulse.Scene.BitmapTextNode>("team_percent_0");
            if (_player_1teamProgress_0team_percent_0 == null) throw new ViewVerificationException("Can not find field _player_1teamProgress_0team_percent_0"); 
            _prizePoolPanel = _contest.BfSearch<Pulse.Scene.Node>("prizePoolPanel");
            if (_prizePoolPanel == null) throw new ViewVerificationException("Can not find field _prizePoolPanel"); 
            _prizePoolPaneltimerColors = _prizePoolPanel.BfSearch<Pulse.Scene.Node>("timerColors");
            if (_prizePoolPaneltimerColors == null) throw new ViewVerificationException("Can not find field _prizePoolPaneltimerColors"); 
            _prizePoolPaneltimerColorstimer = _prizePoolPaneltimerColors.BfSearch<Pulse.Scene.BitmapTextNode>("timer");
            if (_prizePoolPaneltimerColorstimer == null) throw new ViewVerificationException("Can not find field _prizePoolPaneltimerColorstimer"); 
            _prizePool = _prizePoolPanel.BfSearch<Pulse.Scene.BitmapTextNode>("prizePool");
            if (_prizePool == null) throw new ViewVerificationException("Can not find field _prizePool"); 
            _minimizeBtn = _contest.BfSearch<Pulse.Scene.ButtonNode>("minimizeBtn");
            if (_minimizeBtn == null) throw new ViewVerificationException("Can not find field _minimizeBtn"); 
            _panelBottom = _contest.BfSearch<Pulse.Scene.Node>("panelBottom");
            if (_panelBottom == null) throw new ViewVerificationException("Can not find field _panelBottom"); 
            _winners = _panelBottom.BfSearch<Pulse.Scene.BitmapTextNode>("winners");
            if (_winners == null) throw new ViewVerificationException("Can not find field _winners"); 
            _players = _panelBottom.BfSearch<Pulse.Scene.BitmapTextNode>("players");
            if (_players == null) throw new ViewVerificationException("Can not find field _players"); 
            _buyBoosterBtn_2.Clicked += OnBuyBoosterBtn_2Clicked;
            _buyBoosterBtn_1.Clicked += OnBuyBoosterBtn_1Clicked;
            _buyBoosterBtn_0.Clicked += OnBuyBoosterBtn_0Clicked;
            _infoPopupsCloseBtn.Clicked += OnInfoPopupsCloseBtnClicked;
            _cancelBtn.Clicked += OnCancelBtnClicked;
            _acceptBtn.Clicked += OnAcceptBtnClicked;
            _boosterBtn.Clicked += OnBoosterBtnClicked;
            _tutorialBoosterTopCloseBtn.Clicked += OnTutorialBoosterTopCloseBtnClicked;
            _contestFeatureTutorialCloseBtn.Clicked += OnContestFeatureTutorialCloseBtnClicked;
            _minimizeBtn.Clicked += OnminimizeBtnClicked;
        }
        
        //contest
        public void contest_minimize()
        {
            // The log runs on the calling thread before the event is handed to the marshaller, so
            // it records that a minimize was requested, not that the state machine handled it.
            Log.Info("Sending event contest minimize", null);
            
            // The state machine event is sent through ContextMarshaller on Game's context, not on
            // the calling thread.
            ContextMarshaller.MarshalAsync(Game, () => _contest.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }
    }
}
