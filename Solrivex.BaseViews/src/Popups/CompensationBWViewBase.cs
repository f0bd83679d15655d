/*
 * Adopts a prebuilt popup node tree and republishes clicks on its OK and close buttons through
 * OkBtnClicked and CloseBtnClicked. The constructor sets this node's bounds from the root, adds
 * the root as a child and binds the compensation text and both buttons by name, raising
 * ViewVerificationException for the first one not found. Dispose unhooks the two click handlers
 * before the base disposal.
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
    public class CompensationBWViewBase : Node
    {
        #region Constants
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationBWViewBase");
        #endregion
        
        #region Fields
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        #endregion

        #region Event handlers     
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
        #endregion

        #region Constructors
        /// <summary>
        /// Root must not be null, because its Game and ContentManager are read in the base call.
        /// </summary>
        public CompensationBWViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// All lookups run before any subscription, so a failure leaves root's buttons free of this
        /// view's handlers.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;   
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
            {
                throw new ViewVerificationException("Can not find field _compensationText");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        #region Event handlers implementations
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        /// <summary>
        /// An override that skips base stops CloseBtnClicked from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        #endregion

        #region Dispose object
        /// <summary>
        /// A null check covers each field left unset after a partial InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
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
        #endregion
        
    }
}
