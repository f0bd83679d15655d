/*
 * Wraps a scene subtree as a view with two required buttons, OkBtn and InfoBtn, whose clicks are
 * re-raised as OkBtnClicked and InfoBtnClicked. Construction attaches the root and resolves and
 * subscribes to both buttons. Dispose undoes the subscriptions before the base cleanup.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using System;
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsruby_rush_golden_pass_compensation_inboxViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_compensation_inboxViewBase");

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

        public RubyRushItemsruby_rush_golden_pass_compensation_inboxViewBase(Node root) :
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
        /// The lookups run before any subscription, so if either button is missing the exception
        /// leaves no handler attached.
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
        /// Subclasses may override this. Subscribers are invoked only when at least one exists, so
        /// an unobserved click just writes the Info line.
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

            // These checks guard against a button left null by a lookup that threw.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
    }
}
