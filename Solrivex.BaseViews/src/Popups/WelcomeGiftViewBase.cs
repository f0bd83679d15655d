/*
 * Wraps a loaded layout node as a popup holding a close button, a coins text node and a second
 * button. All three are found by name from the root during construction, and both buttons' clicks
 * are routed to public events. Dispose detaches the two handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    // ReSharper disable once CheckNamespace
    // ReSharper disable once InconsistentNaming
    public class WelcomeGiftViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WelcomeGiftViewBase");

        #endregion

        protected Node _root;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// The coins text is checked to exist but nothing here writes to it. Being protected, it is
        /// left for subclasses to fill in.
        /// </summary>
        protected BitmapTextNode _coinsText;
        protected ButtonNode _button;

        public WelcomeGiftViewBase(Node root)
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
        /// Unlike the popups whose button label is looked up inside the button, all three searches
        /// here start at _root. The first missing name throws before any handler is attached.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _button = _root.BfSearch<ButtonNode>("Button");
            if (_button == null) throw new ViewVerificationException("Can not find field _button");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _button.Clicked += OnButtonClicked;
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = CloseBtnClicked;
            if (handler != null) handler();
        }

        public event Action ButtonClicked;

        protected virtual void OnButtonClicked()
        {
            Log.Info("ButtonClicked");

            // Reading the delegate into a local keeps the null test and the call on the same
            // value.
            var handler = ButtonClicked;
            if (handler != null) handler();
        }


        #region Dispose
        
        /// <summary>
        /// The null guards let Dispose run without throwing for any button that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_button != null) _button.Clicked -= OnButtonClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
