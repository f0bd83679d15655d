/*
 * Turns a prebuilt subtree into a popup node holding a compensation text node and close, OK and
 * info buttons. On construction it takes the subtree's bounds, makes it a child and finds each
 * named node with BfSearch, raising ViewVerificationException at the first one missing. Every
 * button click is logged and passed on as a public event through a virtual handler, and Dispose
 * drops the three click subscriptions before calling the base.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationInboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationInboxViewBase");
        protected Node _root;		
        
        protected ButtonNode _closeBtn = null;		
        protected BitmapTextNode _compensationText = null;		
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _infoBtn = null;		
        /// <summary>
        /// Returns the OK button node directly so callers can work with it beyond its click event.
        /// A constructed instance always has it set.
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action InfoBtnClicked;
		public CompensationInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Order here matters only for which missing node is reported first, because subscriptions
		/// are made after all four lookups.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
		    _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
		    if (_closeBtn == null)
		    {
		        throw new ViewVerificationException("Can not find field _closeBtn");
		    }
		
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
