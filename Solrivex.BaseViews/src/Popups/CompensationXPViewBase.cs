/*
 * Presents a prebuilt subtree as a popup node with a BoosterTime node, its duration text node, a
 * compensation text node and OK and close buttons. Construction copies the subtree's bounds,
 * attaches it and resolves each named node with BfSearch, throwing ViewVerificationException at
 * the first gap. Button clicks are logged and raised as public events via overridable handlers,
 * and Dispose detaches them.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class CompensationXPViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CompensationXPViewBase");
        protected Node _root;		
        
        protected Node _boosterTime = null;		
        protected BitmapTextNode _xPBoosterDuration = null;		
        protected BitmapTextNode _compensationText = null;		
        
        protected ButtonNode _okBtn = null;		
        protected ButtonNode _closeBtn = null;		
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;
		public CompensationXPViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// BoosterTime is resolved before XPBoosterDuration because the duration node is searched
		/// from it rather than from _root.
		/// </summary>
		private void InitializeComponent(Node root) 
		{
            _root = root;
		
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
	    /// Handlers are removed before base disposal, and a null button field is skipped.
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
