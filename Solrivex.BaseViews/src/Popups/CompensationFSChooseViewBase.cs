/*
 * Wraps a ready-made scene subtree as a popup node holding two text nodes and OK and close
 * buttons. The constructor copies the subtree's bounds, adds it as a child, then looks up each
 * named node with BfSearch and throws ViewVerificationException for the first one missing. Button
 * clicks are logged and raised as public events through virtual handlers that subclasses may
 * override, and Dispose unhooks those handlers.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationFSChooseViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationFSChooseViewBase");
        protected Node _root;		
        
        protected BitmapTextNode _compensationText = null;		
        protected BitmapTextNode _fSCountText = null;		
        
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _closeBtn = null;		
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;
		/// <summary>
		/// Bounds are copied and the root attached before the lookups, so a missing node throws
		/// after the root is already a child.
		/// </summary>
		public CompensationFSChooseViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Handlers are attached only after every lookup has passed, so a failed lookup leaves no
		/// button subscriptions behind.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
		    _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
		    if (_compensationText == null)
		    {
		        throw new ViewVerificationException("Can not find field _compensationText");
		    }
		
		    _fSCountText = _root.BfSearch<BitmapTextNode>("FSCountText");
		    if (_fSCountText == null)
		    {
		        throw new ViewVerificationException("Can not find field _fSCountText");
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
		
		#region Garbage collector
		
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
