/*
 * Wraps a remove-machine popup tree: the root is attached, the OK and close buttons and the OK
 * label are found by name, and their clicks are logged and forwarded as public events.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class RemoveMachineViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _okBtn;
		protected BitmapTextNode _btnName;
		protected ButtonNode _closeBtn;
		
		
		public RemoveMachineViewBase(Node root) 
			: base(root.Game, root.ContentManager)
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
		/// BtnName is searched inside _okBtn, so the OK button lookup has to come first; any
		/// missing node throws before either handler is attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			
			_btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		public event Action OkBtnClicked;
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if (OkBtnClicked != null)
				OkBtnClicked();
		}
		
		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}


		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Null checks let disposal proceed even if a button was never found.
			if (_okBtn != null)
				_okBtn.Clicked -= OnOkBtnClicked;
			
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			

			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RemoveMachineViewBase");
	}
}
