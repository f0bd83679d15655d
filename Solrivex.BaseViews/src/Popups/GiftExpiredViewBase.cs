/*
 * Builds a popup node around a loaded scene subtree that has an OK button and a close button, and
 * forwards their clicks as public parameterless events. Construction copies the root's bounds,
 * adds the root as a child and resolves OkBtn, BtnName and CloseBtn by name. A missing node throws
 * ViewVerificationException before any handler is attached, and Dispose undoes the two
 * subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class GiftExpiredViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftExpiredViewBase");

        /// <summary>
        /// _root field of type Pulse.Scene.Node
        /// </summary>
        protected Node _root;

        /// <summary>
        /// _okBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// _btnName field of type Pulse.Scene.BitmapTextNode
        /// </summary>
        protected BitmapTextNode _btnName;
        
        /// <summary>
        /// _closeBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _closeBtn;
        
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// Reading root.Game and root.ContentManager for the base call requires a non-null root.
        /// </summary>
        public GiftExpiredViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The order matters: BtnName can only be found after OkBtn, because the search for it
        /// starts at that button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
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
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// An override that skips this base method also suppresses the log line and
        /// CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Each unsubscribe is guarded, so a field left null is passed over. Handlers come off
        /// before base.Dispose runs.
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
    }
}
