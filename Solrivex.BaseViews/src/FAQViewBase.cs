/*
 * Wraps the FAQ screen's node tree. It looks up Slider, FAQItemsHolder and CloseBtn directly under
 * the root, throws ViewVerificationException if any is missing, and re-raises close-button clicks
 * as CloseBtnClicked. Dispose removes that subscription.
 */
#region

using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class FAQViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FAQViewBase>();

        protected Node _root;
        protected Node _slider;
        protected Node _fAQItemsHolder;
        protected ButtonNode _closeBtn;

        #endregion

        #region Constructors

        /// <summary>
        /// Takes Game, ContentManager and BoundingRect from root, so the wrapper matches the
        /// wrapped tree.
        /// </summary>
        public FAQViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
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

        #endregion

        #region Private/Internal/Protected methods

        /// <summary>
        /// All three searches start at root. The click handler is attached only after every lookup
        /// succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _slider = _root.BfSearch<Node>("Slider");
            if (_slider == null)
            {
                throw new ViewVerificationException("Can not find field _slider");
            }


            _fAQItemsHolder = _root.BfSearch<Node>("FAQItemsHolder");
            if (_fAQItemsHolder == null)
            {
                throw new ViewVerificationException("Can not find field _fAQItemsHolder");
            }


            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }


            this._closeBtn.Clicked += OnCloseBtnClicked;
        }

        public event Action CloseBtnClicked;

        /// <summary>
        /// With no subscribers only the log entry is written. An override without the base call
        /// stops the event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The guard covers the case where CloseBtn was never found.
            if (_closeBtn != null)
            {
                this._closeBtn.Clicked -= OnCloseBtnClicked;
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
