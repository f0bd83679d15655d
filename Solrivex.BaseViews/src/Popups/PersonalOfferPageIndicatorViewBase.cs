/*
 * Wraps a loaded node tree as a page indicator view built around one named button. The constructor
 * copies the tree's bounds, adds the tree as a child and finds the button, throwing
 * ViewVerificationException if it is absent. A click on the button is forwarded through an
 * overridable handler to the public IndicatorBtnClicked event. Dispose detaches that handler
 * again.
 */
using System;

using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;


namespace Solrivex.BaseViews.Popups {
    public class PersonalOfferPageIndicatorViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferPageIndicatorViewBase");
        #region Constructors

        public PersonalOfferPageIndicatorViewBase(Node root)
            : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            this.AddChild(root);

            InitializeComponent(root);
        }

        #endregion

        #region Event handling methods

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region Protected members

        protected Node _root;
        protected ButtonNode _indicatorBtn;

        /// <summary>
        /// Raised on each indicator button click, and only if at least one subscriber is attached.
        /// </summary>
        public event Action IndicatorBtnClicked;

        #endregion

        #region Protected methods

        /// <summary>
        /// The click handler is attached only after the button is found; if the lookup throws,
        /// nothing is subscribed.
        /// </summary>
        void InitializeComponent(Node root) {
            _root = root;
            _indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
            if (_indicatorBtn == null) {
                throw new ViewVerificationException("Can not find field _indicatorBtn");
            }

            _indicatorBtn.Clicked += OnIndicatorBtnClicked;
        }

        protected virtual void OnIndicatorBtnClicked() {
             Log.Info("IndicatorBtnClicked");


             if (IndicatorBtnClicked != null) {
                 IndicatorBtnClicked();
             }
        }

        /// <summary>
        /// The null check keeps Dispose from failing when _indicatorBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");

			if (_indicatorBtn != null) {
             	_indicatorBtn.Clicked -= OnIndicatorBtnClicked;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
