/*
 * Builds the main HUD wrapper around a scene node: the node's bounds are adopted, the node becomes
 * a child, and ten controls are located by name, nine buttons and one CheckBoxNode. Each control's
 * Clicked is routed to a virtual handler that logs the click and raises a matching parameterless
 * event, so subscribers learn what was pressed only from which event fires. A missing control
 * stops construction with a ViewVerificationException, and Dispose removes the ten handlers before
 * handing off to the base.
 */
namespace Solrivex.BaseViews.Panels.Hud
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class HudViewBase : Node
    {
        /// <summary>
        /// Set only by the static constructor below; C# runs that before the instance constructor,
        /// so the first Trace call finds it assigned.
        /// </summary>
        private static readonly ILogger Log;
        protected ButtonNode _infoBtn;
        protected ButtonNode _tapCounterBtn;
        protected ButtonNode _gambleBtn;
        protected ButtonNode _payTableBtn;
        protected ButtonNode _valueBetDown;
        protected ButtonNode _valueBetUp;
        protected ButtonNode _maxbetBtn;
        protected ButtonNode _playBtn;
        /// <summary>
        /// The fast-spins control is the only one looked up as CheckBoxNode; it still exposes a
        /// Clicked event and is wired like the buttons.
        /// </summary>
        protected CheckBoxNode _fastSpinsCheckbox;
        protected ButtonNode _fullReelBtn;
        /// <summary>
        /// Events named gambleBtnClicked, maxbetBtnClicked and fullReelBtnClicked keep a lowercase
        /// start, matching the node names passed to the lookups, so subscribers must use them as
        /// spelled.
        /// </summary>
        public event System.Action InfoBtnClicked;
        public event System.Action TapCounterBtnClicked;
        public event System.Action gambleBtnClicked;
        public event System.Action PayTableBtnClicked;
        public event System.Action ValueBetDownClicked;
        public event System.Action ValueBetUpClicked;
        public event System.Action maxbetBtnClicked;
        public event System.Action PlayBtnClicked;
        public event System.Action FastSpinsCheckboxClicked;
        public event System.Action fullReelBtnClicked;

        protected Node _root;

        /// <summary>
        /// A null root throws before the body runs, because the base call reads root.Game and
        /// root.ContentManager.
        /// </summary>
        public HudViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are taken from root before it is added, so the wrapper and its content share
            // one rectangle.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Called after AddChild, so if a lookup throws, root has already been attached when
            // the exception leaves the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Lookups run in declaration order and stop at the first missing name, and the exception
        /// message names the field, e.g. a missing PayTableBtn node is reported as _payTableBtn. No
        /// handler is attached until all ten are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
            _tapCounterBtn = _root.BfSearch<ButtonNode>("TapCounterBtn");
            if (_tapCounterBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tapCounterBtn");
            _gambleBtn = _root.BfSearch<ButtonNode>("gambleBtn");
            if (_gambleBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gambleBtn");
            _payTableBtn = _root.BfSearch<ButtonNode>("PayTableBtn");
            if (_payTableBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _payTableBtn");
            _valueBetDown = _root.BfSearch<ButtonNode>("ValueBetDown");
            if (_valueBetDown == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _valueBetDown");
            _valueBetUp = _root.BfSearch<ButtonNode>("ValueBetUp");
            if (_valueBetUp == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _valueBetUp");
            _maxbetBtn = _root.BfSearch<ButtonNode>("maxbetBtn");
            if (_maxbetBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _maxbetBtn");
            _playBtn = _root.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playBtn");
            _fastSpinsCheckbox = _root.BfSearch<CheckBoxNode>("FastSpinsCheckbox");
            if (_fastSpinsCheckbox == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fastSpinsCheckbox");
            _fullReelBtn = _root.BfSearch<ButtonNode>("fullReelBtn");
            if (_fullReelBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fullReelBtn");
            _infoBtn.Clicked += OnInfoBtnClicked;
            _tapCounterBtn.Clicked += OnTapCounterBtnClicked;
            _gambleBtn.Clicked += OngambleBtnClicked;
            _payTableBtn.Clicked += OnPayTableBtnClicked;
            _valueBetDown.Clicked += OnValueBetDownClicked;
            _valueBetUp.Clicked += OnValueBetUpClicked;
            _maxbetBtn.Clicked += OnmaxbetBtnClicked;
            _playBtn.Clicked += OnPlayBtnClicked;
            _fastSpinsCheckbox.Clicked += OnFastSpinsCheckboxClicked;
            _fullReelBtn.Clicked += OnfullReelBtnClicked;
        }

        /// <summary>
        /// One logger shared by every instance, named after the class so HUD log lines can be
        /// filtered.
        /// </summary>
        static HudViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("HudViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnInitialize()
        {
            // Logged before the base call, so the trace line appears even if base initialization
            // throws.
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// Logs the click, then raises InfoBtnClicked only when it has subscribers, because
        /// invoking a null event throws.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The HUD handlers below follow the same pattern: log, then raise the matching event if
        /// subscribed.
        /// </summary>
        protected virtual void OnTapCounterBtnClicked()
        {
            Log.Info("TapCounterBtnClicked");
            if (TapCounterBtnClicked != null)
            {
                TapCounterBtnClicked();
            }
        }

        protected virtual void OngambleBtnClicked()
        {
            Log.Info("gambleBtnClicked");
            if (gambleBtnClicked != null)
            {
                gambleBtnClicked();
            }
        }

        protected virtual void OnPayTableBtnClicked()
        {
            Log.Info("PayTableBtnClicked");
            if (PayTableBtnClicked != null)
            {
                PayTableBtnClicked();
            }
        }

        /// <summary>
        /// Bet down and bet up raise separate events with no argument, so the subscriber decides
        /// the step size and the limits.
        /// </summary>
        protected virtual void OnValueBetDownClicked()
        {
            Log.Info("ValueBetDownClicked");
            if (ValueBetDownClicked != null)
            {
                ValueBetDownClicked();
            }
        }

        protected virtual void OnValueBetUpClicked()
        {
            Log.Info("ValueBetUpClicked");
            if (ValueBetUpClicked != null)
            {
                ValueBetUpClicked();
            }
        }

        /// <summary>
        /// Max bet raises its own event with no value; the bet amount it leads to is decided by the
        /// subscriber.
        /// </summary>
        protected virtual void OnmaxbetBtnClicked()
        {
            Log.Info("maxbetBtnClicked");
            if (maxbetBtnClicked != null)
            {
                maxbetBtnClicked();
            }
        }

        /// <summary>
        /// Play only raises PlayBtnClicked; this view starts nothing itself.
        /// </summary>
        protected virtual void OnPlayBtnClicked()
        {
            Log.Info("PlayBtnClicked");
            if (PlayBtnClicked != null)
            {
                PlayBtnClicked();
            }
        }

        /// <summary>
        /// Raised per click without the checkbox state, so subscribers must read or track that
        /// state themselves.
        /// </summary>
        protected virtual void OnFastSpinsCheckboxClicked()
        {
            Log.Info("FastSpinsCheckboxClicked");
            if (FastSpinsCheckboxClicked != null)
            {
                FastSpinsCheckboxClicked();
            }
        }

        protected virtual void OnfullReelBtnClicked()
        {
            Log.Info("fullReelBtnClicked");
            if (fullReelBtnClicked != null)
            {
                fullReelBtnClicked();
            }
        }

        /// <summary>
        /// Detaches all ten handlers, each only if its button was assigned, before the base
        /// disposes, so no HUD button calls into a disposed view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // A null field is skipped, so a HUD layout missing some buttons still disposes
            // cleanly.
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            if (_tapCounterBtn != null)
            {
                _tapCounterBtn.Clicked -= OnTapCounterBtnClicked;
            }

            if (_gambleBtn != null)
            {
                _gambleBtn.Clicked -= OngambleBtnClicked;
            }

            if (_payTableBtn != null)
            {
                _payTableBtn.Clicked -= OnPayTableBtnClicked;
            }

            if (_valueBetDown != null)
            {
                _valueBetDown.Clicked -= OnValueBetDownClicked;
            }

            if (_valueBetUp != null)
            {
                _valueBetUp.Clicked -= OnValueBetUpClicked;
            }

            if (_maxbetBtn != null)
            {
                _maxbetBtn.Clicked -= OnmaxbetBtnClicked;
            }

            if (_playBtn != null)
            {
                _playBtn.Clicked -= OnPlayBtnClicked;
            }

            if (_fastSpinsCheckbox != null)
            {
                _fastSpinsCheckbox.Clicked -= OnFastSpinsCheckboxClicked;
            }

            if (_fullReelBtn != null)
            {
                _fullReelBtn.Clicked -= OnfullReelBtnClicked;
            }

            // Called last, after every handler is removed from its button.
            base.Dispose(disposing);
        }
    }
}
