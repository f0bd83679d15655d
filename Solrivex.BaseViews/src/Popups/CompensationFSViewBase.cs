/*
 * Presents a prebuilt subtree as a popup node with compensation and slot-name text nodes plus OK
 * and close buttons. The constructor adopts the subtree's bounds, adds it as a child and resolves
 * each named node through BfSearch, throwing ViewVerificationException when one is absent. Clicks
 * on the two buttons are logged and surfaced as public events through overridable handlers, which
 * Dispose later detaches.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationFSViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationFSViewBase");
        protected Node _root;		
        
        protected BitmapTextNode _compensationText = null;		
        protected BitmapTextNode _slotName = null;		
        
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _closeBtn = null;		
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;
		public CompensationFSViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Lookups stop at the first missing node, so later fields stay null and no click handler
		/// is attached.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
		    _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
		    if (_compensationText == null)
		    {
		        throw new ViewVerificationException("Can not find field _compensationText");
		    }
		
		    _slotName = _root.BfSearch<BitmapTextNode>("SlotName");
		    if (_slotName == null)
		    {
		        throw new ViewVerificationException("Can not find field _slotName");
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
		
	    /// <summary>
	    /// Each button is unhooked only if its field is non-null, and base disposal runs last in
	    /// every case.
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
