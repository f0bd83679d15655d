/*
 * Inbox popup that stacks item views in a vertical scroll area with a touchable scroll bar.
 * SetItemViews must be called before SetupItemScroll. SetupItemScroll sizes the scroll table to
 * the sum of item heights and builds the bar from a scene template. Then, on the game context, it
 * lays out the items and attaches the table. AddItem, RemoveItem and SetTableVisibility need that
 * table to exist. Node tree changes go through ContextMarshaller.Marshal, and every add or remove
 * lays out all items again in descending priority.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Scroll;
using MetroLog;
using Pulse;
using Pulse.Renderers;
using Pulse.Scene;
using Direction = Pulse.Direction;

namespace Solrivex.Features.Inapps.UI
{

	public class InboxPopupView : LobbyinboxContainerViewBase
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InboxPopupView>();
		
		private ScrollNode _scrollTable;
		private TouchableScrollBarNode _scrollBar;
		public List<IInBoxItemView> ItemViews { get; private set; } = new List<IInBoxItemView>();
		
		private readonly HashSet<IInBoxItemView> _viewedItems = new HashSet<IInBoxItemView>();
		private Rectangle _sliderTouchArea = Rectangle.Empty;

		public InboxPopupView(Node root) : base(root)
		{
		}

		public void SetItemViews(List<IInBoxItemView> itemViews)
		{
			// The list is kept by reference, so AddItem and RemoveItem also change the caller's
			// list.
			ItemViews = itemViews;
		}

		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			base.Update(time, transformModel, customModels);
			// Until SetupItemScroll builds the bar there is nothing to mirror; after that, the
			// slider background follows the bar's visibility every frame.
			if (_sliderBg == null || _scrollBar == null) return;
			_sliderBg.Visible = _scrollBar.Visible;
		}

		private bool IsVisible(IInBoxItemView itemView)
		{
			var view = (Node) itemView;
			return view.TransformModel.Position.Y >= _scrollTable.ContentOffset.Y && view.TransformModel.Position.Y + view.BoundingRect.Y < _scrollTable.ContentOffset.Y + _inboxItemsHolder.BoundingRect.Height;
		}

		private void InitScrollbar(Node sliderContainer, Size contentSize)
		{
			// The original touch area is saved only once, so repeated calls enlarge it from the
			// same base instead of compounding.
			if (_sliderTouchArea.IsEmpty)
			{
				_sliderTouchArea = sliderContainer.TouchableArea;
			}

			using (Node sliderTemplate = ContentManager.Load<Node>("sceneSliderComponentNew.scene", null))
			{
				SpriteRenderer phys = new SpriteRenderer();
				string spriteName = ((SpriteNode) sliderTemplate.Children[0]).SpriteName;
				_scrollBar = new TouchableScrollBarNode(Game, ContentManager, phys, Direction.Vertical, _scrollTable.TapBehaviour, _scrollTable.ScrollBehaviour, contentSize)
				{
					Id = "scrollBar",
					BoundingRect = sliderTemplate.BoundingRect,
				};
				
				// Grows the touch area around the saved one. For an area at (100, 50) of size 10
				// by 20, the result starts at (90, 30) and is 20 wide and 80 high.
				sliderContainer.TouchableArea = new Rectangle((int)_sliderTouchArea.Position.X - _sliderTouchArea.Width, (int)_sliderTouchArea.Position.Y - _sliderTouchArea.Height, _sliderTouchArea.Width * 2, _sliderTouchArea.Height * 4);
				_scrollBar.TouchableArea = sliderContainer.TouchableArea;

				_scrollBar.SpriteName = spriteName;
				_scrollBar.Style = ScrollBarStyle.Auto;
				_scrollBar.IsTouchable = true;

				// Whatever the container held is disposed before the new bar is attached, and both
				// steps run on the game context.
				ContextMarshaller.Marshal(Game, () =>
				{
					sliderContainer.RemoveAllChildren(ComponentRemoveMode.Dispose);
					sliderContainer.AddChild(_scrollBar);
				});

				_scrollBar.ScrollSize = sliderContainer.BoundingRect.Size.Height + _scrollBar.BoundingRect.Height;
			}
		}

		public void SetupItemScroll()
		{
			_inboxItemsHolder.IsTouchable = true;
			_inboxItemsHolder.TouchableArea = _inboxItemsHolder.BoundingRect;
			_scrollTable = new ScrollNode(Game, GetContentSize(ItemViews)) {
				BoundingRect = _inboxItemsHolder.BoundingRect
			};
			InitScrollbar(_slider, GetContentSize(ItemViews));
			_scrollTable.IsTouchable = true;
			_scrollTable.TouchableArea = _inboxItemsHolder.BoundingRect;
			_scrollTable.VerticalBar = _scrollBar;

			ContextMarshaller.Marshal(Game, () =>
			{
				SetupViews();
				_inboxItemsHolder.AddChild(_scrollTable);
			});
		}
		
		private Size GetContentSize(List<IInBoxItemView> itemViews)
		{
			return new Size(_inboxItemsHolder.BoundingRect.Width, itemViews.Sum(view => ((Node)view).BoundingRect.Height));
		}

		private void SetupViews()
		{
			// Item nodes are only removed, not disposed, because the same nodes are added back
			// below.
			BaseNode content = _scrollTable.Children[0];
			int position = 0;
			content.RemoveAllChildren(ComponentRemoveMode.Remove);
			// OrderByDescending is stable, so items of equal priority keep their list order. Items
			// with heights 100 and 80 land at positions 0 and 100.
			var ordered = ItemViews.OrderByDescending(p => p.Priority).ToList();
			foreach (IInBoxItemView itemView in ordered)
			{
				Node view = (Node)itemView;
				content.AddChild(view);
				view.TransformModel.Position = new Vector2D(0, position);
				position += view.BoundingRect.Size.Height;
			}
		}
		
		public void RemoveItem(IInBoxItemView view)
		{
			ContextMarshaller.Marshal(Game, () => {
				// The view is disposed after this block even if it was not in the list; layout and
				// offset are updated only when it was.
				if(ItemViews.Remove(view)) {
					_scrollTable.ContentSize = new Rectangle(GetContentSize(ItemViews));
					SetupViews();

					if (ItemViews.Count == 0)
					{
						_scrollTable.ContentOffset = Vector2D.Zero;
						_scrollTable.ScrollBehaviour.Cancel();
					}
					else
					{
						// Clamps the offset between 0 and the content height minus the holder
						// height. With 300 of content, a holder 200 high and an offset of 150, the
						// offset becomes 100; content shorter than the holder gives 0.
						float yPosition = System.Math.Max(0,
							System.Math.Min(_scrollTable.ContentOffset.Y,
								(_scrollTable.ContentSize.Size.Height - _inboxItemsHolder.BoundingRect.Height)));
						_scrollTable.ContentOffset = new Vector2D(0, yPosition);
						_scrollTable.ScrollBehaviour.Cancel();
					}
				}
				
				((Node)view).Dispose();
			});
		}

		public void AddItem(IInBoxItemView view)
		{
			ContextMarshaller.Marshal(Game, () => {
				ItemViews.Add(view);
				_scrollTable.ContentSize = new Rectangle(GetContentSize(ItemViews));
				SetupViews();
			});
		}
		
		public void SetTableVisibility(bool isVisible)
		{
			_scrollTable.Hidden = !isVisible;
			_scrollBar.Hidden = !isVisible;
		}
		
		public void ClearScrollTable()
		{
			TryToClearItemsHolder();
			TryToClearScrollBar();
		}

		private void TryToClearItemsHolder()
		{
			// Removal happens only while the table is still attached, so calling ClearScrollTable
			// twice or before setup does nothing.
			if (_scrollTable == null || !InboxItemsHolder.Children.Contains(_scrollTable))
			{
				return;
			}
			
			ContextMarshaller.Marshal(Game, () => InboxItemsHolder.RemoveChild(_scrollTable, ComponentRemoveMode.Dispose));
		}

		private void TryToClearScrollBar()
		{
			if (_scrollBar == null || !Slider.Children.Contains(_scrollBar))
			{
				return;
			}
			
			ContextMarshaller.Marshal(Game, () => Slider.RemoveChild(_scrollBar, ComponentRemoveMode.Dispose));
		}
	}
}
