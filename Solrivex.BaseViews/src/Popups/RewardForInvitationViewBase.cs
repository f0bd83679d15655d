/*
 * Wraps an invitation-reward popup tree: the constructor attaches the root and resolves nine
 * multiplier labels, two coin labels, two state nodes, two holders and four buttons by name,
 * throwing ViewVerificationException on the first one missing. The scroll, collect and close
 * clicks are logged and re-raised as public events.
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
	public class RewardForInvitationViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// Parent of the multiplier labels and both coin labels; the labels are searched only
		/// inside this node.
		/// </summary>
		protected Node _resultStates;
		protected BitmapTextNode _multiplierText_1;
		protected BitmapTextNode _multiplierText_2;
		protected BitmapTextNode _multiplierText_3;
		protected BitmapTextNode _multiplierText_4;
		protected BitmapTextNode _multiplierText_5;
		protected BitmapTextNode _multiplierText_6;
		protected BitmapTextNode _multiplierText_7;
		protected BitmapTextNode _multiplierText_8;
		protected BitmapTextNode _multiplierText_0;
		protected BitmapTextNode _resultCoinsText;
		protected BitmapTextNode _coinsText;
		protected Node _tierStates;
		protected ButtonNode _scrollingRightBtn;
		protected ButtonNode _collectBtn;
		protected ButtonNode _scrollingLeftBtn;
		protected Node _userHolder;
		protected Node _userScrolingHolder;
		protected ButtonNode _closeBtn;
		
		
		public RewardForInvitationViewBase(Node root) 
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
		/// _resultStates must be found before its eleven child labels, and the multiplier labels
		/// are checked 1 through 8 and then 0. Handlers are attached after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_resultStates = _root.BfSearch<Node>("resultStates");
			if (_resultStates == null)
				throw new ViewVerificationException("Can not find field _resultStates");
			
			_multiplierText_1 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_1");
			if (_multiplierText_1 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_1");
			
			_multiplierText_2 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_2");
			if (_multiplierText_2 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_2");
			
			_multiplierText_3 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_3");
			if (_multiplierText_3 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_3");
			
			_multiplierText_4 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_4");
			if (_multiplierText_4 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_4");
			
			_multiplierText_5 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_5");
			if (_multiplierText_5 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_5");
			
			_multiplierText_6 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_6");
			if (_multiplierText_6 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_6");
			
			_multiplierText_7 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_7");
			if (_multiplierText_7 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_7");
			
			_multiplierText_8 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_8");
			if (_multiplierText_8 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_8");
			
			_multiplierText_0 = _resultStates.BfSearch<BitmapTextNode>("MultiplierText_0");
			if (_multiplierText_0 == null)
				throw new ViewVerificationException("Can not find field _multiplierText_0");
			
			_resultCoinsText = _resultStates.BfSearch<BitmapTextNode>("ResultCoinsText");
			if (_resultCoinsText == null)
				throw new ViewVerificationException("Can not find field _resultCoinsText");
			
			_coinsText = _resultStates.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null)
				throw new ViewVerificationException("Can not find field _coinsText");
			
			_tierStates = _root.BfSearch<Node>("tierStates");
			if (_tierStates == null)
				throw new ViewVerificationException("Can not find field _tierStates");
			
			_scrollingRightBtn = _root.BfSearch<ButtonNode>("ScrollingRightBtn");
			if (_scrollingRightBtn == null)
				throw new ViewVerificationException("Can not find field _scrollingRightBtn");
			
			_collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");
			
			_scrollingLeftBtn = _root.BfSearch<ButtonNode>("ScrollingLeftBtn");
			if (_scrollingLeftBtn == null)
				throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
			
			_userHolder = _root.BfSearch<Node>("userHolder");
			if (_userHolder == null)
				throw new ViewVerificationException("Can not find field _userHolder");
			
			_userScrolingHolder = _root.BfSearch<Node>("userScrolingHolder");
			if (_userScrolingHolder == null)
				throw new ViewVerificationException("Can not find field _userScrolingHolder");
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;
			_scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		public event Action ScrollingRightBtnClicked;
		/// <summary>
		/// Logs, then raises ScrollingRightBtnClicked; an override that skips base stops the public
		/// event.
		/// </summary>
		protected virtual void OnScrollingRightBtnClicked()
		{
			Log.Info("ScrollingRightBtnClicked");
			if (ScrollingRightBtnClicked != null)
				ScrollingRightBtnClicked();
		}
		
		public event Action CollectBtnClicked;
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null)
				CollectBtnClicked();
		}
		
		public event Action ScrollingLeftBtnClicked;
		protected virtual void OnScrollingLeftBtnClicked()
		{
			Log.Info("ScrollingLeftBtnClicked");
			if (ScrollingLeftBtnClicked != null)
				ScrollingLeftBtnClicked();
		}
		
		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}


		/// <summary>
		/// Detaches all four button handlers before the base disposal; the null checks cover
		/// buttons never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_scrollingRightBtn != null)
				_scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
			
			if (_collectBtn != null)
				_collectBtn.Clicked -= OnCollectBtnClicked;
			
			if (_scrollingLeftBtn != null)
				_scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
			
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			

			base.Dispose(disposing);
		}

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RewardForInvitationViewBase");
	}
}
