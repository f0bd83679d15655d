/*
 * Wraps a scene subtree as a view with two required buttons, OkBtn and InfoBtn, and re-exposes
 * their clicks as the OkBtnClicked and InfoBtnClicked events. The constructor attaches the root,
 * finds both buttons and subscribes to their Clicked events. Dispose removes those subscriptions
 * before calling the base.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using System;
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_autocompensation_inboxViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_autocompensation_inboxViewBase");

        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        protected ButtonNode _okBtn;

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        protected ButtonNode _infoBtn;

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        public event Action OkBtnClicked;

        public event Action InfoBtnClicked;

        public RubyRushItemsruby_rush_golden_pass_autocompensation_inboxViewBase(Node root) :
            base(root.Game, root.ContentManager)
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
        /// Throws on the first button not found. Handlers are attached only after both lookups
        /// succeed, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Virtual, so a subclass can change what a click does. The event is raised only when it
        /// has a subscriber; with none, the click is just logged.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks cover a button field that was never assigned because its lookup
            // threw.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
    }
}
