/*
 * Wraps a popup node tree that has five text lines and close, ask-support and OK buttons. Each
 * named node is resolved at construction, and a missing node throws ViewVerificationException.
 * Button clicks go to protected virtual handlers that log and invoke the matching delegate.
 * Dispose detaches the three handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class SkipTransactionInProcessViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SkipTransactionInProcessViewBase");

        protected Node _root;
        protected BitmapTextNode _line5;
        protected BitmapTextNode _line4;
        protected BitmapTextNode _line3;
        protected BitmapTextNode _line2;
        protected BitmapTextNode _line1;
        protected ButtonNode _closeBtn;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Looked up under _okBtn rather than _root, so the label belongs to the OK button.
        /// </summary>
        protected BitmapTextNode _btnName;

        /// <summary>
        /// As in the constructor above it, the root is attached and its bounds are copied before
        /// any lookup can throw.
        /// </summary>
        public SkipTransactionInProcessViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// The lookups run in listed order and stop at the first missing node. Handlers are wired
        /// only after all nine lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _line5 = _root.BfSearch<BitmapTextNode>("Line5");
            if (_line5 == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _line5");
            _line4 = _root.BfSearch<BitmapTextNode>("Line4");
            if (_line4 == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _line4");
            _line3 = _root.BfSearch<BitmapTextNode>("Line3");
            if (_line3 == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _line3");
            _line2 = _root.BfSearch<BitmapTextNode>("Line2");
            if (_line2 == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _line2");
            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _line1");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == default(ButtonNode))
                throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == default(BitmapTextNode))
                throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        private Action AskSupportBtnClicked;

        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            AskSupportBtnClicked?.Invoke();
        }

        public event Action OkBtnClicked;

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }


        /// <summary>
        /// Each handler removal is guarded by a null check and runs before base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_askSupportBtn != null)
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
