/*
 * Wraps a loaded scene subtree as a win popup view. The constructor adopts the root node, finds
 * the close and collect buttons, the prize text and the share checkbox by name, and throws
 * ViewVerificationException if any is missing. Clicks on the two buttons are forwarded through
 * protected virtual methods to the public CloseBtnClicked and CollectSubscribedPopupBtnClicked
 * events, and Dispose removes the subscriptions before the base class cleans up.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public class ChallengeWinViewBase : Node
    {
        // nodes:
        protected Node                  _root;
        protected ButtonNode            _closeBtn;
        protected ButtonNode            _collectSubscribedPopupBtn;
        protected BitmapTextNode        _prizeSubscribedPopupText;
        protected CheckBoxNode          _shareCheckbox;

        private Action                  ShareCheckboxClicked;

        // events:
        public event Action             CloseBtnClicked;
        public event Action             CollectSubscribedPopupBtnClicked;

        private static readonly ILogger Log = 
            LogManagerFactory.DefaultLogManager.GetLogger("ChallengeWinViewBase");

        // constructor:
        public ChallengeWinViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so the wrapper's rectangle matches the content it hosts.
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

        /// <summary>
        /// All four nodes are searched from the root, so their order here does not matter; handlers
        /// are attached only after every lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _collectSubscribedPopupBtn = _root.BfSearch<ButtonNode>("CollectSubscribedPopupBtn");
            if (_collectSubscribedPopupBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectSubscribedPopupBtn");
            }

            _prizeSubscribedPopupText = _root.BfSearch<BitmapTextNode>("PrizeSubscribedPopupText");
            if (_prizeSubscribedPopupText == null)
            {
                throw new ViewVerificationException("Can not find field _prizeSubscribedPopupText");
            }

            _shareCheckbox = _root.BfSearch<CheckBoxNode>("ShareCheckbox");
            if (_shareCheckbox == null)
            {
                throw new ViewVerificationException("Can not find field _shareCheckbox");
            }

            this._closeBtn.Clicked += OnCloseBtnClicked;
            this._collectSubscribedPopupBtn.Clicked += OnCollectSubscribedPopupBtnClicked;
            this._shareCheckbox.Clicked += OnShareCheckboxClicked;

        }

        #region View events

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = this.CloseBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnCollectSubscribedPopupBtnClicked()
        {
            Log.Info("CollectSubscribedPopupBtnClicked");

            // The delegate is read once into a local so an unsubscribe cannot null it between the
            // check and the call.
            var handler = this.CollectSubscribedPopupBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnShareCheckboxClicked()
        {
            Log.Info("ShareCheckboxClicked");

            var handler = this.ShareCheckboxClicked;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion // View events
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Unsubscribe components events
            if (this._closeBtn != null)
            {
                // Guarded so Dispose still works if a field was left unassigned.
                this._closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (this._collectSubscribedPopupBtn != null)
            {
                this._collectSubscribedPopupBtn.Clicked -= OnCollectSubscribedPopupBtnClicked;
            }
            if (this._shareCheckbox != null)
            {
                this._shareCheckbox.Clicked -= OnShareCheckboxClicked;
            }

            base.Dispose(disposing);
        }

    }// ChallengeWinViewBase
}
