/*
 * Builds the scrolling gift-request list inside the popup. The constructor creates a throwaway
 * GiftRequestItem to measure row and avatar sizes, then builds a table node from those sizes and
 * attaches a vertical scroll bar. It also makes the two touch-ignore areas accept touches.
 * SetupScroll must be called afterwards to give the table its data model and binding. The
 * remaining methods forward state changes to the base view's send button, select-all checkbox and
 * error text.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.InvitePopup.UI;
using Pulse;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using System;
using System.Runtime.CompilerServices;
using Direction = Pulse.Direction;

namespace Solrivex.Features.AskForGifts.UI
{
	public class AskForGiftsView : AskFriendsForGift_mobileViewBase
	{
		private readonly TableViewNode _table;

		private FixedScrollBarNode _scrollBar;

		public Size AvatarSize
		{
			get;
			private set;
		}

		public Size ItemSize
		{
			get;
			private set;
		}

		public AskForGiftsView(Node root, IViewFactory viewFactory) : base(root)
		{
			// The item exists only so its measured sizes can be read, and the using block disposes
			// it. ItemSize must be set before InitScrollTable runs, because that method reads it
			// for column width and row height.
			using (GiftRequestItem giftRequestItem = viewFactory.CreateView<GiftRequestItem>(null))
			{
				giftRequestItem.Initialize();
				this.ItemSize = giftRequestItem.ItemSize;
				this.AvatarSize = giftRequestItem.AvatarSize;
			}
			this._table = this.InitScrollTable(this._placeItem);
			this.InitScrollbar(this._slider);
			// The static AcceptTouch handler is attached to both areas here, and Dispose detaches
			// the same handler from both.
			this._touchIgnorArea0.TouchEvent += new Action<Node, AbstractTouchEvent>(NodeExtensions.AcceptTouch);
			this._touchIgnorArea1.TouchEvent += new Action<Node, AbstractTouchEvent>(NodeExtensions.AcceptTouch);
		}

		protected override void Dispose(bool disposing)
		{
			this._touchIgnorArea0.TouchEvent -= new Action<Node, AbstractTouchEvent>(NodeExtensions.AcceptTouch);
			this._touchIgnorArea1.TouchEvent -= new Action<Node, AbstractTouchEvent>(NodeExtensions.AcceptTouch);
			base.Dispose(disposing);
		}

		/// <summary>
		/// The model, binding and bar are assigned before Initialize, and Initialize runs only on
		/// the first call, so later calls just swap the model and binding. The slider is hidden
		/// when the content fits: a content height of 300 in a table 400 tall hides it, while 500
		/// shows it.
		/// </summary>
		public void SetupScroll(AskForGiftsScrollModel scrollModel, AskForGiftsScrollBinding scrollBinding)
		{
			this._table.DataModel = scrollModel;
			this._table.Binding = scrollBinding;
			this._table.VerticalBar = this._scrollBar;
			if (!this._table.IsInitialized)
			{
				this._table.Initialize();
			}
			this._slider.Hidden = (this._table.ContentSize.Height <= this._table.BoundingRect.Height);
		}

		private TableViewNode InitScrollTable(Node scrollingArea)
		{
			TableViewNode tableViewNode = new TableViewNode(base.Game)
			{
				BoundingRect = scrollingArea.TouchableArea
			};
			tableViewNode.DefaultColumnWidth = this.ItemSize.Width;
			tableViewNode.DefaultRowHeight = this.ItemSize.Height;
			scrollingArea.AddChild(tableViewNode);
			return tableViewNode;
		}

		private void InitScrollbar(Node sliderContainer)
		{
			// The slider component scene is loaded only to copy its first child's sprite name and
			// its bounds into a new scroll bar, and it is disposed at the end of the block. The
			// background scene is kept and added to the container before the bar.
			using (Node node = base.ContentManager.Load<Node>("sceneSliderComponent.scene", null))
			{
				Node node2 = base.ContentManager.Load<Node>("sceneSliderBg.scene", null);
				SpriteRenderer renderer = new SpriteRenderer();
				string spriteName = ((SpriteNode)node.Children[0]).SpriteName;
				this._scrollBar = new FixedScrollBarNode(base.Game, base.ContentManager, renderer, Direction.Vertical)
				{
					SpriteName = spriteName,
					BoundingRect = node.BoundingRect,
					Style = ScrollBarStyle.Auto
				};
				sliderContainer.AddChild(node2);
				sliderContainer.AddChild(this._scrollBar);
			}
		}

		public void SetErrorText(string text)
		{
			this._errorMsgText.Text = text;
		}

		public void EnableActions()
		{
			base.SendRequestsBtn_up();
		}

		public void DisableActions()
		{
			base.SendRequestsBtn_dis();
		}

		public void CheckSelectAll()
		{
			this._selectAllBtn.Down = true;
		}

		public void UncheckSelectAll()
		{
			this._selectAllBtn.Down = false;
		}
	}
}
