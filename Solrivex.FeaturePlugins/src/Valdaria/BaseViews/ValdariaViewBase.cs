//  This file is auto-generated, do not edit manually
using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews {
    public class ValdariaViewBase : Node {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaViewBase");

        #region Private Fields

        protected Node _root;

        protected Node _modes;

        protected Node _bgSound;

        protected Node _hitSound;

        protected ButtonNode _fakeBtn;

        protected Node _collectSound;

        protected Node _cardPresentSound;

        protected Node _balanceHolder;

        protected MultilineBitmapTextNode _tutorialElementTxt;

        protected Node _tooltip;

        protected Node _balls;

        protected Node _ball_4;

        protected BitmapTextNode _ball_4ball;

        protected Node _ball_3;

        protected BitmapTextNode _ball_3ball;

        protected Node _ball_2;

        protected BitmapTextNode _ball_2ball;

        protected Node _ball_1;

        protected BitmapTextNode _ball_1ball;

        protected Node _ball_0;

        protected BitmapTextNode _ball_0ball;

        protected ButtonNode _roundsBtn;

        protected BitmapTextNode _roundTxt;

        protected ButtonNode _drawBtn;

        protected Node _autoRollStates;

        protected Node _autoRollTextStates;

        protected Node _textRollStates;

        protected Node _rsl;

        protected BitmapTextNode _rollsTxt;

        protected Node _drawBtnGlow;

        protected Node _winController;

        protected Node _itemFieldSize;

        protected BitmapTextNode _itemFieldSizeamount;

        protected Node _itemFieldSizeboosterHolder;

        protected Node _bgFieldSize;

        protected BitmapTextNode _roundPrizeTxt;

        protected ButtonNode _infoBtn;

        protected ButtonNode _closeBtn;

        protected Node _timerStates;

        protected BitmapTextNode _timerTxt;

        protected Node _tooltipBg;

        protected Node _cards;

        protected Node _cardHolder_3_2;

        protected Node _cardHolder_2_2;

        protected Node _cardHolder_3_0;

        protected Node _cardHolder_1_1;

        protected Node _cardHolder_2_0;

        protected Node _cardHolder_3_1;

        protected Node _cardHolder_0_0;

        protected Node _cardHolder_1_0;

        protected Node _cardHolder_2_1;

        protected Node _cardHolder_3_3;

        protected Node _hotDealController;

        protected BitmapTextNode _hotDealPrizeTxt;

        protected BitmapTextNode _hotDealControlleramount;

        protected BitmapTextNode _hotDealRollsTxt;

        protected Node _hotDealControllerboosterHolder;

        protected Node _salePOTextStates;

        protected BitmapTextNode _salePOText;

        protected ButtonNode _buyBtn;

        protected BitmapTextNode _priceTxt;

        protected BitmapTextNode _loyaltyTxt;


        #endregion

        #region Public Properties
        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public Node BgSound => _bgSound;

        public Node HitSound => _hitSound;

        public ButtonNode FakeBtn => _fakeBtn;

        public Node CollectSound => _collectSound;

        public Node CardPresentSound => _cardPresentSound;

        public Node BalanceHolder => _balanceHolder;

        public MultilineBitmapTextNode TutorialElementTxt => _tutorialElementTxt;

        public Node Tooltip => _tooltip;

        public Node Balls => _balls;

        public Node Ball_4 => _ball_4;

        public BitmapTextNode Ball_4ball => _ball_4ball;

        public Node Ball_3 => _ball_3;

        public BitmapTextNode Ball_3ball => _ball_3ball;

        public Node Ball_2 => _ball_2;

        public BitmapTextNode Ball_2ball => _ball_2ball;

        public Node Ball_1 => _ball_1;

        public BitmapTextNode Ball_1ball => _ball_1ball;

        public Node Ball_0 => _ball_0;

        public BitmapTextNode Ball_0ball => _ball_0ball;

        public ButtonNode RoundsBtn => _roundsBtn;

        public BitmapTextNode RoundTxt => _roundTxt;

        public ButtonNode DrawBtn => _drawBtn;

        public Node AutoRollStates => _autoRollStates;

        public Node AutoRollTextStates => _autoRollTextStates;

        public Node TextRollStates => _textRollStates;

        public Node Rsl => _rsl;

        public BitmapTextNode RollsTxt => _rollsTxt;

        public Node DrawBtnGlow => _drawBtnGlow;

        public Node WinController => _winController;

        public Node ItemFieldSize => _itemFieldSize;

        public BitmapTextNode ItemFieldSizeamount => _itemFieldSizeamount;

        public Node ItemFieldSizeboosterHolder => _itemFieldSizeboosterHolder;

        public Node BgFieldSize => _bgFieldSize;

        public BitmapTextNode RoundPrizeTxt => _roundPrizeTxt;

        public ButtonNode InfoBtn => _infoBtn;

        public ButtonNode CloseBtn => _closeBtn;

        public Node TimerStates => _timerStates;

        public BitmapTextNode TimerTxt => _timerTxt;

        public Node TooltipBg => _tooltipBg;

        public Node Cards => _cards;

        public Node CardHolder_3_2 => _cardHolder_3_2;

        public Node CardHolder_2_2 => _cardHolder_2_2;

        public Node CardHolder_3_0 => _cardHolder_3_0;

        public Node CardHolder_1_1 => _cardHolder_1_1;

        public Node CardHolder_2_0 => _cardHolder_2_0;

        public Node CardHolder_3_1 => _cardHolder_3_1;

        public Node CardHolder_0_0 => _cardHolder_0_0;

        public Node CardHolder_1_0 => _cardHolder_1_0;

        public Node CardHolder_2_1 => _cardHolder_2_1;

        public Node CardHolder_3_3 => _cardHolder_3_3;

        public Node HotDealController => _hotDealController;

        public BitmapTextNode HotDealPrizeTxt => _hotDealPrizeTxt;

        public BitmapTextNode HotDealControlleramount => _hotDealControlleramount;

        public BitmapTextNode HotDealRollsTxt => _hotDealRollsTxt;

        public Node HotDealControllerboosterHolder => _hotDealControllerboosterHolder;

        public Node SalePOTextStates => _salePOTextStates;

        public BitmapTextNode SalePOText => _salePOText;

        public ButtonNode BuyBtn => _buyBtn;

        public BitmapTextNode PriceTxt => _priceTxt;

        public BitmapTextNode LoyaltyTxt => _loyaltyTxt;


        #endregion

        #region Events

        public event Action fakeBtnClicked;

        public event Action roundsBtnClicked;

        public event Action drawBtnClicked;

        public event Action infoBtnClicked;

        public event Action closeBtnClicked;

        public event Action buyBtnClicked;



        #endregion

        public ValdariaViewBase(Node root) : base(root.Game, root.ContentManager){
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            
            AddChild(root);

            InitializeComponent(root);
        }


        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

       #region Methods

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root) {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if(this._modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _bgSound = _modes.BfSearch<Node>("bgSound");
            if(this._bgSound == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgSound");

            _hitSound = _modes.BfSearch<Node>("hitSound");
            if(this._hitSound == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hitSound");

            _fakeBtn = _modes.BfSearch<ButtonNode>("fakeBtn");
            if(this._fakeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fakeBtn");

            _collectSound = _modes.BfSearch<Node>("collectSound");
            if(this._collectSound == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectSound");

            _cardPresentSound = _modes.BfSearch<Node>("cardPresentSound");
            if(this._cardPresentSound == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardPresentSound");

            _balanceHolder = _modes.BfSearch<Node>("balanceHolder");
            if(this._balanceHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _balanceHolder");

            _tutorialElementTxt = _balanceHolder.BfSearch<MultilineBitmapTextNode>("tutorialElementTxt");
            if(this._tutorialElementTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tutorialElementTxt");

            _tooltip = _modes.BfSearch<Node>("tooltip");
            if(this._tooltip == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltip");

            _balls = _modes.BfSearch<Node>("balls");
            if(this._balls == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _balls");

            _ball_4 = _balls.BfSearch<Node>("ball_4");
            if(this._ball_4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_4");

            _ball_4ball = _ball_4.BfSearch<BitmapTextNode>("ball");
            if(this._ball_4ball == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_4ball");

            _ball_3 = _balls.BfSearch<Node>("ball_3");
            if(this._ball_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_3");

            _ball_3ball = _ball_3.BfSearch<BitmapTextNode>("ball");
            if(this._ball_3ball == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_3ball");

            _ball_2 = _balls.BfSearch<Node>("ball_2");
            if(this._ball_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_2");

            _ball_2ball = _ball_2.BfSearch<BitmapTextNode>("ball");
            if(this._ball_2ball == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_2ball");

            _ball_1 = _balls.BfSearch<Node>("ball_1");
            if(this._ball_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_1");

            _ball_1ball = _ball_1.BfSearch<BitmapTextNode>("ball");
            if(this._ball_1ball == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_1ball");

            _ball_0 = _balls.BfSearch<Node>("ball_0");
            if(this._ball_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_0");

            _ball_0ball = _ball_0.BfSearch<BitmapTextNode>("ball");
            if(this._ball_0ball == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _ball_0ball");

            _roundsBtn = _modes.BfSearch<ButtonNode>("roundsBtn");
            if(this._roundsBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundsBtn");

            _roundTxt = _roundsBtn.BfSearch<BitmapTextNode>("roundTxt");
            if(this._roundTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundTxt");

            _drawBtn = _modes.BfSearch<ButtonNode>("drawBtn");
            if(this._drawBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _drawBtn");

            _autoRollStates = _drawBtn.BfSearch<Node>("autoRollStates");
            if(this._autoRollStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoRollStates");

            _autoRollTextStates = _autoRollStates.BfSearch<Node>("autoRollTextStates");
            if(this._autoRollTextStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoRollTextStates");

            _textRollStates = _autoRollStates.BfSearch<Node>("textRollStates");
            if(this._textRollStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _textRollStates");

            _rsl = _textRollStates.BfSearch<Node>("rsl");
            if(this._rsl == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rsl");

            _rollsTxt = _rsl.BfSearch<BitmapTextNode>("rollsTxt");
            if(this._rollsTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rollsTxt");

            _drawBtnGlow = _modes.BfSearch<Node>("drawBtnGlow");
            if(this._drawBtnGlow == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _drawBtnGlow");

            _winController = _modes.BfSearch<Node>("winController");
            if(this._winController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winController");

            _itemFieldSize = _winController.BfSearch<Node>("itemFieldSize");
            if(this._itemFieldSize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemFieldSize");

            _itemFieldSizeamount = _itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if(this._itemFieldSizeamount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemFieldSizeamount");

            _itemFieldSizeboosterHolder = _itemFieldSize.BfSearch<Node>("boosterHolder");
            if(this._itemFieldSizeboosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemFieldSizeboosterHolder");

            _bgFieldSize = _winController.BfSearch<Node>("bgFieldSize");
            if(this._bgFieldSize == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bgFieldSize");

            _roundPrizeTxt = _winController.BfSearch<BitmapTextNode>("roundPrizeTxt");
            if(this._roundPrizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundPrizeTxt");

            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if(this._infoBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(this._closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");

            _timerStates = _modes.BfSearch<Node>("timerStates");
            if(this._timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");

            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if(this._timerTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerTxt");

            _tooltipBg = _modes.BfSearch<Node>("tooltipBg");
            if(this._tooltipBg == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipBg");

            _cards = _modes.BfSearch<Node>("cards");
            if(this._cards == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cards");

            _cardHolder_3_2 = _cards.BfSearch<Node>("cardHolder_3_2");
            if(this._cardHolder_3_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_3_2");

            _cardHolder_2_2 = _cards.BfSearch<Node>("cardHolder_2_2");
            if(this._cardHolder_2_2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_2_2");

            _cardHolder_3_0 = _cards.BfSearch<Node>("cardHolder_3_0");
            if(this._cardHolder_3_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_3_0");

            _cardHolder_1_1 = _cards.BfSearch<Node>("cardHolder_1_1");
            if(this._cardHolder_1_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_1_1");

            _cardHolder_2_0 = _cards.BfSearch<Node>("cardHolder_2_0");
            if(this._cardHolder_2_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_2_0");

            _cardHolder_3_1 = _cards.BfSearch<Node>("cardHolder_3_1");
            if(this._cardHolder_3_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_3_1");

            _cardHolder_0_0 = _cards.BfSearch<Node>("cardHolder_0_0");
            if(this._cardHolder_0_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_0_0");

            _cardHolder_1_0 = _cards.BfSearch<Node>("cardHolder_1_0");
            if(this._cardHolder_1_0 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_1_0");

            _cardHolder_2_1 = _cards.BfSearch<Node>("cardHolder_2_1");
            if(this._cardHolder_2_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_2_1");

            _cardHolder_3_3 = _cards.BfSearch<Node>("cardHolder_3_3");
            if(this._cardHolder_3_3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder_3_3");

            _hotDealController = _modes.BfSearch<Node>("hotDealController");
            if(this._hotDealController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealController");

            _hotDealPrizeTxt = _hotDealController.BfSearch<BitmapTextNode>("hotDealPrizeTxt");
            if(this._hotDealPrizeTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealPrizeTxt");

            _hotDealControlleramount = _hotDealController.BfSearch<BitmapTextNode>("amount");
            if(this._hotDealControlleramount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealControlleramount");

            _hotDealRollsTxt = _hotDealController.BfSearch<BitmapTextNode>("hotDealRollsTxt");
            if(this._hotDealRollsTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealRollsTxt");

            _hotDealControllerboosterHolder = _hotDealController.BfSearch<Node>("boosterHolder");
            if(this._hotDealControllerboosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _hotDealControllerboosterHolder");

            _salePOTextStates = _hotDealController.BfSearch<Node>("salePOTextStates");
            if(this._salePOTextStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _salePOTextStates");

            _salePOText = _salePOTextStates.BfSearch<BitmapTextNode>("salePOText");
            if(this._salePOText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _salePOText");

            _buyBtn = _hotDealController.BfSearch<ButtonNode>("buyBtn");
            if(this._buyBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");

            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if(this._priceTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceTxt");

            _loyaltyTxt = _hotDealController.BfSearch<BitmapTextNode>("loyaltyTxt");
            if(this._loyaltyTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyTxt");





            _fakeBtn.Clicked += OnfakeBtnClicked;

            _roundsBtn.Clicked += OnroundsBtnClicked;

            _drawBtn.Clicked += OndrawBtnClicked;

            _infoBtn.Clicked += OninfoBtnClicked;

            _closeBtn.Clicked += OncloseBtnClicked;

            _buyBtn.Clicked += OnbuyBtnClicked;

        }
        public void Modes_tutorial_3_end() {
            Log.Info("Sending event Modes tutorial_3_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
        }

        public void Modes_tutorial_3_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_3_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
            }
        }

        public void Modes_tutorial_5_end() {
            Log.Info("Sending event Modes tutorial_5_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
        }

        public void Modes_tutorial_5_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_5_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5_end"));
            }
        }

        public void Modes_tutorial_5() {
            Log.Info("Sending event Modes tutorial_5");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }

        public void Modes_tutorial_5_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_5");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            }
        }

        public void Modes_tutorial_4() {
            Log.Info("Sending event Modes tutorial_4");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
        }

        public void Modes_tutorial_4_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_4");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            }
        }

        public void Modes_tutorial_1() {
            Log.Info("Sending event Modes tutorial_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        }

        public void Modes_tutorial_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            }
        }

        public void Modes_tutorial_0() {
            Log.Info("Sending event Modes tutorial_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
        }

        public void Modes_tutorial_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_0");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0"));
            }
        }

        public void Modes_tutorial_3() {
            Log.Info("Sending event Modes tutorial_3");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }

        public void Modes_tutorial_3_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_3");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        public void Modes_tutorial_2() {
            Log.Info("Sending event Modes tutorial_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }

        public void Modes_tutorial_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        public void Modes_tutorial_1_end() {
            Log.Info("Sending event Modes tutorial_1_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
        }

        public void Modes_tutorial_1_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_1_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
            }
        }

        public void Modes_tutorial_0_end() {
            Log.Info("Sending event Modes tutorial_0_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
        }

        public void Modes_tutorial_0_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_0_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_0_end"));
            }
        }

        public void Modes_tutorial_2_end() {
            Log.Info("Sending event Modes tutorial_2_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        }

        public void Modes_tutorial_2_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_2_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }

        public void Modes_tutorial_4_end() {
            Log.Info("Sending event Modes tutorial_4_end");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
        }

        public void Modes_tutorial_4_end_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes tutorial_4_end");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4_end"));
            }
        }

        public void Modes_show() {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void bgSound_bgSound_off() {
            Log.Info("Sending event bgSound bgSound_off");
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_off")));
        }

        public void bgSound_bgSound_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event bgSound bgSound_off");
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_off")));
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_off"));
            }
        }

        public void bgSound_bgSound_on() {
            Log.Info("Sending event bgSound bgSound_on");
            ContextMarshaller.MarshalAsync(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_on")));
        }

        public void bgSound_bgSound_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event bgSound bgSound_on");
                ContextMarshaller.Marshal(Game, () => _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_on")));
            }
            else {
                _bgSound.StateMachine.SendEvent(new ParamEvent<string>("bgSound_on"));
            }
        }

        public void hitSound_hitSound_on() {
            Log.Info("Sending event hitSound hitSound_on");
            ContextMarshaller.MarshalAsync(Game, () => _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_on")));
        }

        public void hitSound_hitSound_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hitSound hitSound_on");
                ContextMarshaller.Marshal(Game, () => _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_on")));
            }
            else {
                _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_on"));
            }
        }

        public void hitSound_hitSound_off() {
            Log.Info("Sending event hitSound hitSound_off");
            ContextMarshaller.MarshalAsync(Game, () => _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_off")));
        }

        public void hitSound_hitSound_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hitSound hitSound_off");
                ContextMarshaller.Marshal(Game, () => _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_off")));
            }
            else {
                _hitSound.StateMachine.SendEvent(new ParamEvent<string>("hitSound_off"));
            }
        }

        public void collectSound_collectSound_on() {
            Log.Info("Sending event collectSound collectSound_on");
            ContextMarshaller.MarshalAsync(Game, () => _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_on")));
        }

        public void collectSound_collectSound_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event collectSound collectSound_on");
                ContextMarshaller.Marshal(Game, () => _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_on")));
            }
            else {
                _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_on"));
            }
        }

        public void collectSound_collectSound_off() {
            Log.Info("Sending event collectSound collectSound_off");
            ContextMarshaller.MarshalAsync(Game, () => _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_off")));
        }

        public void collectSound_collectSound_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event collectSound collectSound_off");
                ContextMarshaller.Marshal(Game, () => _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_off")));
            }
            else {
                _collectSound.StateMachine.SendEvent(new ParamEvent<string>("collectSound_off"));
            }
        }

        public void cardPresentSound_cardPresentSound_on() {
            Log.Info("Sending event cardPresentSound cardPresentSound_on");
            ContextMarshaller.MarshalAsync(Game, () => _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_on")));
        }

        public void cardPresentSound_cardPresentSound_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cardPresentSound cardPresentSound_on");
                ContextMarshaller.Marshal(Game, () => _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_on")));
            }
            else {
                _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_on"));
            }
        }

        public void cardPresentSound_cardPresentSound_off() {
            Log.Info("Sending event cardPresentSound cardPresentSound_off");
            ContextMarshaller.MarshalAsync(Game, () => _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_off")));
        }

        public void cardPresentSound_cardPresentSound_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cardPresentSound cardPresentSound_off");
                ContextMarshaller.Marshal(Game, () => _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_off")));
            }
            else {
                _cardPresentSound.StateMachine.SendEvent(new ParamEvent<string>("cardPresentSound_off"));
            }
        }

        public void tooltip_draw_available_tooltip() {
            Log.Info("Sending event tooltip draw_available_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("draw_available_tooltip")));
        }

        public void tooltip_draw_available_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip draw_available_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("draw_available_tooltip")));
            }
            else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("draw_available_tooltip"));
            }
        }

        public void tooltip_unlcock_tooltip() {
            Log.Info("Sending event tooltip unlcock_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("unlcock_tooltip")));
        }

        public void tooltip_unlcock_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip unlcock_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("unlcock_tooltip")));
            }
            else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("unlcock_tooltip"));
            }
        }

        public void tooltip_keep_spin_tooltip() {
            Log.Info("Sending event tooltip keep_spin_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("keep_spin_tooltip")));
        }

        public void tooltip_keep_spin_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip keep_spin_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("keep_spin_tooltip")));
            }
            else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("keep_spin_tooltip"));
            }
        }

        public void tooltip_empty_tooltip() {
            Log.Info("Sending event tooltip empty_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
        }

        public void tooltip_empty_tooltip_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip empty_tooltip");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
            }
            else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
            }
        }

        public void balls_remove_ball() {
            Log.Info("Sending event balls remove_ball");
            ContextMarshaller.MarshalAsync(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("remove_ball")));
        }

        public void balls_remove_ball_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balls remove_ball");
                ContextMarshaller.Marshal(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("remove_ball")));
            }
            else {
                _balls.StateMachine.SendEvent(new ParamEvent<string>("remove_ball"));
            }
        }

        public void balls_draw_ball() {
            Log.Info("Sending event balls draw_ball");
            ContextMarshaller.MarshalAsync(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("draw_ball")));
        }

        public void balls_draw_ball_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balls draw_ball");
                ContextMarshaller.Marshal(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("draw_ball")));
            }
            else {
                _balls.StateMachine.SendEvent(new ParamEvent<string>("draw_ball"));
            }
        }

        public void balls_default_ball() {
            Log.Info("Sending event balls default_ball");
            ContextMarshaller.MarshalAsync(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("default_ball")));
        }

        public void balls_default_ball_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balls default_ball");
                ContextMarshaller.Marshal(Game, () => _balls.StateMachine.SendEvent(new ParamEvent<string>("default_ball")));
            }
            else {
                _balls.StateMachine.SendEvent(new ParamEvent<string>("default_ball"));
            }
        }

        public void roundsBtn_click_sound_play() {
            Log.Info("Sending event roundsBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void roundsBtn_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event roundsBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void roundsBtn_click_sound_default() {
            Log.Info("Sending event roundsBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void roundsBtn_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event roundsBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _roundsBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void drawBtn_dis() {
            Log.Info("Sending event drawBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void drawBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn dis");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void drawBtn_up() {
            Log.Info("Sending event drawBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void drawBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn up");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void drawBtn_click_sound_play() {
            Log.Info("Sending event drawBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void drawBtn_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void drawBtn_click_sound_default() {
            Log.Info("Sending event drawBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void drawBtn_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void drawBtn_btnBG_dis() {
            Log.Info("Sending event drawBtn btnBG_dis");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis")));
        }

        public void drawBtn_btnBG_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn btnBG_dis");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBG_dis"));
            }
        }

        public void drawBtn_btnBg_anim() {
            Log.Info("Sending event drawBtn btnBg_anim");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim")));
        }

        public void drawBtn_btnBg_anim_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtn btnBg_anim");
                ContextMarshaller.Marshal(Game, () => _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim")));
            }
            else {
                _drawBtn.StateMachine.SendEvent(new ParamEvent<string>("btnBg_anim"));
            }
        }

        public void autoRollStates_autoRoll_show() {
            Log.Info("Sending event autoRollStates autoRoll_show");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show")));
        }

        public void autoRollStates_autoRoll_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollStates autoRoll_show");
                ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show")));
            }
            else {
                _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_show"));
            }
        }

        public void autoRollStates_autoRoll_hide() {
            Log.Info("Sending event autoRollStates autoRoll_hide");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide")));
        }

        public void autoRollStates_autoRoll_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollStates autoRoll_hide");
                ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide")));
            }
            else {
                _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_hide"));
            }
        }

        public void autoRollStates_autoRoll_static() {
            Log.Info("Sending event autoRollStates autoRoll_static");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static")));
        }

        public void autoRollStates_autoRoll_static_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollStates autoRoll_static");
                ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static")));
            }
            else {
                _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_static"));
            }
        }

        public void autoRollStates_autoRoll_empty() {
            Log.Info("Sending event autoRollStates autoRoll_empty");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty")));
        }

        public void autoRollStates_autoRoll_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollStates autoRoll_empty");
                ContextMarshaller.Marshal(Game, () => _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty")));
            }
            else {
                _autoRollStates.StateMachine.SendEvent(new ParamEvent<string>("autoRoll_empty"));
            }
        }

        public void autoRollTextStates_text_autoRoll() {
            Log.Info("Sending event autoRollTextStates text_autoRoll");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll")));
        }

        public void autoRollTextStates_text_autoRoll_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollTextStates text_autoRoll");
                ContextMarshaller.Marshal(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll")));
            }
            else {
                _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_autoRoll"));
            }
        }

        public void autoRollTextStates_text_hold() {
            Log.Info("Sending event autoRollTextStates text_hold");
            ContextMarshaller.MarshalAsync(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold")));
        }

        public void autoRollTextStates_text_hold_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event autoRollTextStates text_hold");
                ContextMarshaller.Marshal(Game, () => _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold")));
            }
            else {
                _autoRollTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_hold"));
            }
        }

        public void textRollStates_more_rolls() {
            Log.Info("Sending event textRollStates more_rolls");
            ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls")));
        }

        public void textRollStates_more_rolls_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event textRollStates more_rolls");
                ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls")));
            }
            else {
                _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("more_rolls"));
            }
        }

        public void textRollStates_one_roll() {
            Log.Info("Sending event textRollStates one_roll");
            ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll")));
        }

        public void textRollStates_one_roll_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event textRollStates one_roll");
                ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll")));
            }
            else {
                _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("one_roll"));
            }
        }

        public void textRollStates_stop_rolls() {
            Log.Info("Sending event textRollStates stop_rolls");
            ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls")));
        }

        public void textRollStates_stop_rolls_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event textRollStates stop_rolls");
                ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls")));
            }
            else {
                _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("stop_rolls"));
            }
        }

        public void textRollStates_regular_roll() {
            Log.Info("Sending event textRollStates regular_roll");
            ContextMarshaller.MarshalAsync(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll")));
        }

        public void textRollStates_regular_roll_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event textRollStates regular_roll");
                ContextMarshaller.Marshal(Game, () => _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll")));
            }
            else {
                _textRollStates.StateMachine.SendEvent(new ParamEvent<string>("regular_roll"));
            }
        }

        public void drawBtnGlow_drawBtnGlow_show() {
            Log.Info("Sending event drawBtnGlow drawBtnGlow_show");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_show")));
        }

        public void drawBtnGlow_drawBtnGlow_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtnGlow drawBtnGlow_show");
                ContextMarshaller.Marshal(Game, () => _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_show")));
            }
            else {
                _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_show"));
            }
        }

        public void drawBtnGlow_drawBtnGlow_empty() {
            Log.Info("Sending event drawBtnGlow drawBtnGlow_empty");
            ContextMarshaller.MarshalAsync(Game, () => _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_empty")));
        }

        public void drawBtnGlow_drawBtnGlow_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event drawBtnGlow drawBtnGlow_empty");
                ContextMarshaller.Marshal(Game, () => _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_empty")));
            }
            else {
                _drawBtnGlow.StateMachine.SendEvent(new ParamEvent<string>("drawBtnGlow_empty"));
            }
        }

        public void winController_one_booster() {
            Log.Info("Sending event winController one_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
        }

        public void winController_one_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event winController one_booster");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
            }
            else {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
            }
        }

        public void winController_regular() {
            Log.Info("Sending event winController regular");
            ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void winController_regular_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event winController regular");
                ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else {
                _winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        public void infoBtn_click_sound_play() {
            Log.Info("Sending event infoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void infoBtn_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event infoBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void infoBtn_click_sound_default() {
            Log.Info("Sending event infoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void infoBtn_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event infoBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void closeBtn_click_sound_play() {
            Log.Info("Sending event closeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void closeBtn_click_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event closeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void closeBtn_click_sound_default() {
            Log.Info("Sending event closeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void closeBtn_click_sound_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event closeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        public void timerStates_timer_last() {
            Log.Info("Sending event timerStates timer_last");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_last")));
        }

        public void timerStates_timer_last_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates timer_last");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_last")));
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_last"));
            }
        }

        public void timerStates_timer_hide() {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        public void timerStates_timer_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        public void timerStates_timer_default() {
            Log.Info("Sending event timerStates timer_default");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
        }

        public void timerStates_timer_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates timer_default");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default")));
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_default"));
            }
        }

        public void tooltipBg_tooltipBg_show() {
            Log.Info("Sending event tooltipBg tooltipBg_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_show")));
        }

        public void tooltipBg_tooltipBg_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltipBg tooltipBg_show");
                ContextMarshaller.Marshal(Game, () => _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_show")));
            }
            else {
                _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_show"));
            }
        }

        public void tooltipBg_tooltipBg_hide() {
            Log.Info("Sending event tooltipBg tooltipBg_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_hide")));
        }

        public void tooltipBg_tooltipBg_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltipBg tooltipBg_hide");
                ContextMarshaller.Marshal(Game, () => _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_hide")));
            }
            else {
                _tooltipBg.StateMachine.SendEvent(new ParamEvent<string>("tooltipBg_hide"));
            }
        }

        public void cards_round_3_hide() {
            Log.Info("Sending event cards round_3_hide");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_hide")));
        }

        public void cards_round_3_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_3_hide");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_hide")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_hide"));
            }
        }

        public void cards_round_1_hide() {
            Log.Info("Sending event cards round_1_hide");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_hide")));
        }

        public void cards_round_1_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_1_hide");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_hide")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_hide"));
            }
        }

        public void cards_round_0_hide() {
            Log.Info("Sending event cards round_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_hide")));
        }

        public void cards_round_0_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_0_hide");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_hide")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_hide"));
            }
        }

        public void cards_round_0_appear() {
            Log.Info("Sending event cards round_0_appear");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_appear")));
        }

        public void cards_round_0_appear_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_0_appear");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_appear")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_0_appear"));
            }
        }

        public void cards_round_2_appear() {
            Log.Info("Sending event cards round_2_appear");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_appear")));
        }

        public void cards_round_2_appear_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_2_appear");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_appear")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_appear"));
            }
        }

        public void cards_round_3_appear() {
            Log.Info("Sending event cards round_3_appear");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_appear")));
        }

        public void cards_round_3_appear_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_3_appear");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_appear")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_3_appear"));
            }
        }

        public void cards_round_2_hide() {
            Log.Info("Sending event cards round_2_hide");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_hide")));
        }

        public void cards_round_2_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_2_hide");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_hide")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_2_hide"));
            }
        }

        public void cards_round_1_appear() {
            Log.Info("Sending event cards round_1_appear");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_appear")));
        }

        public void cards_round_1_appear_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards round_1_appear");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_appear")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("round_1_appear"));
            }
        }

        public void cards_cards_empty() {
            Log.Info("Sending event cards cards_empty");
            ContextMarshaller.MarshalAsync(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("cards_empty")));
        }

        public void cards_cards_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cards cards_empty");
                ContextMarshaller.Marshal(Game, () => _cards.StateMachine.SendEvent(new ParamEvent<string>("cards_empty")));
            }
            else {
                _cards.StateMachine.SendEvent(new ParamEvent<string>("cards_empty"));
            }
        }

        public void hotDealController_hotDealController_empty() {
            Log.Info("Sending event hotDealController hotDealController_empty");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_empty")));
        }

        public void hotDealController_hotDealController_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hotDealController hotDealController_empty");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_empty")));
            }
            else {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_empty"));
            }
        }

        public void hotDealController_hotDealController_booster_0() {
            Log.Info("Sending event hotDealController hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }

        public void hotDealController_hotDealController_booster_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hotDealController hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }

        public void hotDealController_hotDealController_booster_1() {
            Log.Info("Sending event hotDealController hotDealController_booster_1");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
        }

        public void hotDealController_hotDealController_booster_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hotDealController hotDealController_booster_1");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
            }
            else {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
            }
        }

        public void hotDealController_hotDealController_coins() {
            Log.Info("Sending event hotDealController hotDealController_coins");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
        }

        public void hotDealController_hotDealController_coins_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event hotDealController hotDealController_coins");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins")));
            }
            else {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_coins"));
            }
        }

        public void salePOTextStates_test_dynamic() {
            Log.Info("Sending event salePOTextStates test_dynamic");
            ContextMarshaller.MarshalAsync(Game, () => _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_dynamic")));
        }

        public void salePOTextStates_test_dynamic_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event salePOTextStates test_dynamic");
                ContextMarshaller.Marshal(Game, () => _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_dynamic")));
            }
            else {
                _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_dynamic"));
            }
        }

        public void salePOTextStates_test_static() {
            Log.Info("Sending event salePOTextStates test_static");
            ContextMarshaller.MarshalAsync(Game, () => _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_static")));
        }

        public void salePOTextStates_test_static_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event salePOTextStates test_static");
                ContextMarshaller.Marshal(Game, () => _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_static")));
            }
            else {
                _salePOTextStates.StateMachine.SendEvent(new ParamEvent<string>("test_static"));
            }
        }

        public void buyBtn_sound_play() {
            Log.Info("Sending event buyBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void buyBtn_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event buyBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void buyBtn_sound_stop() {
            Log.Info("Sending event buyBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void buyBtn_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event buyBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        #region Events invoke

        protected virtual void OnfakeBtnClicked() {
            Log.Info("fakeBtnClicked");

            if(fakeBtnClicked != null) {
                fakeBtnClicked();
            }
            
        }

        protected virtual void OnroundsBtnClicked() {
            Log.Info("roundsBtnClicked");

            if(roundsBtnClicked != null) {
                roundsBtnClicked();
            }
            
        }

        protected virtual void OndrawBtnClicked() {
            Log.Info("drawBtnClicked");

            if(drawBtnClicked != null) {
                drawBtnClicked();
            }
            
        }

        protected virtual void OninfoBtnClicked() {
            Log.Info("infoBtnClicked");

            if(infoBtnClicked != null) {
                infoBtnClicked();
            }
            
        }

        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");

            if(closeBtnClicked != null) {
                closeBtnClicked();
            }
            
        }

        protected virtual void OnbuyBtnClicked() {
            Log.Info("buyBtnClicked");

            if(buyBtnClicked != null) {
                buyBtnClicked();
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_fakeBtn != null)_fakeBtn.Clicked -= OnfakeBtnClicked;

            if(_roundsBtn != null)_roundsBtn.Clicked -= OnroundsBtnClicked;

            if(_drawBtn != null)_drawBtn.Clicked -= OndrawBtnClicked;

            if(_infoBtn != null)_infoBtn.Clicked -= OninfoBtnClicked;

            if(_closeBtn != null)_closeBtn.Clicked -= OncloseBtnClicked;

            if(_buyBtn != null)_buyBtn.Clicked -= OnbuyBtnClicked;


            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
