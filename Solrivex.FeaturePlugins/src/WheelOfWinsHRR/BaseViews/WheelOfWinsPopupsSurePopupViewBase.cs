/*
 * Popup view wrapper over a fixed scene tree. On construction it takes game, content manager and
 * bounds from the given root, attaches it, and resolves Modes, which holds buyBtn (with priceTxt
 * inside it), winType (with amount, winTxt and boosterHolder) and closeBtn. Any missing node
 * throws ViewVerificationException. Clicks on the two buttons surface as buyBtnClicked and
 * closeBtnClicked, show and hide go to the Modes state machine, winType_booster and winType_coins
 * go to the winType state machine, and Dispose detaches both click handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public class WheelOfWinsPopupsSurePopupViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot => _root;

        protected Node _modes;
        public Node Modes => _modes;

        protected ButtonNode _buyBtn;
        public ButtonNode BuyBtn => _buyBtn;

        /// <summary>
        /// Found inside buyBtn rather than directly under Modes, so it moves with the button in the
        /// scene.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        public BitmapTextNode PriceTxt => _priceTxt;

        protected Node _winType;
        public Node WinType => _winType;

        /// <summary>
        /// Looked up under winType, as are winTxt and boosterHolder.
        /// </summary>
        protected BitmapTextNode _amount;
        public BitmapTextNode Amount => _amount;

        protected BitmapTextNode _winTxt;
        public BitmapTextNode WinTxt => _winTxt;

        protected Node _boosterHolder;
        public Node BoosterHolder => _boosterHolder;

        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;

        #region Constructor
        /// <summary>
        /// The root must be non-null since its Game and ContentManager go to the base constructor;
        /// all eight lookups run after AddChild, so any failure throws with the root already
        /// attached.
        /// </summary>
        public WheelOfWinsPopupsSurePopupViewBase(Node root) 
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Overrides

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
        #endregion

        #region Initialize

        /// <summary>
        /// Both events are raised only from the virtual click handlers below; with no subscribers a
        /// click is just logged.
        /// </summary>
        public event Action buyBtnClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// Lookup order matters: priceTxt needs buyBtn, and amount, winTxt and boosterHolder need
        /// winType, so each parent is verified before its children are searched. The click handlers
        /// are attached last, only after every node has been found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");

            _winType = _modes.BfSearch<Node>("winType");
            if (_winType == null) throw new ViewVerificationException("Can not find field _winType");

            _amount = _winType.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            _winTxt = _winType.BfSearch<BitmapTextNode>("winTxt");
            if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");

            _boosterHolder = _winType.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _buyBtn.Clicked += OnbuyBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked; 
        }

        #endregion

        #region Unsafe methods

        /// <summary>
        /// Hands the hide event to MarshalAsync with the Game; the _Sync variant uses Marshal, or
        /// with marshal false sends directly from the calling thread without logging.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as hide, with the "show" event string.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Targets the winType state machine, not Modes, with the "winType_booster" event; the
        /// _Sync form follows the same marshal switch as the Modes methods.
        /// </summary>
        public void winType_winType_booster()
        {
            Log.Info("Sending event winType winType_booster");
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster")));
        }
        public void winType_winType_booster_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winType winType_booster");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_booster"));
            }
        }

        /// <summary>
        /// Counterpart to the booster methods, sending "winType_coins" to the same winType state
        /// machine.
        /// </summary>
        public void winType_winType_coins()
        {
            Log.Info("Sending event winType winType_coins");
            ContextMarshaller.MarshalAsync(Game, () => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins")));
        }
        public void winType_winType_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event winType winType_coins");
                ContextMarshaller.Marshal(Game, () => _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins")));
            }
            else
            {
                _winType.StateMachine.SendEvent(new ParamEvent<string>("winType_coins"));
            }
        }

        /// <summary>
        /// Static, so a single logger is shared across instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WheelOfWinsPopupsSurePopupViewBase));
        #endregion

        /// <summary>
        /// Virtual; an override that skips the base call means buyBtnClicked is never raised.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            buyBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same contract as the buy handler, for closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Both handlers are removed so neither button keeps a reference to this view; the null
        /// checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
