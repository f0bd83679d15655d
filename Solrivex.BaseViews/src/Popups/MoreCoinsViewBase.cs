/*
 * Wraps a loaded scene root as a popup view. The constructor adds that root as a child and takes
 * its bounds, then uses BfSearch to look up named elements and stores them in protected fields. It
 * throws ViewVerificationException at the first element it cannot find. Five buttons report their
 * Clicked events through virtual handlers, which log and then raise matching public events.
 * scene_info and scene_default send string events to the scene node's state machine through
 * ContextMarshaller, and Dispose detaches the button handlers before base disposal.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses get every resolved element through the protected fields and can override the
    /// click handlers. Outside code sees only the properties and events.
    /// </summary>
    public class MoreCoinsViewBase : Node
    {
        /// <summary>
        /// Logger named after the class: lifecycle steps log at Trace, while clicks and
        /// state-machine sends log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("MoreCoinsViewBase");

        /// <summary> SceneRoot element </summary>
        protected Node _root;
        /// <summary> Scene element </summary>
        protected Node _scene;
        /// <summary> WinCounter element </summary>
        protected BitmapTextNode _winCounterText;
        /// <summary> BackBtn element </summary>
        protected ButtonNode _backBtn;
        /// <summary> PigBtn element </summary>
        protected ButtonNode _pigBtn;
        /// <summary> FullIndicator element </summary>
        protected Node _fullIndicator;
        /// <summary> Content element </summary>
        protected Node _content;
        /// <summary> WinText element </summary>
        protected BitmapTextNode _winText;
        /// <summary> MoreCoinsText element </summary>
        protected BitmapTextNode _contentMoreCoinsText;
        /// <summary> LoyaltyPoints element </summary>
        protected BitmapTextNode _loyaltyPoints;
        /// <summary> NewWinText element </summary>
        protected BitmapTextNode _newWinText;
        /// <summary> BuyBtn element </summary>
        protected ButtonNode _buyBtn;
        /// <summary> PriceText element </summary>
        protected BitmapTextNode _priceText;
        /// <summary> CloseBtn element </summary>
        protected ButtonNode _closeBtn;
        /// <summary> InfoBtn element </summary>
        protected ButtonNode _infoBtn;
        /// <summary> PiggyProgress element </summary>
        protected ProgressBarNode _piggyProgress;
        /// <summary> MoreCoinsText element </summary>
        protected BitmapTextNode _sceneMoreCoinsText;
        /// <summary> PiggyBankTouch element </summary>
        protected Node _piggyBankTouch;

        /// <summary>
        /// These return fields filled in the constructor, and a failed lookup throws there, so they
        /// are non-null on any constructed instance. The buttons, _content, _priceText and both
        /// MoreCoinsText fields have no property.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Scene { get { return _scene; } }
        public BitmapTextNode WinCounterText { get { return _winCounterText; } }
        public Node FullIndicator { get { return _fullIndicator; } }
        public BitmapTextNode WinText { get { return _winText; } }
        public BitmapTextNode LoyaltyPoints { get { return _loyaltyPoints; } }
        public BitmapTextNode NewWinText { get { return _newWinText; } }
        public ProgressBarNode PiggyProgress { get { return _piggyProgress; } }
        public Node PiggyBankTouch { get { return _piggyBankTouch; } }

        #region Events

        /// <summary> Clicked event </summary>
        public event Action BackBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action PigBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action BuyBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action CloseBtnClicked;
        /// <summary> Clicked event </summary>
        public event Action InfoBtnClicked;
        #endregion //Events

        /// <summary>
        /// root must not be null, because the base call reads its Game and ContentManager before
        /// the body runs; the view shares both with it.
        /// </summary>
        public MoreCoinsViewBase (Node root) : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the loaded root's bounding rectangle, so it covers the same area
            // as the scene it holds.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);

            // Lookups run after root is attached, and any ViewVerificationException propagates out
            // of the constructor, so no instance exists with an unresolved element.
            InitializeComponent (root);
        }
        
        /// <summary>
        /// Adds a Trace entry and otherwise leaves initialization to Node.
        /// </summary>
        protected override void OnInitialize ()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize ();
        }


        protected override void OnDeinitialize ()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize ();
        }

        /// <summary>
        /// Each lookup starts from a parent found earlier. scene comes from root; most elements
        /// come from _scene; the texts and buttons in Content come from _content; PriceText comes
        /// from _buyBtn. Each result is null-checked at once, so the first missing name ends the
        /// method before any handler is attached.
        /// </summary>
        private void InitializeComponent (Node root)
        {
            _root = root;

            // Every later lookup starts at _scene or a node found from it, so this one must
            // succeed first.
            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null)
                throw new ViewVerificationException("Can not find field _scene");

            _winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
            if (_winCounterText == null)
                throw new ViewVerificationException("Can not find field _winCounterText");

            _backBtn = _scene.BfSearch<ButtonNode>("BackBtn");
            if (_backBtn == null)
                throw new ViewVerificationException("Can not find field _backBtn");

            _pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null)
                throw new ViewVerificationException("Can not find field _pigBtn");

            _fullIndicator = _scene.BfSearch<Node>("FullIndicator");
            if (_fullIndicator == null)
                throw new ViewVerificationException("Can not find field _fullIndicator");

            _content = _scene.BfSearch<Node>("Content");
            if (_content == null)
                throw new ViewVerificationException("Can not find field _content");

            // From here the search starts at _content, so these names must sit beneath the Content
            // node.
            _winText = _content.BfSearch<BitmapTextNode>("winText");
            if (_winText == null)
                throw new ViewVerificationException("Can not find field _winText");

            _contentMoreCoinsText = _content.BfSearch<BitmapTextNode>("MoreCoinsText");
            if (_contentMoreCoinsText == null)
                throw new ViewVerificationException("Can not find field _contentMoreCoinsText");

            _loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null)
                throw new ViewVerificationException("Can not find field _loyaltyPoints");

            _newWinText = _content.BfSearch<BitmapTextNode>("NewWinText");
            if (_newWinText == null)
                throw new ViewVerificationException("Can not find field _newWinText");

            _buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");

            // This search starts at the buy button itself, not at _content.
            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
                throw new ViewVerificationException("Can not find field _priceText");

            _closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");

            // The search goes back to starting at _scene for the last three elements.
            _piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null)
                throw new ViewVerificationException("Can not find field _piggyProgress");

            // MoreCoinsText was already resolved from _content. This second lookup starts from
            // _scene and stores its result in a separate field.
            _sceneMoreCoinsText = _scene.BfSearch<BitmapTextNode>("MoreCoinsText");
            if (_sceneMoreCoinsText == null)
                throw new ViewVerificationException("Can not find field _sceneMoreCoinsText");

            _piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null)
                throw new ViewVerificationException("Can not find field _piggyBankTouch");

            // Subscriptions are made only after every lookup passes, and Dispose removes these
            // same five.
            _backBtn.Clicked += OnBackBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Sends the string event "info" to the scene node's state machine. The send goes to
        /// ContextMarshaller.MarshalAsync with this view's Game rather than being made in the
        /// caller's code, and the log line is written when the request is made.
        /// </summary>
        public void scene_info()
        {
            Log.Info("Sending event scene info");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
            });
        }

        /// <summary>
        /// Same as scene_info, but the event carries the string "default".
        /// </summary>
        public void scene_default()
        {
            Log.Info("Sending event scene default");
            ContextMarshaller.MarshalAsync(this.Game, () =>
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }

        /// <summary>
        /// A subclass override that skips base.OnBackBtnClicked also stops BackBtnClicked from
        /// being raised. The other four handlers follow the same pattern.
        /// </summary>
        protected virtual void OnBackBtnClicked ()
        {
            Log.Info("BackBtnClicked");
            // The null test skips raising the event when nothing is subscribed, because invoking a
            // null delegate throws.
            if (BackBtnClicked != null)
                BackBtnClicked();
        }

        protected virtual void OnPigBtnClicked ()
        {
            Log.Info("PigBtnClicked");
            if (PigBtnClicked != null)
                PigBtnClicked();
        }

        protected virtual void OnBuyBtnClicked ()
        {
            Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null)
                BuyBtnClicked();
        }

        protected virtual void OnCloseBtnClicked ()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }

        protected virtual void OnInfoBtnClicked ()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
                InfoBtnClicked();
        }

        /// <summary>
        /// Each unsubscription is null-guarded, so Dispose does not throw for a button field that
        /// was never assigned. Base disposal runs last, after the handlers are detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_backBtn != null)
                _backBtn.Clicked -= OnBackBtnClicked;

            if (_pigBtn != null)
                _pigBtn.Clicked -= OnPigBtnClicked;

            if (_buyBtn != null)
                _buyBtn.Clicked -= OnBuyBtnClicked;

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
                        
            base.Dispose(disposing);
        }
    }
}
