/*
 * Binds a prebuilt subtree as a popup node with slot-name and compensation text nodes and close,
 * OK and info buttons. Construction takes over the subtree's bounds, attaches it, and resolves
 * every named node with BfSearch, throwing ViewVerificationException at the first gap. Each button
 * click is logged and re-raised as a public event via a virtual handler, and Dispose removes the
 * click subscriptions before base disposal.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationFSInboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationFSInboxViewBase");
        protected Node _root;		
        
        protected BitmapTextNode _slotName = null;		
        protected BitmapTextNode _compensationText = null;		
        
        protected ButtonNode _closeBtn = null;		
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _infoBtn = null;		
        /// <summary>
        /// Gives callers the OK button node itself. After a successful constructor it is never
        /// null, since the lookup throws otherwise.
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action InfoBtnClicked;
		public CompensationFSInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The _root field is set first because every lookup below searches from it.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
		    _slotName = _root.BfSearch<BitmapTextNode>("SlotName");
		    if (_slotName == null)
		    {
		        throw new ViewVerificationException("Can not find field _slotName");
		    }
		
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
		
        /// <summary>
        /// With no subscribers a click is only logged, and the null check avoids invoking an empty
        /// event.
        /// </summary>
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
