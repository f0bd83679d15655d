/*
 * Wraps a loaded popup node tree as a view that finds its AskSupportBtn, OkBtn and CloseBtn by
 * name and re-raises their clicks as public events. The constructor copies the root's bounds, adds
 * the root as a child and then binds the named children, so a layout lacking any of them makes
 * construction throw ViewVerificationException. Each click handler logs and then raises its event,
 * and Dispose detaches the handlers that binding attached.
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
    public class TransactionFailedViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TransactionFailedViewBase");

        protected Node _root;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        public event Action AskSupportBtnClicked;

        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;

        public TransactionFailedViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// BtnName is searched under the OK button rather than the root, so it must sit inside that
        /// button's subtree; no click handler is attached until all four lookups have passed.
        /// </summary>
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

            // With no subscriber the click is only logged; an override that skips this base call
            // raises no event.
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

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // A button whose field was never set is skipped, which is the case when binding threw
            // before reaching it.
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
