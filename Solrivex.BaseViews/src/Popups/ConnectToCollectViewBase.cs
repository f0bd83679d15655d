/*
 * Wraps a scene that has an OK button and a close button. The constructor adopts the root, and
 * InitializeComponent caches OkBtn, the BtnName text inside it and CloseBtn, throwing
 * ViewVerificationException if any is absent. Each button's clicks are logged and re-raised as a
 * public event until Dispose detaches the handlers.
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

    public class ConnectToCollectViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ConnectToCollectViewBase");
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
		
        public ConnectToCollectViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // The wrapper takes root's bounds so it covers the same area as the adopted scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild; a missing node throws out of the constructor.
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
        /// BtnName is searched for from _okBtn, not _root, so the OK button must be found first.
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
		
		
        /// <summary>
        /// Protected virtual so a subclass can change the forwarding; the null check keeps a click
        /// with no subscribers from throwing.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
          Log.Info("OkBtnClicked");
          if (OkBtnClicked != null)
          {
            OkBtnClicked();
          }
        }
		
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
            // Null checks keep Dispose from throwing for a button that was never found.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }

    }
    
}
