/*
 * Wraps a prepared root node, finds the BoostBtn button inside it and republishes that button's
 * clicks as the BoostBtnClicked event. The constructor adopts the root's bounds and adds it as a
 * child before the lookup; Dispose detaches the handler again so the button no longer calls into
 * this view.
 */
namespace Solrivex.BaseViews.Panels.TurboWins
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class TurboWins_webViewBase : Node
    {
        private static readonly ILogger Log;
        protected ButtonNode _boostBtn;
        public event System.Action BoostBtnClicked;

        protected Node _root;

        public TurboWins_webViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Throws ViewVerificationException when the root has no ButtonNode named BoostBtn, so a
        /// view built from an unsuitable layout fails at construction.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _boostBtn = _root.BfSearch<ButtonNode>("BoostBtn");
            if (_boostBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boostBtn");
            _boostBtn.Clicked += OnBoostBtnClicked;
        }

        static TurboWins_webViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboWins_webViewBase");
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

        protected virtual void OnBoostBtnClicked()
        {
            Log.Info("BoostBtnClicked");
            // With no subscribers the click is only logged.
            if (BoostBtnClicked != null)
            {
                BoostBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_boostBtn != null)
            {
                _boostBtn.Clicked -= OnBoostBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
