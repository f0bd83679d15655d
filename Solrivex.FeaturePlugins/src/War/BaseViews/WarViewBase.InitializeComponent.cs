/*
 * Binds named scene nodes to fields, then hooks up button clicks.
 */
using Pulse.Scene;

using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarViewBase : Node
    {
        /// <summary>
        /// Throws at the first missing node, before any click handler is attached.
        /// </summary>
        void InitializeComponent( Node root )
        {
            _root = root;			
			
			// _modes:Node
			_modes = _root.BfSearch<Node>( "Modes" );
			if( _modes == null ) 
				throw new ViewVerificationException( "Can not find field _modes" );
			// _tutorial:Node
			_tutorial = _modes.BfSearch<Node>( "tutorial" );
			if( _tutorial == null ) 
				throw new ViewVerificationException( "Can not find field _tutorial" );
			
			// _goBtn:Pulse.Scene.ButtonNode
			_goBtn = _tutorial.BfSearch<ButtonNode>( "goBtn" );
			if( _goBtn == null ) 
				throw new ViewVerificationException( "Can not find field _goBtn" );
			
			// _closeTutorialStepBtn:Pulse.Scene.ButtonNode
			_closeTutorialStepBtn = _tutorial.BfSearch<ButtonNode>( "closeTutorialStepBtn" );
			if( _closeTutorialStepBtn == null ) 
				throw new ViewVerificationException( "Can not find field _closeTutorialStepBtn" );
			
			// _bgSound:Node
			_bgSound = _modes.BfSearch<Node>( "bgSound" );
			if( _bgSound == null ) 
				throw new ViewVerificationException( "Can not find field _bgSound" );
			
			// _animationsController:Node
			_animationsController = _modes.BfSearch<Node>( "animationsController" );
			if( _animationsController == null ) 
				throw new ViewVerificationException( "Can not find field _animationsController" );
			// _enemyStackCover_2:Node
			_enemyStackCover_2 = _animationsController.BfSearch<Node>( "enemyStackCover_2" );
			if( _enemyStackCover_2 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStackCover_2" );
			// _enemyStack_2:Node
			_enemyStack_2 = _animationsController.BfSearch<Node>( "enemyStack_2" );
			if( _enemyStack_2 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStack_2" );
			// _playerStack_2:Node
			_playerStack_2 = _animationsController.BfSearch<Node>( "playerStack_2" );
			if( _playerStack_2 == null ) 
				throw new ViewVerificationException( "Can not find field _playerStack_2" );
			// _enemyStackCover_0:Node
			_enemyStackCover_0 = _animationsController.BfSearch<Node>( "enemyStackCover_0" );
			if( _enemyStackCover_0 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStackCover_0" );
			// _enemyStack_1:Node
			_enemyStack_1 = _animationsController.BfSearch<Node>( "enemyStack_1" );
			if( _enemyStack_1 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStack_1" );
			// _playerStack_1:Node
			_playerStack_1 = _animationsController.BfSearch<Node>( "playerStack_1" );
			if( _playerStack_1 == null ) 
				throw new ViewVerificationException( "Can not find field _playerStack_1" );
			// _enemyCardHolder:Node
			_enemyCardHolder = _animationsController.BfSearch<Node>( "enemyCardHolder" );
			if( _enemyCardHolder == null ) 
				throw new ViewVerificationException( "Can not find field _enemyCardHolder" );
			// _enemyStackCover_1:Node
			_enemyStackCover_1 = _animationsController.BfSearch<Node>( "enemyStackCover_1" );
			if( _enemyStackCover_1 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStackCover_1" );
			// _playerCardHolder:Node
			_playerCardHolder = _animationsController.BfSearch<Node>( "playerCardHolder" );
			if( _playerCardHolder == null ) 
				throw new ViewVerificationException( "Can not find field _playerCardHolder" );
			// _enemyStack_0:Node
			_enemyStack_0 = _animationsController.BfSearch<Node>( "enemyStack_0" );
			if( _enemyStack_0 == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStack_0" );
			// _playerStack_0:Node
			_playerStack_0 = _animationsController.BfSearch<Node>( "playerStack_0" );
			if( _playerStack_0 == null ) 
				throw new ViewVerificationException( "Can not find field _playerStack_0" );
			
			// _playerStackTooltipBtn:Pulse.Scene.ButtonNode
			_playerStackTooltipBtn = _modes.BfSearch<ButtonNode>( "playerStackTooltipBtn" );
			if( _playerStackTooltipBtn == null ) 
				throw new ViewVerificationException( "Can not find field _playerStackTooltipBtn" );
			
			// _balanceTooltipBtn:Pulse.Scene.ButtonNode
			_balanceTooltipBtn = _modes.BfSearch<ButtonNode>( "balanceTooltipBtn" );
			if( _balanceTooltipBtn == null ) 
				throw new ViewVerificationException( "Can not find field _balanceTooltipBtn" );
			
			// _enemyStackTooltipBtn:Pulse.Scene.ButtonNode
			_enemyStackTooltipBtn = _modes.BfSearch<ButtonNode>( "enemyStackTooltipBtn" );
			if( _enemyStackTooltipBtn == null ) 
				throw new ViewVerificationException( "Can not find field _enemyStackTooltipBtn" );
			
			// _grandPrizeTooltipBtn:Pulse.Scene.ButtonNode
			_grandPrizeTooltipBtn = _modes.BfSearch<ButtonNode>( "grandPrizeTooltipBtn" );
			if( _grandPrizeTooltipBtn == null ) 
				throw new ViewVerificationException( "Can not find field _grandPrizeTooltipBtn" );
			
			// _tooltips:Node
			_tooltips = _modes.BfSearch<Node>( "tooltips" );
			if( _tooltips == null ) 
				throw new ViewVerificationException( "Can not find field _tooltips" );
			
			// _poController:Node
			_poController = _modes.BfSearch<Node>( "poController" );
			if( _poController == null ) 
				throw new ViewVerificationException( "Can not find field _poController" );
			
			// _spadesOfferTxt:Pulse.Scene.BitmapTextNode
			_spadesOfferTxt = _poController.BfSearch<BitmapTextNode>( "spadesOfferTxt" );
			if( _spadesOfferTxt == null ) 
				throw new ViewVerificationException( "Can not find field _spadesOfferTxt" );
			
			// _buyBtnSmall:Pulse.Scene.ButtonNode
			_buyBtnSmall = _poController.BfSearch<ButtonNode>( "buyBtnSmall" );
			if( _buyBtnSmall == null ) 
				throw new ViewVerificationException( "Can not find field _buyBtnSmall" );
			// _buyBtnSmallpriceTxt:Pulse.Scene.BitmapTextNode
			_buyBtnSmallpriceTxt = _buyBtnSmall.BfSearch<BitmapTextNode>( "priceTxt" );
			if( _buyBtnSmallpriceTxt == null ) 
				throw new ViewVerificationException( "Can not find field _buyBtnSmallpriceTxt" );
			
			// _loyaltyPtsTxt:Pulse.Scene.BitmapTextNode
			_loyaltyPtsTxt = _poController.BfSearch<BitmapTextNode>( "loyaltyPtsTxt" );
			if( _loyaltyPtsTxt == null ) 
				throw new ViewVerificationException( "Can not find field _loyaltyPtsTxt" );
			
			// _coinsTxt:Pulse.Scene.BitmapTextNode
			_coinsTxt = _poController.BfSearch<BitmapTextNode>( "coinsTxt" );
			if( _coinsTxt == null ) 
				throw new ViewVerificationException( "Can not find field _coinsTxt" );
			
			// _boosterController:Node
			_boosterController = _poController.BfSearch<Node>( "boosterController" );
			if( _boosterController == null ) 
				throw new ViewVerificationException( "Can not find field _boosterController" );
			// _boosterControlleramount:Pulse.Scene.BitmapTextNode
			_boosterControlleramount = _boosterController.BfSearch<BitmapTextNode>( "amount" );
			if( _boosterControlleramount == null ) 
				throw new ViewVerificationException( "Can not find field _boosterControlleramount" );
			
			// _spadesTxt:Pulse.Scene.BitmapTextNode
			_spadesTxt = _boosterController.BfSearch<BitmapTextNode>( "spadesTxt" );
			if( _spadesTxt == null ) 
				throw new ViewVerificationException( "Can not find field _spadesTxt" );
			
			// _boosterHolder:Node
			_boosterHolder = _boosterController.BfSearch<Node>( "boosterHolder" );
			if( _boosterHolder == null ) 
				throw new ViewVerificationException( "Can not find field _boosterHolder" );
			
			// _btnBuyBig:Pulse.Scene.ButtonNode
			_btnBuyBig = _poController.BfSearch<ButtonNode>( "btnBuyBig" );
			if( _btnBuyBig == null ) 
				throw new ViewVerificationException( "Can not find field _btnBuyBig" );
			// _btnBuyBigpriceTxt:Pulse.Scene.BitmapTextNode
			_btnBuyBigpriceTxt = _btnBuyBig.BfSearch<BitmapTextNode>( "priceTxt" );
			if( _btnBuyBigpriceTxt == null ) 
				throw new ViewVerificationException( "Can not find field _btnBuyBigpriceTxt" );
			
			// _dealBtn:Pulse.Scene.ButtonNode
			_dealBtn = _modes.BfSearch<ButtonNode>( "dealBtn" );
			if( _dealBtn == null ) 
				throw new ViewVerificationException( "Can not find field _dealBtn" );
			// _dealTxt:Pulse.Scene.BitmapTextNode
			_dealTxt = _dealBtn.BfSearch<BitmapTextNode>( "dealTxt" );
			if( _dealTxt == null ) 
				throw new ViewVerificationException( "Can not find field _dealTxt" );
			
			// _collectionBtn:Pulse.Scene.ButtonNode
			_collectionBtn = _modes.BfSearch<ButtonNode>( "collectionBtn" );
			if( _collectionBtn == null ) 
				throw new ViewVerificationException( "Can not find field _collectionBtn" );
			
			// _avatar:Node
			_avatar = _modes.BfSearch<Node>( "avatar" );
			if( _avatar == null ) 
				throw new ViewVerificationException( "Can not find field _avatar" );
			
			// _closeBtn:Pulse.Scene.ButtonNode
			_closeBtn = _modes.BfSearch<ButtonNode>( "closeBtn" );
			if( _closeBtn == null ) 
				throw new ViewVerificationException( "Can not find field _closeBtn" );
			
			// _enemyDeckCards:Node
			_enemyDeckCards = _modes.BfSearch<Node>( "enemyDeckCards" );
			if( _enemyDeckCards == null ) 
				throw new ViewVerificationException( "Can not find field _enemyDeckCards" );
			
			// _grandPrizeController:Node
			_grandPrizeController = _modes.BfSearch<Node>( "grandPrizeController" );
			if( _grandPrizeController == null ) 
				throw new ViewVerificationException( "Can not find field _grandPrizeController" );
			// _explosionFXController:Node
			_explosionFXController = _grandPrizeController.BfSearch<Node>( "explosionFXController" );
			if( _explosionFXController == null ) 
				throw new ViewVerificationException( "Can not find field _explosionFXController" );
			// _boosterHolder_0:Node
			_boosterHolder_0 = _grandPrizeController.BfSearch<Node>( "boosterHolder_0" );
			if( _boosterHolder_0 == null ) 
				throw new ViewVerificationException( "Can not find field _boosterHolder_0" );
			// _boosterHolder_0amount:Pulse.Scene.BitmapTextNode
			_boosterHolder_0amount = _boosterHolder_0.BfSearch<BitmapTextNode>( "amount" );
			if( _boosterHolder_0amount == null ) 
				throw new ViewVerificationException( "Can not find field _boosterHolder_0amount" );
			
			// _boosterHolder_1:Node
			_boosterHolder_1 = _grandPrizeController.BfSearch<Node>( "boosterHolder_1" );
			if( _boosterHolder_1 == null ) 
				throw new ViewVerificationException( "Can not find field _boosterHolder_1" );
			// _boosterHolder_1amount:Pulse.Scene.BitmapTextNode
			_boosterHolder_1amount = _boosterHolder_1.BfSearch<BitmapTextNode>( "amount" );
			if( _boosterHolder_1amount == null ) 
				throw new ViewVerificationException( "Can not find field _boosterHolder_1amount" );
			
			// _grandPrizeTxt:Pulse.Scene.BitmapTextNode
			_grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>( "grandPrizeTxt" );
			if( _grandPrizeTxt == null ) 
				throw new ViewVerificationException( "Can not find field _grandPrizeTxt" );
			
			// _balanceTxt:Pulse.Scene.BitmapTextNode
			_balanceTxt = _modes.BfSearch<BitmapTextNode>( "balanceTxt" );
			if( _balanceTxt == null ) 
				throw new ViewVerificationException( "Can not find field _balanceTxt" );
			
			// _infoBtn:Pulse.Scene.ButtonNode
			_infoBtn = _modes.BfSearch<ButtonNode>( "infoBtn" );
			if( _infoBtn == null ) 
				throw new ViewVerificationException( "Can not find field _infoBtn" );
			
			// _timerController:Node
			_timerController = _modes.BfSearch<Node>( "timerController" );
			if( _timerController == null ) 
				throw new ViewVerificationException( "Can not find field _timerController" );
			// _timerTxt:Pulse.Scene.BitmapTextNode
			_timerTxt = _timerController.BfSearch<BitmapTextNode>( "timerTxt" );
			if( _timerTxt == null ) 
				throw new ViewVerificationException( "Can not find field _timerTxt" );
			
			// _boardLblController:Node
			_boardLblController = _modes.BfSearch<Node>( "boardLblController" );
			if( _boardLblController == null ) 
				throw new ViewVerificationException( "Can not find field _boardLblController" );
			
			// _line_A:Node
			_line_A = _modes.BfSearch<Node>( "Line_A" );
			if( _line_A == null ) 
				throw new ViewVerificationException( "Can not find field _line_A" );
			
			// _line_K:Node
			_line_K = _modes.BfSearch<Node>( "Line_K" );
			if( _line_K == null ) 
				throw new ViewVerificationException( "Can not find field _line_K" );
			
			// _line_Q:Node
			_line_Q = _modes.BfSearch<Node>( "Line_Q" );
			if( _line_Q == null ) 
				throw new ViewVerificationException( "Can not find field _line_Q" );
			
			// _line_J:Node
			_line_J = _modes.BfSearch<Node>( "Line_J" );
			if( _line_J == null ) 
				throw new ViewVerificationException( "Can not find field _line_J" );
			
			// _line_10:Node
			_line_10 = _modes.BfSearch<Node>( "Line_10" );
			if( _line_10 == null ) 
				throw new ViewVerificationException( "Can not find field _line_10" );
			
			// _line_9:Node
			_line_9 = _modes.BfSearch<Node>( "Line_9" );
			if( _line_9 == null ) 
				throw new ViewVerificationException( "Can not find field _line_9" );
			
			// _line_8:Node
			_line_8 = _modes.BfSearch<Node>( "Line_8" );
			if( _line_8 == null ) 
				throw new ViewVerificationException( "Can not find field _line_8" );
			
			// _line_7:Node
			_line_7 = _modes.BfSearch<Node>( "Line_7" );
			if( _line_7 == null ) 
				throw new ViewVerificationException( "Can not find field _line_7" );
			
			// _line_6:Node
			_line_6 = _modes.BfSearch<Node>( "Line_6" );
			if( _line_6 == null ) 
				throw new ViewVerificationException( "Can not find field _line_6" );
			
			// _line_5:Node
			_line_5 = _modes.BfSearch<Node>( "Line_5" );
			if( _line_5 == null ) 
				throw new ViewVerificationException( "Can not find field _line_5" );
			
			// _line_4:Node
			_line_4 = _modes.BfSearch<Node>( "Line_4" );
			if( _line_4 == null ) 
				throw new ViewVerificationException( "Can not find field _line_4" );
			
			// _line_3:Node
			_line_3 = _modes.BfSearch<Node>( "Line_3" );
			if( _line_3 == null ) 
				throw new ViewVerificationException( "Can not find field _line_3" );
			
			// _line_2:Node
			_line_2 = _modes.BfSearch<Node>( "Line_2" );
			if( _line_2 == null ) 
				throw new ViewVerificationException( "Can not find field _line_2" );
			
			// _line_Diamonds:Node
			_line_Diamonds = _modes.BfSearch<Node>( "Line_Diamonds" );
			if( _line_Diamonds == null ) 
				throw new ViewVerificationException( "Can not find field _line_Diamonds" );
			
			// _line_Hearts:Node
			_line_Hearts = _modes.BfSearch<Node>( "Line_Hearts" );
			if( _line_Hearts == null ) 
				throw new ViewVerificationException( "Can not find field _line_Hearts" );
			
			// _line_Clubs:Node
			_line_Clubs = _modes.BfSearch<Node>( "Line_Clubs" );
			if( _line_Clubs == null ) 
				throw new ViewVerificationException( "Can not find field _line_Clubs" );
			
			// _line_Spades:Node
			_line_Spades = _modes.BfSearch<Node>( "Line_Spades" );
			if( _line_Spades == null ) 
				throw new ViewVerificationException( "Can not find field _line_Spades" );
			
			// _dot_Diamonds_A:Node
			_dot_Diamonds_A = _modes.BfSearch<Node>( "dot_Diamonds_A" );
			if( _dot_Diamonds_A == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_A" );
			
			// _dot_Hearts_A:Node
			_dot_Hearts_A = _modes.BfSearch<Node>( "dot_Hearts_A" );
			if( _dot_Hearts_A == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_A" );
			
			// _dot_Clubs_A:Node
			_dot_Clubs_A = _modes.BfSearch<Node>( "dot_Clubs_A" );
			if( _dot_Clubs_A == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_A" );
			
			// _dot_Spades_A:Node
			_dot_Spades_A = _modes.BfSearch<Node>( "dot_Spades_A" );
			if( _dot_Spades_A == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_A" );
			
			// _dot_Diamonds_K:Node
			_dot_Diamonds_K = _modes.BfSearch<Node>( "dot_Diamonds_K" );
			if( _dot_Diamonds_K == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_K" );
			
			// _dot_Hearts_K:Node
			_dot_Hearts_K = _modes.BfSearch<Node>( "dot_Hearts_K" );
			if( _dot_Hearts_K == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_K" );
			
			// _dot_Clubs_K:Node
			_dot_Clubs_K = _modes.BfSearch<Node>( "dot_Clubs_K" );
			if( _dot_Clubs_K == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_K" );
			
			// _dot_Spades_K:Node
			_dot_Spades_K = _modes.BfSearch<Node>( "dot_Spades_K" );
			if( _dot_Spades_K == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_K" );
			
			// _dot_Diamonds_Q:Node
			_dot_Diamonds_Q = _modes.BfSearch<Node>( "dot_Diamonds_Q" );
			if( _dot_Diamonds_Q == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_Q" );
			
			// _dot_Hearts_Q:Node
			_dot_Hearts_Q = _modes.BfSearch<Node>( "dot_Hearts_Q" );
			if( _dot_Hearts_Q == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_Q" );
			
			// _dot_Clubs_Q:Node
			_dot_Clubs_Q = _modes.BfSearch<Node>( "dot_Clubs_Q" );
			if( _dot_Clubs_Q == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_Q" );
			
			// _dot_Spades_Q:Node
			_dot_Spades_Q = _modes.BfSearch<Node>( "dot_Spades_Q" );
			if( _dot_Spades_Q == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_Q" );
			
			// _dot_Diamonds_J:Node
			_dot_Diamonds_J = _modes.BfSearch<Node>( "dot_Diamonds_J" );
			if( _dot_Diamonds_J == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_J" );
			
			// _dot_Hearts_J:Node
			_dot_Hearts_J = _modes.BfSearch<Node>( "dot_Hearts_J" );
			if( _dot_Hearts_J == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_J" );
			
			// _dot_Clubs_J:Node
			_dot_Clubs_J = _modes.BfSearch<Node>( "dot_Clubs_J" );
			if( _dot_Clubs_J == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_J" );
			
			// _dot_Spades_J:Node
			_dot_Spades_J = _modes.BfSearch<Node>( "dot_Spades_J" );
			if( _dot_Spades_J == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_J" );
			
			// _dot_Diamonds_10:Node
			_dot_Diamonds_10 = _modes.BfSearch<Node>( "dot_Diamonds_10" );
			if( _dot_Diamonds_10 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_10" );
			
			// _dot_Hearts_10:Node
			_dot_Hearts_10 = _modes.BfSearch<Node>( "dot_Hearts_10" );
			if( _dot_Hearts_10 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_10" );
			
			// _dot_Clubs_10:Node
			_dot_Clubs_10 = _modes.BfSearch<Node>( "dot_Clubs_10" );
			if( _dot_Clubs_10 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_10" );
			
			// _dot_Spades_10:Node
			_dot_Spades_10 = _modes.BfSearch<Node>( "dot_Spades_10" );
			if( _dot_Spades_10 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_10" );
			
			// _dot_Diamonds_9:Node
			_dot_Diamonds_9 = _modes.BfSearch<Node>( "dot_Diamonds_9" );
			if( _dot_Diamonds_9 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_9" );
			
			// _dot_Hearts_9:Node
			_dot_Hearts_9 = _modes.BfSearch<Node>( "dot_Hearts_9" );
			if( _dot_Hearts_9 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_9" );
			
			// _dot_Clubs_9:Node
			_dot_Clubs_9 = _modes.BfSearch<Node>( "dot_Clubs_9" );
			if( _dot_Clubs_9 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_9" );
			
			// _dot_Spades_9:Node
			_dot_Spades_9 = _modes.BfSearch<Node>( "dot_Spades_9" );
			if( _dot_Spades_9 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_9" );
			
			// _dot_Diamonds_8:Node
			_dot_Diamonds_8 = _modes.BfSearch<Node>( "dot_Diamonds_8" );
			if( _dot_Diamonds_8 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_8" );
			
			// _dot_Hearts_8:Node
			_dot_Hearts_8 = _modes.BfSearch<Node>( "dot_Hearts_8" );
			if( _dot_Hearts_8 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_8" );
			
			// _dot_Clubs_8:Node
			_dot_Clubs_8 = _modes.BfSearch<Node>( "dot_Clubs_8" );
			if( _dot_Clubs_8 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_8" );
			
			// _dot_Spades_8:Node
			_dot_Spades_8 = _modes.BfSearch<Node>( "dot_Spades_8" );
			if( _dot_Spades_8 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_8" );
			
			// _dot_Diamonds_7:Node
			_dot_Diamonds_7 = _modes.BfSearch<Node>( "dot_Diamonds_7" );
			if( _dot_Diamonds_7 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_7" );
			
			// _dot_Hearts_7:Node
			_dot_Hearts_7 = _modes.BfSearch<Node>( "dot_Hearts_7" );
			if( _dot_Hearts_7 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_7" );
			
			// _dot_Clubs_7:Node
			_dot_Clubs_7 = _modes.BfSearch<Node>( "dot_Clubs_7" );
			if( _dot_Clubs_7 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_7" );
			
			// _dot_Spades_7:Node
			_dot_Spades_7 = _modes.BfSearch<Node>( "dot_Spades_7" );
			if( _dot_Spades_7 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_7" );
			
			// _dot_Diamonds_6:Node
			_dot_Diamonds_6 = _modes.BfSearch<Node>( "dot_Diamonds_6" );
			if( _dot_Diamonds_6 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_6" );
			
			// _dot_Hearts_6:Node
			_dot_Hearts_6 = _modes.BfSearch<Node>( "dot_Hearts_6" );
			if( _dot_Hearts_6 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_6" );
			
			// _dot_Clubs_6:Node
			_dot_Clubs_6 = _modes.BfSearch<Node>( "dot_Clubs_6" );
			if( _dot_Clubs_6 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_6" );
			
			// _dot_Spades_6:Node
			_dot_Spades_6 = _modes.BfSearch<Node>( "dot_Spades_6" );
			if( _dot_Spades_6 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_6" );
			
			// _dot_Diamonds_5:Node
			_dot_Diamonds_5 = _modes.BfSearch<Node>( "dot_Diamonds_5" );
			if( _dot_Diamonds_5 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_5" );
			
			// _dot_Hearts_5:Node
			_dot_Hearts_5 = _modes.BfSearch<Node>( "dot_Hearts_5" );
			if( _dot_Hearts_5 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_5" );
			
			// _dot_Clubs_5:Node
			_dot_Clubs_5 = _modes.BfSearch<Node>( "dot_Clubs_5" );
			if( _dot_Clubs_5 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_5" );
			
			// _dot_Spades_5:Node
			_dot_Spades_5 = _modes.BfSearch<Node>( "dot_Spades_5" );
			if( _dot_Spades_5 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_5" );
			
			// _dot_Diamonds_4:Node
			_dot_Diamonds_4 = _modes.BfSearch<Node>( "dot_Diamonds_4" );
			if( _dot_Diamonds_4 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_4" );
			
			// _dot_Hearts_4:Node
			_dot_Hearts_4 = _modes.BfSearch<Node>( "dot_Hearts_4" );
			if( _dot_Hearts_4 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_4" );
			
			// _dot_Clubs_4:Node
			_dot_Clubs_4 = _modes.BfSearch<Node>( "dot_Clubs_4" );
			if( _dot_Clubs_4 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_4" );
			
			// _dot_Spades_4:Node
			_dot_Spades_4 = _modes.BfSearch<Node>( "dot_Spades_4" );
			if( _dot_Spades_4 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_4" );
			
			// _dot_Diamonds_3:Node
			_dot_Diamonds_3 = _modes.BfSearch<Node>( "dot_Diamonds_3" );
			if( _dot_Diamonds_3 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_3" );
			
			// _dot_Hearts_3:Node
			_dot_Hearts_3 = _modes.BfSearch<Node>( "dot_Hearts_3" );
			if( _dot_Hearts_3 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_3" );
			
			// _dot_Clubs_3:Node
			_dot_Clubs_3 = _modes.BfSearch<Node>( "dot_Clubs_3" );
			if( _dot_Clubs_3 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_3" );
			
			// _dot_Spades_3:Node
			_dot_Spades_3 = _modes.BfSearch<Node>( "dot_Spades_3" );
			if( _dot_Spades_3 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_3" );
			
			// _dot_Diamonds_2:Node
			_dot_Diamonds_2 = _modes.BfSearch<Node>( "dot_Diamonds_2" );
			if( _dot_Diamonds_2 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Diamonds_2" );
			
			// _dot_Hearts_2:Node
			_dot_Hearts_2 = _modes.BfSearch<Node>( "dot_Hearts_2" );
			if( _dot_Hearts_2 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Hearts_2" );
			
			// _dot_Clubs_2:Node
			_dot_Clubs_2 = _modes.BfSearch<Node>( "dot_Clubs_2" );
			if( _dot_Clubs_2 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Clubs_2" );
			
			// _dot_Spades_2:Node
			_dot_Spades_2 = _modes.BfSearch<Node>( "dot_Spades_2" );
			if( _dot_Spades_2 == null ) 
				throw new ViewVerificationException( "Can not find field _dot_Spades_2" );
			
			_goBtn.Clicked += OngoBtnClicked;
			_closeTutorialStepBtn.Clicked += OncloseTutorialStepBtnClicked;
			_playerStackTooltipBtn.Clicked += OnplayerStackTooltipBtnClicked;
			_balanceTooltipBtn.Clicked += OnbalanceTooltipBtnClicked;
			_enemyStackTooltipBtn.Clicked += OnenemyStackTooltipBtnClicked;
			_grandPrizeTooltipBtn.Clicked += OngrandPrizeTooltipBtnClicked;
			_buyBtnSmall.Clicked += OnbuyBtnSmallClicked;
			_btnBuyBig.Clicked += OnbtnBuyBigClicked;
			_dealBtn.Clicked += OndealBtnClicked;
			_collectionBtn.Clicked += OncollectionBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
        } 
    }
}
