/*
 * Wraps a prebuilt subtree as a popup node with a compensation text node, a BoosterTime node
 * holding a duration text node, and close, OK and info buttons. The constructor takes over the
 * subtree's bounds, adds it as a child and resolves the named nodes with BfSearch, throwing
 * ViewVerificationException at the first one missing. Clicks are logged and forwarded as public
 * events through virtual handlers, and Dispose removes those subscriptions.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationXPInboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationXPInboxViewBase");
        protected Node _root;		
        
        protected BitmapTextNode _compensationText = null;		
        protected Node _boosterTime = null;		
        protected BitmapTextNode _xPBoosterDuration = null;		
        
        protected ButtonNode _closeBtn = null;		
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _infoBtn = null;		
        /// <summary>
        /// Non-null on any constructed instance, since its lookup throws otherwise.
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action InfoBtnClicked;
		public CompensationXPInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// XPBoosterDuration is searched from _boosterTime rather than _root, so BoosterTime must
		/// be found first and the duration node is looked up within it. All three handlers are
		/// attached only after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
		    _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
		    if (_compensationText == null)
		    {
		        throw new ViewVerificationException("Can not find field _compensationText");
		    }
		
		    _boosterTime = _root.BfSearch<Node>("BoosterTime");
		    if (_boosterTime == null)
		    {
		        throw new ViewVerificationException("Can not find field _boosterTime");
		    }
		
		    _xPBoosterDuration = _boosterTime.BfSearch<BitmapTextNode>("XPBoosterDuration");
		    if (_xPBoosterDuration == null)
		    {
		        throw new ViewVerificationException("Can not find field _xPBoosterDuration");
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
		
        protected virtual void OnCloseBtnClicked()
        {
			Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
		    {
                CloseBtnClicked();
            }
        }
		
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
		
		#region Garbage collector
		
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
