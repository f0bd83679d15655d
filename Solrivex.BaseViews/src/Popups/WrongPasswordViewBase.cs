/*
 * Wraps a loaded node tree in a view node. It adopts the root's bounds and looks up a try-again
 * button, its label and a close button, throwing ViewVerificationException if any one is missing.
 * Each button's click is logged and forwarded to a public event, and Dispose removes those
 * subscriptions.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class WrongPasswordViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WrongPasswordViewBase");

		protected Node _root;
		protected ButtonNode _tryAgainBtn;
		protected BitmapTextNode _btnName;
		protected ButtonNode _closeBtn;

		public event Action TryAgainBtnClicked;

		public event Action CloseBtnClicked;

		public WrongPasswordViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		override protected void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		override protected void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// BtnName is searched inside the try-again button, so that button must be found first.
		/// Both click handlers attach only after all three lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			#pragma warning disable 162

			_tryAgainBtn = _root.BfSearch<ButtonNode>("TryAgainBtn");
			if(_tryAgainBtn == null)
			{
				throw new ViewVerificationException("Can not find field _tryAgainBtn");
			}

			_btnName = _tryAgainBtn.BfSearch<BitmapTextNode>("BtnName");
			if(_btnName == null)
			{
				throw new ViewVerificationException("Can not find field _btnName");
			}

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}

			#pragma warning restore 162

			_tryAgainBtn.Clicked += OnTryAgainBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		protected virtual void OnTryAgainBtnClicked()
		{
			Log.Info("TryAgainBtnClicked");

			if(TryAgainBtnClicked != null)
			{
				TryAgainBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if(CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		override protected void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_tryAgainBtn != null)
			{
				_tryAgainBtn.Clicked -= OnTryAgainBtnClicked;
			}
			if(_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			base.Dispose(disposing);
		}
	}
}
