/*
 * Wraps a compensation dialog's node tree. The constructor resolves one text node and two buttons
 * by name, throwing ViewVerificationException if any is missing, and wires both buttons' Clicked
 * events to the public CloseBtnClicked and OkBtnClicked events. Dispose removes both handlers
 * before base disposal.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using Pulse;
using MetroLog;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews {
    public class PlinGoItemsplinko_balls_compensationViewBase : Node {
        protected Node _root;
        protected BitmapTextNode _amount;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;

        public PlinGoItemsplinko_balls_compensationViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            this.AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in order: amount, CloseBtn, OkBtn, all directly from root. Handlers are
        /// attached only after all three are found, so a failed lookup leaves no subscriptions
        /// behind.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (null == _amount) throw new ViewVerificationException("Can not find field _amount");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (null == _closeBtn) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (null == _okBtn) throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Each click is logged, but CloseBtnClicked fires only when it has a subscriber.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if (null != CloseBtnClicked) CloseBtnClicked();
        }
        /// <summary>
        /// Mirrors OnCloseBtnClicked for the OK button. The two paths are independent, so one click
        /// raises only one of the two events.
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if (null != OkBtnClicked) OkBtnClicked();
        }

        /// <summary>
        /// Each button is checked separately so that disposal still detaches whichever handler
        /// exists when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

            if (null != _closeBtn) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (null != _okBtn) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoItemsplinko_balls_compensationViewBase");
    }
}
