/*
 * Wraps a loaded popup scene in a Node. The constructor adds the given root as a child, then
 * InitializeComponent finds each named part beneath it and throws ViewVerificationException as
 * soon as one is missing. Callers read the parts through read-only properties. They drive visual
 * states by sending string events to the state machines of Modes, closeBtn and prizeController.
 * They listen to closeBtnClicked and okBtnClicked, which relay the two buttons' Clicked events.
 * Dispose detaches those relays.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;


namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarPopupsPopupOutOfSpadesViewBase : Node
    {
        /// <summary>
        /// _root holds the scene passed to the constructor, and every other field is found beneath
        /// it. A constructed instance has every field non-null, because InitializeComponent throws
        /// on the first lookup that returns null.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _loyaltyTxt;
        protected BitmapTextNode _priceSpadesOnlyTxt;
        protected BitmapTextNode _priceTxt;
        protected BitmapTextNode _spadesOnlyTxt;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// _prizeController is looked up under _modes. The five fields after it are looked up under
        /// _prizeController, so those nodes must sit inside that subtree of the scene.
        /// </summary>
        protected Node _prizeController;
        /// <summary>
        /// _boosterAmount_1 and _boosterAmount are separate nodes whose names differ only by the
        /// suffix. Each field holds the node found by that exact name.
        /// </summary>
        protected BitmapTextNode _boosterAmount_1;
        protected BitmapTextNode _boosterAmount;
        protected Node _boosterHolder_1;
        protected BitmapTextNode _spadesTxt;
        protected Node _boosterHolder;
        protected BitmapTextNode _coinsTxt;

        #region Public members

        /// <summary>
        /// SceneRoot returns the root passed to the constructor, not this wrapper, which holds that
        /// root as a child.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
        public BitmapTextNode PriceSpadesOnlyTxt { get { return _priceSpadesOnlyTxt; } }
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }
        public BitmapTextNode SpadesOnlyTxt { get { return _spadesOnlyTxt; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public Node PrizeController { get { return _prizeController; } }
        public BitmapTextNode BoosterAmount_1 { get { return _boosterAmount_1; } }
        public BitmapTextNode BoosterAmount { get { return _boosterAmount; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public BitmapTextNode SpadesTxt { get { return _spadesTxt; } }
        public Node BoosterHolder { get { return _boosterHolder; } }
        public BitmapTextNode CoinsTxt { get { return _coinsTxt; } }

        #endregion


        #region Events

        /// <summary>
        /// Event emitted when a mouse or finger is released from closeBtn.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Event emitted when a mouse or finger is released from okBtn.
        /// </summary>
        public event Action okBtnClicked;

        #endregion


        /// <summary>
        /// Game and ContentManager are read from root in the base call, so a null root fails there,
        /// before any logging or lookup.
        /// </summary>
        public WarPopupsPopupOutOfSpadesViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copying the root's BoundingRect gives this wrapper the same extent as the scene it
            // holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run after AddChild, so if a part is missing the exception is thrown with
            // root already attached to this node.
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
        /// Parts are resolved in a fixed order: Modes under the root, then its children under
        /// _modes, then the prize parts under _prizeController. This way a parent is always found
        /// before anything is searched inside it. A null result throws at once, so fields later in
        /// the order stay unset. Button handlers are attached only after every lookup has
        /// succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes"); 

            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt"); 

            _priceSpadesOnlyTxt = _modes.BfSearch<BitmapTextNode>("priceSpadesOnlyTxt");
            if (_priceSpadesOnlyTxt == null) throw new ViewVerificationException("Can not find field _priceSpadesOnlyTxt"); 

            _priceTxt = _modes.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt"); 

            _spadesOnlyTxt = _modes.BfSearch<BitmapTextNode>("spadesOnlyTxt");
            if (_spadesOnlyTxt == null) throw new ViewVerificationException("Can not find field _spadesOnlyTxt"); 

            _timerTxt = _modes.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt"); 

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn"); 

            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn"); 

            _prizeController = _modes.BfSearch<Node>("prizeController");
            if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController"); 

            _boosterAmount_1 = _prizeController.BfSearch<BitmapTextNode>("boosterAmount_1");
            if (_boosterAmount_1 == null) throw new ViewVerificationException("Can not find field _boosterAmount_1"); 

            _boosterAmount = _prizeController.BfSearch<BitmapTextNode>("boosterAmount");
            if (_boosterAmount == null) throw new ViewVerificationException("Can not find field _boosterAmount"); 

            _boosterHolder_1 = _prizeController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1"); 

            _spadesTxt = _prizeController.BfSearch<BitmapTextNode>("spadesTxt");
            if (_spadesTxt == null) throw new ViewVerificationException("Can not find field _spadesTxt"); 

            _boosterHolder = _prizeController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder"); 

            _coinsTxt = _prizeController.BfSearch<BitmapTextNode>("coinsTxt");
            if (_coinsTxt == null) throw new ViewVerificationException("Can not find field _coinsTxt"); 

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Hands the 'default' event for the Modes state machine to Game.MarshalAsync. The lambda
        /// reads _modes when it runs, not when this method is called.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// With marshal true, the send goes through Game.Marshal and is logged. With marshal false,
        /// SendEvent runs directly on the calling thread and nothing is logged. Every _Sync method
        /// in this class has this shape.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends 'spades' to the same Modes state machine as the 'default' and 'show' methods.
        /// Which visual state follows is decided by that state machine, not by this class.
        /// </summary>
        public void Modes_spades()
        {
            Log.Info("Sending event Modes spades");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("spades")));
        }

        public void Modes_spades_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes spades");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("spades")));
            } else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("spades"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sound events go to closeBtn's own state machine rather than to Modes.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Unlike the Modes events, the prizeController event strings carry the controller's name
        /// as a prefix. Here the full string sent is 'prizeController_booster'.
        /// </summary>
        public void prizeController_prizeController_booster()
        {
            Log.Info("Sending event prizeController prizeController_booster");
            Game.MarshalAsync(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
        }

        public void prizeController_prizeController_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_booster");
                Game.Marshal(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
            } else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster"));
            }
        }

        public void prizeController_prizeController_two_booster()
        {
            Log.Info("Sending event prizeController prizeController_two_booster");
            Game.MarshalAsync(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two_booster")));
        }

        public void prizeController_prizeController_two_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_two_booster");
                Game.Marshal(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two_booster")));
            } else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_two_booster"));
            }
        }

        public void prizeController_prizeController_no_booster()
        {
            Log.Info("Sending event prizeController prizeController_no_booster");
            Game.MarshalAsync(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_no_booster")));
        }

        public void prizeController_prizeController_no_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController prizeController_no_booster");
                Game.Marshal(() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_no_booster")));
            } else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_no_booster"));
            }
        }

        /// <summary>
        /// Relays closeBtn.Clicked to closeBtnClicked, and the null check skips the call when
        /// nothing has subscribed. An override that does not call this base method stops the public
        /// event from firing.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Does the same for okBtn.Clicked and okBtnClicked, with the same effect if an override
        /// skips the base call.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Removes both relay handlers before base disposal, so the buttons no longer call into
        /// this view. The null checks cover fields left unset when construction stopped at a failed
        /// lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }

        /// <summary>
        /// A single static logger, named after the class, is shared by all instances. As a static
        /// field it is ready before the constructor's first Log.Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupOutOfSpadesViewBase"); 

    }
}
