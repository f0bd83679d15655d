/*
 * Wraps an inbox popup tree that holds a compensation text and close, ok and info buttons, each
 * looked up by name, with ViewVerificationException thrown for the first one missing. Each
 * button's click is logged and forwarded to its own event, and Dispose removes the three handlers
 * before the base node is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationBWEpicInboxViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Only the ok button is exposed; the text node and the close and info buttons are
        /// reachable only by subclasses, through the protected fields.
        /// </summary>
        public ButtonNode OkBtn
        {
            get
            {
                return this._okBtn;
            }
        }


        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;


        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationBWEpicInboxViewBase");


        public CompensationBWEpicInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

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
        /// Lookups run in the order text, close, ok, info, all searched directly under root, and
        /// the handlers are attached only once every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;

            _compensationText = root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
            {
                throw new ViewVerificationException("Can not find field _compensationText");
            }
            _closeBtn = root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _infoBtn = root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            this._closeBtn.Clicked += OnCloseBtnClicked;
            this._okBtn.Clicked += OnOkBtnClicked;
            this._infoBtn.Clicked += OnInfoBtnClicked;
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// If an override skips the base call, OkBtnClicked is never raised; with no subscriber,
        /// the click is only logged.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
