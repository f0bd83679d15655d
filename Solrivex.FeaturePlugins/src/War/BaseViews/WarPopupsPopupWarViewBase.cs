/*
 * Wraps a popup scene whose only required part is okBtn. The constructor takes Game and
 * ContentManager from root, copies its bounds, adds it as a child, and then finds okBtn under it,
 * throwing ViewVerificationException if it is absent. Clicks are relayed to okBtnClicked, and
 * Dispose removes that relay.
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
    public class WarPopupsPopupWarViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _okBtn;

        #region Public members

        public Node SceneRoot { get { return _root; } }
        public ButtonNode OkBtn { get { return _okBtn; } }

        #endregion


        #region Events

        /// <summary>
        /// Event emitted when a mouse or finger is released from okBtn.
        /// </summary>
        public event Action okBtnClicked;

        #endregion


        public WarPopupsPopupWarViewBase(Node root)
            : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// okBtn is the only lookup, and its handler is attached only after it is found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn"); 

            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Subscribers to okBtnClicked are reached only through this method, so an override that
        /// skips the base call silences them.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null check covers construction that stopped at the failed lookup.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupWarViewBase"); 

    }
}
