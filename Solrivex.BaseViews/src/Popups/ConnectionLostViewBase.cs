/*
 * Wraps a scene with an OK button and a close button. The root is adopted as a child, and
 * InitializeComponent caches OkBtn, its BtnName text and CloseBtn, throwing
 * ViewVerificationException when any is missing. Both buttons' clicks are logged and re-raised as
 * public events until Dispose unhooks them.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{

    public class ConnectionLostViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ConnectionLostViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _okBtn node - cached value.
        /// </summary>
        protected ButtonNode _okBtn;
		
        /// <summary>
        /// _btnName node - cached value.
        /// </summary>
        protected BitmapTextNode _btnName;
		
        /// <summary>
        /// _closeBtn node - cached value.
        /// </summary>
        protected ButtonNode _closeBtn;
		
        /// <summary>
        /// Occurs when OkBtn clicked.
        /// </summary>
        public event Action OkBtnClicked;
        /// <summary>
        /// Occurs when CloseBtn clicked.
        /// </summary>
        public event Action CloseBtnClicked;
		
        public ConnectionLostViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // Matching root's bounds makes the wrapper occupy the same rectangle as its scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Last step, because the lookups walk the tree held in root; a missing node aborts
            // construction.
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
        /// _btnName is looked up beneath _okBtn, so _okBtn must be resolved before it.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;
			
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
			
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			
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
        /// Logs the click and raises CloseBtnClicked only when at least one handler is subscribed.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
          Log.Info("CloseBtnClicked");
          if (CloseBtnClicked != null)
          {
            CloseBtnClicked();
          }
        }
		

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each detach is guarded so Dispose works even if a button field was never set.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }

    }
    
}
