/*
 * Wraps a restore-purchase popup tree: the constructor attaches the root, finds the no, yes and
 * close buttons by name, and throws ViewVerificationException if one is missing. Each click is
 * logged and re-raised as its own public event.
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
	public class RestorePurchaseViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _noBtn;
		protected ButtonNode _yesBtn;
		protected ButtonNode _closePopupBtn;
		
		
		public RestorePurchaseViewBase(Node root) 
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
		/// All three buttons are searched directly under _root; handlers are attached only once
		/// every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_noBtn = _root.BfSearch<ButtonNode>("NoBtn");
			if (_noBtn == null)
				throw new ViewVerificationException("Can not find field _noBtn");
			
			_yesBtn = _root.BfSearch<ButtonNode>("YesBtn");
			if (_yesBtn == null)
				throw new ViewVerificationException("Can not find field _yesBtn");
			
			_closePopupBtn = _root.BfSearch<ButtonNode>("ClosePopupBtn");
			if (_closePopupBtn == null)
				throw new ViewVerificationException("Can not find field _closePopupBtn");
			
			_noBtn.Clicked += OnNoBtnClicked;
			_yesBtn.Clicked += OnYesBtnClicked;
			_closePopupBtn.Clicked += OnClosePopupBtnClicked;
		}
		public event Action NoBtnClicked;
		protected virtual void OnNoBtnClicked()
		{
			Log.Info("NoBtnClicked");
			if (NoBtnClicked != null)
				NoBtnClicked();
		}
		
		public event Action YesBtnClicked;
		protected virtual void OnYesBtnClicked()
		{
			Log.Info("YesBtnClicked");
			if (YesBtnClicked != null)
				YesBtnClicked();
		}
		
		public event Action ClosePopupBtnClicked;
		/// <summary>
		/// The close button has its own event, separate from NoBtnClicked, so callers can treat
		/// closing and declining differently.
		/// </summary>
		protected virtual void OnClosePopupBtnClicked()
		{
			Log.Info("ClosePopupBtnClicked");
			if (ClosePopupBtnClicked != null)
				ClosePopupBtnClicked();
		}


		/// <summary>
		/// Each handler is detached before base.Dispose; the null checks skip buttons that were
		/// never found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_noBtn != null)
				_noBtn.Clicked -= OnNoBtnClicked;
			
			if (_yesBtn != null)
				_yesBtn.Clicked -= OnYesBtnClicked;
			
			if (_closePopupBtn != null)
				_closePopupBtn.Clicked -= OnClosePopupBtnClicked;
			

			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RestorePurchaseViewBase");
	}
}
