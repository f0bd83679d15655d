/*
 * Wraps a scene node built elsewhere as an auto-spin panel. The constructor adopts the root's
 * bounds, adds the root as a child, then finds six named buttons under it and forwards each
 * button's Clicked to its own parameterless event. A subclass or owner subscribes to those events,
 * and no spin count is passed, so the pressed button is known only from which event fires. Every
 * lookup must succeed before any handler is attached, and Dispose detaches the handlers before the
 * base disposal runs.
 */
namespace Solrivex.BaseViews.Panels.Hud
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class AutoSpinPanelViewBase : Node
    {
        /// <summary>
        /// Assigned only in the static constructor, which C# runs before the first instance
        /// constructor, so the Trace call in the constructor can rely on it.
        /// </summary>
        private static readonly ILogger Log;
        /// <summary>
        /// Button fields are protected so subclasses can reach the found nodes; each is set once in
        /// InitializeComponent and read again in Dispose.
        /// </summary>
        protected ButtonNode _autoSpinBtnUnlim;
        protected ButtonNode _autoSpinBtn10;
        protected ButtonNode _autoSpinBtn25;
        protected ButtonNode _autoSpinBtn50;
        protected ButtonNode _autoSpinBtn100;
        protected ButtonNode _autoSpinBtn500;
        /// <summary>
        /// Plain Action events with no arguments; each stays null until someone subscribes, which
        /// is why the handlers test for null.
        /// </summary>
        public event System.Action AutoSpinBtnUnlimClicked;
        public event System.Action AutoSpinBtn10Clicked;
        public event System.Action AutoSpinBtn25Clicked;
        public event System.Action AutoSpinBtn50Clicked;
        public event System.Action AutoSpinBtn100Clicked;
        public event System.Action AutoSpinBtn500Clicked;

        protected Node _root;

        /// <summary>
        /// root must not be null: its Game and ContentManager are read in the base call, so a null
        /// root throws before the body runs.
        /// </summary>
        public AutoSpinPanelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied from root before it is added, so this wrapper occupies the
            // same rectangle as the content it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so root is already a child when a lookup fails and the
            // exception leaves the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// All six lookups come before any subscription, so the first missing name throws a
        /// ViewVerificationException naming the field, and no handler has been attached yet.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _autoSpinBtnUnlim = _root.BfSearch<ButtonNode>("AutoSpinBtnUnlim");
            if (_autoSpinBtnUnlim == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtnUnlim");
            _autoSpinBtn10 = _root.BfSearch<ButtonNode>("AutoSpinBtn10");
            if (_autoSpinBtn10 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn10");
            _autoSpinBtn25 = _root.BfSearch<ButtonNode>("AutoSpinBtn25");
            if (_autoSpinBtn25 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn25");
            _autoSpinBtn50 = _root.BfSearch<ButtonNode>("AutoSpinBtn50");
            if (_autoSpinBtn50 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn50");
            _autoSpinBtn100 = _root.BfSearch<ButtonNode>("AutoSpinBtn100");
            if (_autoSpinBtn100 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn100");
            _autoSpinBtn500 = _root.BfSearch<ButtonNode>("AutoSpinBtn500");
            if (_autoSpinBtn500 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _autoSpinBtn500");
            _autoSpinBtnUnlim.Clicked += OnAutoSpinBtnUnlimClicked;
            _autoSpinBtn10.Clicked += OnAutoSpinBtn10Clicked;
            _autoSpinBtn25.Clicked += OnAutoSpinBtn25Clicked;
            _autoSpinBtn50.Clicked += OnAutoSpinBtn50Clicked;
            _autoSpinBtn100.Clicked += OnAutoSpinBtn100Clicked;
            _autoSpinBtn500.Clicked += OnAutoSpinBtn500Clicked;
        }

        /// <summary>
        /// One logger shared by every instance and named after this class.
        /// </summary>
        static AutoSpinPanelViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("AutoSpinPanelViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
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
        /// Logs the click, then raises AutoSpinBtnUnlimClicked only when it has subscribers.
        /// </summary>
        protected virtual void OnAutoSpinBtnUnlimClicked()
        {
            Log.Info("AutoSpinBtnUnlimClicked");
            if (AutoSpinBtnUnlimClicked != null)
            {
                AutoSpinBtnUnlimClicked();
            }
        }

        /// <summary>
        /// The count buttons below (10, 25, 50, 100, 500) follow the same pattern. Each raises its
        /// own event, so subscribers get the choice from which event fires and no count is passed
        /// as an argument.
        /// </summary>
        protected virtual void OnAutoSpinBtn10Clicked()
        {
            Log.Info("AutoSpinBtn10Clicked");
            if (AutoSpinBtn10Clicked != null)
            {
                AutoSpinBtn10Clicked();
            }
        }

        protected virtual void OnAutoSpinBtn25Clicked()
        {
            Log.Info("AutoSpinBtn25Clicked");
            if (AutoSpinBtn25Clicked != null)
            {
                AutoSpinBtn25Clicked();
            }
        }

        protected virtual void OnAutoSpinBtn50Clicked()
        {
            Log.Info("AutoSpinBtn50Clicked");
            if (AutoSpinBtn50Clicked != null)
            {
                AutoSpinBtn50Clicked();
            }
        }

        protected virtual void OnAutoSpinBtn100Clicked()
        {
            Log.Info("AutoSpinBtn100Clicked");
            if (AutoSpinBtn100Clicked != null)
            {
                AutoSpinBtn100Clicked();
            }
        }

        protected virtual void OnAutoSpinBtn500Clicked()
        {
            Log.Info("AutoSpinBtn500Clicked");
            if (AutoSpinBtn500Clicked != null)
            {
                AutoSpinBtn500Clicked();
            }
        }

        /// <summary>
        /// Detaches all six handlers, each only if its button was assigned, and then calls the base
        /// last, so no auto-spin click can reach this view after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // A null button field is skipped, so a panel missing some buttons still disposes
            // without throwing.
            if (_autoSpinBtnUnlim != null)
            {
                _autoSpinBtnUnlim.Clicked -= OnAutoSpinBtnUnlimClicked;
            }

            if (_autoSpinBtn10 != null)
            {
                _autoSpinBtn10.Clicked -= OnAutoSpinBtn10Clicked;
            }

            if (_autoSpinBtn25 != null)
            {
                _autoSpinBtn25.Clicked -= OnAutoSpinBtn25Clicked;
            }

            if (_autoSpinBtn50 != null)
            {
                _autoSpinBtn50.Clicked -= OnAutoSpinBtn50Clicked;
            }

            if (_autoSpinBtn100 != null)
            {
                _autoSpinBtn100.Clicked -= OnAutoSpinBtn100Clicked;
            }

            if (_autoSpinBtn500 != null)
            {
                _autoSpinBtn500.Clicked -= OnAutoSpinBtn500Clicked;
            }

            // Called after every handler is detached, so the base tears down a node that no button
            // references.
            base.Dispose(disposing);
        }
    }
}
