/*
 * Shows the FAQ items in a vertical scroll area. The scrollbar's visibility shows or hides the
 * slider background. SetQuestions creates one item view per question on the game context, wires
 * each open button to toggle that item, and gives every item the tallest answer height so all
 * items slide at the same speed. Each Update stacks the items top to bottom by their current sizes
 * and sets the scroll content size, so an item that is expanding pushes the items below it down.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using Solrivex.Network;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Renderers;
using Pulse.Scene;
using Solrivex.Common.Util;
using Direction = Pulse.Direction;
using Vector3D = Pulse.Vector3D;
using Rectangle = Pulse.Rectangle;
using Size = Pulse.Size;

namespace Solrivex.Features.Vip.UI
{
	public class VipFaqPopup : PopupsProfileFAQViewBase
    {
		private readonly IViewFactory _viewFactory;
		private FixedScrollBarNode _scrollBar;
		private ScrollNode _faqItemsScroll;
	    private readonly List<VipFaqItemView> _items = new List<VipFaqItemView>();

		public VipFaqPopup(Node root, IViewFactory viewFactory) : base(root)
		{
			_viewFactory = viewFactory;
			// The scrollbar must exist before the scroll node is built, because InitScrollTable
			// assigns _scrollBar as its vertical bar.
			InitScrollbar(_slider);
			InitScrollTable(_fAQItemsHolder);
		}

		private void InitScrollTable(Node container)
		{
			_faqItemsScroll = new ScrollNode(Game, container.BoundingRect.Size) { VerticalBar = _scrollBar };
			container.AddChild(_faqItemsScroll);
		}

        public void SetQuestions(List<VipFaqItem> questions)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                var maxAnswerHeight = 0;
                for (int i = 0; i < questions.Count; i++)
                {
                    // A for-loop variable is shared by every closure created in the loop, so each
                    // handler gets its own copy of the index.
                    var itemIndex = i;
                    var item = _viewFactory.CreateView<VipFaqItemView>();
                    Action clickHandler = () => ItemOpenClicked(itemIndex);
                    item.OpenBtnClicked += clickHandler;
                    // Ties removing the click handler to the item's owned disposables.
                    item.AddOwnerhip(new DisposeAction(() => item.OpenBtnClicked -= clickHandler));
                    item.SetData(questions[i]);
                    _items.Add(item);
                    _faqItemsScroll.AddContent(item);

                    var height = item.AnswerHeight;
                    maxAnswerHeight = height > maxAnswerHeight ? height : maxAnswerHeight;
                }
                // Only after every item is measured is the tallest height known, so it is passed
                // to the items in a second pass.
                _items.DoForEach(item => item.SetMaxAnswerHeight(maxAnswerHeight));
                UpdateItemSizeAndPosition();
            });
		}

	    private void UpdateItemSizeAndPosition()
	    {
	        var maxWidth = 0;
	        var maxHeight = 0;
	        for (int i = 0; i < _items.Count; i++)
	        {
	            var item = _items[i];
	            // Each item is placed at the summed height of the items above it. For items 40, 40
	            // and 120 tall, the positions are 0, 40 and 80, and the content height is 200.
	            item.TransformModel.Position = new Vector2D(0, maxHeight);
	            var s = item.GetItemSize();
	            maxWidth = s.Width;
	            maxHeight += s.Height;
	        }
	        _faqItemsScroll.ContentSize = new Rectangle(new Size(maxWidth, maxHeight));
        }

	    private void ItemOpenClicked(int itemIndex)
	    {
	        _items[itemIndex].StartSwitching();
	    }

	    public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
	    {
	        // Layout is recomputed every frame so that animated item heights reflow the list.
	        UpdateItemSizeAndPosition();
            base.Update(time, transformModel,customModels);
	    }

	    private void InitScrollbar(Node sliderContainer)
		{
			using (var sceneNode = ContentManager.Load<Node>("sceneSliderComponent.scene"))
			{
				var renderer = new SpriteRenderer();
				var spriteName = ((SpriteNode) sceneNode.Children[0]).SpriteName;
				_scrollBar = new FixedScrollBarNode(Game, ContentManager, renderer, Direction.Vertical) {BoundingRect = sceneNode.BoundingRect, SpriteName = spriteName, Style = ScrollBarStyle.Auto};
				_scrollBar.VisibleChanged += OnScrollBarVisibleChanged;
				sliderContainer.AddChild(_scrollBar);
			}
		}

        private void OnScrollBarVisibleChanged(IDrawable scrollBar)
        {
            if (scrollBar.Visible)
                SliderBg_show();
            else
                SliderBg_hide();
        }


        protected override void Dispose(bool disposing)
        {
            // Removes the handler added in InitScrollbar before the base dispose runs.
            if (_scrollBar != null) 
                _scrollBar.VisibleChanged -= OnScrollBarVisibleChanged;
            base.Dispose(disposing);
        }
        

    }
}
