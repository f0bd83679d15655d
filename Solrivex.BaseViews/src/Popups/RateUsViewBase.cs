/*
 * Wraps a rate-us popup tree: the constructor attaches the given root, finds three buttons and one
 * label by name, and throws ViewVerificationException when any is missing. Each button click is
 * logged and re-raised as a public event for outside code to handle.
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
	public class RateUsViewBase : Node
	{
		protected Node _root;
		protected Node _treasureBoxPlacePopups2;
		protected ButtonNode _rateLaterBtn;
		protected ButtonNode _rateUsBtn;
		protected BitmapTextNode _btnName;
		protected ButtonNode _closeBtn;
		
		
		public RateUsViewBase(Node root) 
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
		/// BtnName is looked up inside _rateUsBtn, so that button must be found first; click
		/// handlers are attached only after all lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_treasureBoxPlacePopups2 = _root.BfSearch<Node>("TreasureBoxPlacePopups2");
			if (_treasureBoxPlacePopups2 == null)
				throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups2");
			
			_rateLaterBtn = _root.BfSearch<ButtonNode>("RateLaterBtn");
			if (_rateLaterBtn == null)
				throw new ViewVerificationException("Can not find field _rateLaterBtn");
			
			_rateUsBtn = _root.BfSearch<ButtonNode>("RateUsBtn");
			if (_rateUsBtn == null)
				throw new ViewVerificationException("Can not find field _rateUsBtn");
			
			_btnName = _rateUsBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_rateLaterBtn.Clicked += OnRateLaterBtnClicked;
			_rateUsBtn.Clicked += OnRateUsBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		public event Action RateLaterBtnClicked;
		protected virtual void OnRateLaterBtnClicked()
		{
			Log.Info("RateLaterBtnClicked");
			if (RateLaterBtnClicked != null)
				RateLaterBtnClicked();
		}
		
		public event Action RateUsBtnClicked;
		/// <summary>
		/// With no subscribers the click is only logged; an override that skips base silences
		/// RateUsBtnClicked.
		/// </summary>
		protected virtual void OnRateUsBtnClicked()
		{
			Log.Info("RateUsBtnClicked");
			if (RateUsBtnClicked != null)
				RateUsBtnClicked();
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

			// Handlers are removed before base.Dispose; the null checks cover fields that were
			// never assigned.
			if (_rateLaterBtn != null)
				_rateLaterBtn.Clicked -= OnRateLaterBtnClicked;
			
			if (_rateUsBtn != null)
				_rateUsBtn.Clicked -= OnRateUsBtnClicked;
			
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			

			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RateUsViewBase");
	}
}
