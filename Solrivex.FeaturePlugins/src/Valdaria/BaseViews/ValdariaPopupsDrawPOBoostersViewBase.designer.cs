using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaPopupsDrawPOBoostersViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsDrawPOBoostersViewBase");

        // Get typesafe root node
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        // Get useful nodes typesafe
        protected Node _modes;
        public Node Modes { get { return _modes; } }


        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }


        protected BitmapTextNode _loyaltyTxt;
        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }


        protected Node _boosterController;
        public Node BoosterController { get { return _boosterController; } }


        protected BitmapTextNode _amount_1;
        public BitmapTextNode Amount_1 { get { return _amount_1; } }


        protected BitmapTextNode _amount;
        public BitmapTextNode Amount { get { return _amount; } }


        protected BitmapTextNode _drawsTxt;
        public BitmapTextNode DrawsTxt { get { return _drawsTxt; } }


        protected BitmapTextNode _prizeTxt;
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }


        protected Node _boosterHolder_1;
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }


        protected Node _boosterHolder;
        public Node BoosterHolder { get { return _boosterHolder; } }


        protected ButtonNode _buyBtn;
        public ButtonNode BuyBtn { get { return _buyBtn; } }


        protected Node _poBuyBtn_anim;
        public Node PoBuyBtn_anim { get { return _poBuyBtn_anim; } }


        protected BitmapTextNode _priceTxt;
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }



        public event Action closeBtnClicked;
        public event Action buyBtnClicked;

        public ValdariaPopupsDrawPOBoostersViewBase(Node root) : base(root.Game, root.ContentManager)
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


        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");

            _boosterController = _modes.BfSearch<Node>("boosterController");
            if (_boosterController == null) throw new ViewVerificationException("Can not find field _boosterController");

            _amount_1 = _boosterController.BfSearch<BitmapTextNode>("amount_1");
            if (_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");

            _amount = _boosterController.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            _drawsTxt = _boosterController.BfSearch<BitmapTextNode>("drawsTxt");
            if (_drawsTxt == null) throw new ViewVerificationException("Can not find field _drawsTxt");

            _prizeTxt = _boosterController.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");

            _boosterHolder_1 = _boosterController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");

            _boosterHolder = _boosterController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

            _poBuyBtn_anim = _buyBtn.BfSearch<Node>("poBuyBtn_anim");
            if (_poBuyBtn_anim == null) throw new ViewVerificationException("Can not find field _poBuyBtn_anim");

            _priceTxt = _poBuyBtn_anim.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");

            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

        public void boosterController_boosterController_two_booster()
        {
            Log.Info("Sending event boosterController boosterController_two_booster");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"));
            });
        }

        public void boosterController_boosterController_two_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_two_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"));
                });
            }
            else
            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_two_booster"));
            }
        }


        public void boosterController_boosterController_no_booster()
        {
            Log.Info("Sending event boosterController boosterController_no_booster");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"));
            });
        }

        public void boosterController_boosterController_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_no_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"));
                });
            }
            else
            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_no_booster"));
            }
        }


        public void boosterController_boosterController_booster()
        {
            Log.Info("Sending event boosterController boosterController_booster");

            ContextMarshaller.MarshalAsync(Game, () =>

            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"));
            });
        }

        public void boosterController_boosterController_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boosterController boosterController_booster");
                ContextMarshaller.Marshal(Game, () =>
                {
                _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"));
                });
            }
            else
            {
            _boosterController.StateMachine.SendEvent(new ParamEvent<string>("boosterController_booster"));
            }
        }


        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) closeBtnClicked();
        }

        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null) buyBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;

            base.Dispose(disposing);
        }
    }
}
