/*
 * Wraps an inbox panel's node tree. The constructor copies the root's bounds, adds the root as a
 * child and resolves six named nodes under it, throwing ViewVerificationException if any is
 * missing. Clicks on the close, gifts-feed and send-gifts buttons are re-raised as public events
 * until Dispose unhooks them.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Events;
using System;

namespace Solrivex.BaseViews
{
	public class inboxContainerViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("inboxContainerViewBase");

		protected Node _root;
		protected Node _slider;
		protected NinePatchNode _sliderBg;
		protected Node _inboxItemsHolder;
		protected ButtonNode _closeBtn;
		protected ButtonNode _giftsFeedBtn;
		protected ButtonNode _sendGiftsBtn;

		public event Action CloseBtnClicked;
		public event Action GiftsFeedBtnClicked;
		public event Action SendGiftsBtnClicked;

		public inboxContainerViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// All six lookups search from the root, so their order does not matter. Handlers are
		/// attached only after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_slider = _root.BfSearch<Node>("Slider");
			if (_slider == null) throw new ViewVerificationException("Can not find field _slider");

			_sliderBg = _root.BfSearch<NinePatchNode>("SliderBg");
			if (_sliderBg == null) throw new ViewVerificationException("Can not find field _sliderBg");

			_inboxItemsHolder = _root.BfSearch<Node>("InboxItemsHolder");
			if (_inboxItemsHolder == null) throw new ViewVerificationException("Can not find field _inboxItemsHolder");

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_giftsFeedBtn = _root.BfSearch<ButtonNode>("GiftsFeedBtn");
			if (_giftsFeedBtn == null) throw new ViewVerificationException("Can not find field _giftsFeedBtn");

			_sendGiftsBtn = _root.BfSearch<ButtonNode>("SendGiftsBtn");
			if (_sendGiftsBtn == null) throw new ViewVerificationException("Can not find field _sendGiftsBtn");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_giftsFeedBtn.Clicked += OnGiftsFeedBtnClicked;
			_sendGiftsBtn.Clicked += OnSendGiftsBtnClicked;
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null) CloseBtnClicked();
		}

		protected virtual void OnGiftsFeedBtnClicked()
		{
			Log.Info("GiftsFeedBtnClicked");
			if (GiftsFeedBtnClicked != null) GiftsFeedBtnClicked();
		}

		protected virtual void OnSendGiftsBtnClicked()
		{
			Log.Info("SendGiftsBtnClicked");
			if (SendGiftsBtnClicked != null) SendGiftsBtnClicked();
		}

		/// <summary>
		/// Unhooks the three click handlers, skipping any null button so disposal still reaches the
		/// base call.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_giftsFeedBtn != null) _giftsFeedBtn.Clicked -= OnGiftsFeedBtnClicked;
			if (_sendGiftsBtn != null) _sendGiftsBtn.Clicked -= OnSendGiftsBtnClicked;
			base.Dispose(disposing);
		}

	}
}
