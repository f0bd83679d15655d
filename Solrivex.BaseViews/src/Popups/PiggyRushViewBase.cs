/*
 * Wraps a loaded layout node as the piggy rush popup view. The constructor adopts the root,
 * resolves its named elements in a fixed order, and wires five button Clicked handlers to virtual
 * methods that log and raise matching public events. Read-only properties expose some of the
 * resolved nodes so callers can update text, progress and indicators. scene_info and scene_default
 * post state machine events to the "scene" node through the game's context marshaller. Dispose
 * removes the same five handlers before base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View over a loaded piggy rush layout. Construction throws ViewVerificationException at the
    /// first named element it cannot find, so a constructed view always holds every field below.
    /// </summary>
    public class PiggyRushViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PiggyRushViewBase");

        /// <summary>
        /// The first field assigned in InitializeComponent, so it is already set when a later
        /// lookup throws.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The parent for most lookups and the target of both state machine events.
        /// </summary>
        protected Node _scene;
        protected ButtonNode _backBtn;
        protected BitmapTextNode _winCounterText;
        protected ButtonNode _pigBtn;
        protected Node _fullIndicator;
        /// <summary>
        /// Neither this field nor _priceText has a property, so they are reachable only from
        /// subclasses.
        /// </summary>
        protected BitmapTextNode _moreCoinsText;
        protected Node _content;
        protected BitmapTextNode _loyaltyPoints;
        protected BitmapTextNode _winText;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched under _buyBtn rather than _content, so the price label must sit inside the buy
        /// button in the layout.
        /// </summary>
        protected BitmapTextNode _priceText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _rushMultiplierText;
        protected ProgressBarNode _piggyProgress;
        protected Node _piggyBankTouch;

        /// <summary>
        /// Returns the layout root passed to the constructor, which is a child of this view, not
        /// the view itself.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Scene
        {
            get { return _scene; }
        }

        public BitmapTextNode WinCounterText
        {
            get { return _winCounterText; }
        }

        public Node FullIndicator
        {
            get { return _fullIndicator; }
        }

        public BitmapTextNode LoyaltyPoints
        {
            get { return _loyaltyPoints; }
        }

        public BitmapTextNode WinText
        {
            get { return _winText; }
        }

        public BitmapTextNode RushMultiplierText
        {
            get { return _rushMultiplierText; }
        }

        public ProgressBarNode PiggyProgress
        {
            get { return _piggyProgress; }
        }

        public Node PiggyBankTouch
        {
            get { return _piggyBankTouch; }
        }

        #region Events
        
        /// <summary>
        /// Each event is raised synchronously inside the button's Clicked call, through the
        /// matching virtual handler.
        /// </summary>
        public event Action BackBtnClicked;
        public event Action PigBtnClicked;
        public event Action BuyBtnClicked;
        public event Action CloseBtnClicked;
        public event Action InfoBtnClicked;
        #endregion
        
        /// <summary>
        /// The view copies the root's bounds and adopts the root as its child.
        /// </summary>
        public PiggyRushViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            
            AddChild(root);

            // Lookups run after AddChild, and each element is searched under its parent node, so a
            // missing parent ("scene", "Content", "BuyBtn") fails before its children are
            // searched.
            InitializeComponent(root);
        }

        #region Lifecycle

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Both lifecycle overrides only trace and then defer to the base node.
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

            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_scene"));
            }

            _backBtn = _scene.BfSearch<ButtonNode>("BackBtn");
            if (_backBtn == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_backBtn"));
            }

            _winCounterText = _scene.BfSearch<BitmapTextNode>("winCounterText");
            if (_winCounterText == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_winCounterText"));
            }

            _pigBtn = _scene.BfSearch<ButtonNode>("PigBtn");
            if (_pigBtn == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_pigBtn"));
            }

            _fullIndicator = _scene.BfSearch<Node>("FullIndicator");
            if (_fullIndicator == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_fullIndicator"));
            }

            _moreCoinsText = _scene.BfSearch<BitmapTextNode>("MoreCoinsText");
            if (_moreCoinsText == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_moreCoinsText"));
            }

            _content = _scene.BfSearch<Node>("Content");
            if (_content == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_content"));
            }

            _loyaltyPoints = _content.BfSearch<BitmapTextNode>("LoyaltyPoints");
            if (_loyaltyPoints == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_loyaltyPoints"));
            }

            _winText = _content.BfSearch<BitmapTextNode>("winText");
            if (_winText == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_winText"));
            }

            _buyBtn = _content.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_buyBtn"));
            }

            _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_priceText"));
            }

            _closeBtn = _content.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_closeBtn"));
            }

            _infoBtn = _content.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_infoBtn"));
            }

            _rushMultiplierText = _scene.BfSearch<BitmapTextNode>("RushMultiplierText");
            if (_rushMultiplierText == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_rushMultiplierText"));
            }

            _piggyProgress = _scene.BfSearch<ProgressBarNode>("PiggyProgress");
            if (_piggyProgress == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_piggyProgress"));
            }

            _piggyBankTouch = _scene.BfSearch<Node>("PiggyBankTouch");
            if (_piggyBankTouch == null)
            {
                throw new ViewVerificationException(string.Format("Can not find field {0}", "_piggyBankTouch"));
            }

            _backBtn.Clicked += OnBackBtnClicked;
            _pigBtn.Clicked += OnPigBtnClicked;
            _buyBtn.Clicked += OnBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        #endregion

        #region State processing
    
        /// <summary>
        /// Sends "info" to the scene's state machine. The send is marshalled onto the game's
        /// context and may run later, so the state may not have changed when this returns.
        /// </summary>
        public void scene_info()
        {
            Log.Info("Sending event scene info");
            
            // The lambda reads _scene when the marshalled call runs, not when scene_info is
            // called.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("info"));
            });
        }
    
        /// <summary>
        /// Same as scene_info, but sends "default".
        /// </summary>
        public void scene_default()
        {
            Log.Info("Sending event scene default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
        }
    
        #endregion
    
        #region Event Handlers
    
        /// <summary>
        /// Overridable. An override that skips the base call stops BackBtnClicked from being
        /// raised. Nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void OnBackBtnClicked()
        {
            Log.Info("BackBtnClicked");
            
            BackBtnClicked?.Invoke();
        }
    
        /// <summary>
        /// Overridable. Skipping the base call suppresses PigBtnClicked.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
            Log.Info("PigBtnClicked");
            
            PigBtnClicked?.Invoke();
        }
    
        /// <summary>
        /// Overridable. Skipping the base call suppresses BuyBtnClicked.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
            Log.Info("BuyBtnClicked");
            
            BuyBtnClicked?.Invoke();
        }
    
        /// <summary>
        /// Follows the same pattern as the other handlers: skipping the base call suppresses
        /// CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            CloseBtnClicked?.Invoke();
        }
    
        /// <summary>
        /// Raises InfoBtnClicked only. It does not call scene_info, so switching the scene state is
        /// left to subscribers.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            
            InfoBtnClicked?.Invoke();
        }
        #endregion
    
        #region IDisposable implementation
        /// <summary>
        /// Unhooks every button handler so the buttons stop calling into a disposed view. The null
        /// checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
    
            // Handlers are attached only after every lookup succeeds, so after a failed
            // construction none of these buttons was hooked. Unhooking runs whether disposing is
            // true or false.
            if (_backBtn != null)
            {
                _backBtn.Clicked -= OnBackBtnClicked;
            }
    
            if (_pigBtn != null)
            {
                _pigBtn.Clicked -= OnPigBtnClicked;
            }
    
            if (_buyBtn != null)
            {
                _buyBtn.Clicked -= OnBuyBtnClicked;
            }
    
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
    
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }
    
            base.Dispose(disposing);
        }
        #endregion
    }
}
