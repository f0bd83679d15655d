/*
 * Wraps a loaded layout node as a popup view with an OK button, its label and a close button. The
 * constructor adopts the root as a child with the same bounds, then InitializeComponent finds each
 * part by name and routes each button's Clicked to a public event. A missing part throws during
 * construction, before any handler is attached, and Dispose detaches both handlers before base
 * disposal.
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
    public class UnableToConnectFBViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UnableToConnectFBViewBase");

        #endregion

        protected Node _root;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// root.Game and root.ContentManager are read before the body runs, so a null root throws
        /// before anything is logged.
        /// </summary>
        public UnableToConnectFBViewBase(Node root)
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
        /// The BtnName search starts at _okBtn, not _root, so only a label inside the OK button
        /// satisfies it.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        public event Action OkBtnClicked;

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            // Reading the delegate into a local before the null test means a subscriber removed
            // between the test and the call cannot make the call hit null.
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
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null guards let Dispose run without throwing for any field that was never
            // assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
