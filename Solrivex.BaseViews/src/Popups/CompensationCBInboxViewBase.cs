/*
 * Wraps an inbox popup node tree and publishes clicks on its close, OK and info buttons as
 * CloseBtnClicked, OkBtnClicked and InfoBtnClicked. The constructor copies the root's bounds, adds
 * the root as a child and binds the compensation text and three buttons by name, throwing
 * ViewVerificationException if any is missing. OkBtn exposes the OK button to callers, and Dispose
 * removes all three click handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationCBInboxViewBase : Node
    {
        #region Constants
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationCBInboxViewBase");
        #endregion
        
        #region Fields
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        #endregion

        #region Get-only properties
        /// <summary>
        /// Returns the button bound in InitializeComponent. Successful construction sets it
        /// non-null.
        /// </summary>
        public ButtonNode OkBtn{ get {return _okBtn; }}
        #endregion

        #region Event handlers     
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        #endregion

        #region Constructors
        /// <summary>
        /// A null root throws at the base call. A missing node throws after root is already a
        /// child.
        /// </summary>
        public CompensationCBInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion
        
        #region Lifecycle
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
        
        /// <summary>
        /// The four lookups precede the three subscriptions, so a failed lookup attaches no
        /// handlers.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;   
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
            {
                throw new ViewVerificationException("Can not find field _compensationText");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        #region Event handlers implementations
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        /// <summary>
        /// Logs the click, then raises OkBtnClicked only if it has subscribers. An override that
        /// skips base suppresses the event.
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
        #endregion

        #region Dispose object
        /// <summary>
        /// Unhooking stops the buttons calling into a disposed view. The null checks cover a
        /// partial InitializeComponent.
        /// </summary>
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
        #endregion
        
    }
}
