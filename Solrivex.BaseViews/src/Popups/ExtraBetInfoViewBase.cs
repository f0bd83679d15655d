/*
 * Hosts a popup layout with two text nodes and a close button, and raises CloseBtnClicked when
 * that button is clicked. The constructor copies the layout's bounds, attaches it, resolves the
 * nodes and subscribes to the button. Dispose undoes the subscription.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class ExtraBetInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ExtraBetInfoViewBase");

        protected Node _root;
        /// <summary>
        /// Both bet text nodes are only located here and stay protected. Any value shown in them
        /// has to be written by a subclass.
        /// </summary>
        protected BitmapTextNode _valueBetText;
        protected BitmapTextNode _valueOverallBetText;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Occurs when close_btn1 in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   

        #region Node override

        public ExtraBetInfoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region Node override
        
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
        /// All three names must exist under root. The first one missing throws
        /// ViewVerificationException, and the click handler is attached only after every lookup has
        /// passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _valueBetText = _root.BfSearch<BitmapTextNode>("ValueBetText");
            if (_valueBetText == null)
            {
                throw new ViewVerificationException("Can not find field _valueBetText");
            }

            _valueOverallBetText = _root.BfSearch<BitmapTextNode>("ValueOverallBetText");
            if (_valueOverallBetText == null)
            {
                throw new ViewVerificationException("Can not find field _valueOverallBetText");
            }

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Occurs when close_btn1 in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // Skipping base in an override stops CloseBtnClicked from being raised.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                // The null check avoids a NullReferenceException when there are no subscribers.
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
            {
                // Removing the handler keeps the button from calling this view after disposal. The
                // guard covers an unassigned field.
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }     
        
        #endregion
    }
}
