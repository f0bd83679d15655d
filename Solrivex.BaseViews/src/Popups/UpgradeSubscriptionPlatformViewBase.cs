/*
 * Wraps a loaded layout node as a popup with three buttons: ask support, OK and close. The
 * constructor adopts the root with its bounds and finds each button and the OK button's label by
 * name, throwing on the first one missing. Each button's Clicked then goes to a handler that logs
 * and raises a matching public event. Dispose undoes the three subscriptions before base disposal.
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
    public class UpgradeSubscriptionPlatformViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UpgradeSubscriptionPlatformViewBase");

        #endregion

        protected Node _root;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// root supplies Game and ContentManager to the base constructor, so a null root throws
        /// before the log line runs.
        /// </summary>
        public UpgradeSubscriptionPlatformViewBase(Node root)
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
        /// BtnName is searched under _okBtn only, and the other three searches start at _root.
        /// Subscriptions follow all four checks, so a failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        public event Action AskSupportBtnClicked;

        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            var handler = AskSupportBtnClicked;
            // The handler is copied to a local before the null test, so a subscriber removed
            // between the test and the call cannot cause a null call.
            if (handler != null) handler();
        }

        public event Action OkBtnClicked;

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            var handler = OkBtnClicked;
            if (handler != null) handler();
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = CloseBtnClicked;
            if (handler != null) handler();
        }


        #region Dispose
        
        /// <summary>
        /// Each unsubscribe is guarded by a null check so Dispose works even when a field was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
