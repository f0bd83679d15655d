/*
 * Hosts a prebuilt subtree as a popup node with one compensation text node and OK and close
 * buttons. The constructor adopts the subtree's bounds, attaches it, then finds each named node
 * via BfSearch, throwing ViewVerificationException for the first absent one. Button clicks are
 * logged and re-raised as public events from overridable handlers, and Dispose unhooks them.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationViewBase");
        protected Node _root;		
        
        protected BitmapTextNode _compensationText = null;		
        
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _closeBtn = null;		
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;
		/// <summary>
		/// The root must be non-null, because its Game and ContentManager are read before the body
		/// runs.
		/// </summary>
		public CompensationViewBase(Node root) : base(root.Game, root.ContentManager)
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
		
        /// <summary>
        /// A click with no subscribers is logged and otherwise ignored.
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
		
		#region Garbage collector
		
	    /// <summary>
	    /// Unhooking happens before base disposal so the buttons stop calling into this node.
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
