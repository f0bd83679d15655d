/*
 * Turns a named popup layout into a view exposing support, OK and close clicks as events, binding
 * in the order support button, OK button, the OK button's BtnName label, then close button.
 * Construction copies the root's bounds, parents the root under this node and binds, throwing
 * ViewVerificationException when a named child is absent. Click handlers log at Info level and
 * raise their event only if someone has subscribed; Dispose unhooks them from the buttons.
 */
using System;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
    public class TransactionProcessViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TransactionProcessViewBase");

        protected Node _root;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        public event Action AskSupportBtnClicked;

        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;

        /// <summary>
        /// The root is parented before binding; a null root fails at the base constructor call,
        /// where root.Game is read, before any of this body runs.
        /// </summary>
        public TransactionProcessViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null)
            {
                throw new ViewVerificationException("Can not find field _askSupportBtn");
            }

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }

            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            if( AskSupportBtnClicked != null )
            {
                AskSupportBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if( OkBtnClicked != null )
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if( CloseBtnClicked != null )
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Unhooks in the same order as binding; a button left null by a failed lookup is skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_askSupportBtn != null)
            {
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            }
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
