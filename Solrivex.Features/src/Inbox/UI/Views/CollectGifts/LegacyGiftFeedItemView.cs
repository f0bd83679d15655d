/*
 * Scroll item view that shows a LegacyCollectGiftModel's price with two decimals. SetData before
 * initialization only stores the model, and OnInitialize applies it later, so data and
 * initialization may come in either order. The delete button is hidden and not touchable, and the
 * view lists itself as its single node.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Inbox.UI.CollectGifts;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Views.CollectGifts
{
    public class LegacyGiftFeedItemView : GiftFeedInfoGiftFeedLegacyViewBase, IScrollItem<LegacyCollectGiftModel>, IGiftFeedItemView
    {
        private readonly Node[] _views;
        private LegacyCollectGiftModel _model;

        public LegacyGiftFeedItemView(Node root)
            : base(root)
        {
            _views = new Node[1];
            // The delete button may be absent from the scene, so it is hidden only when found.
            if (DeleteBtn != null)
            {
                DeleteBtn.Visible = false;
                DeleteBtn.IsTouchable = false;
            }
            _views[0] = this;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Applies a model that SetData stored before initialization.
            if (_model != null)
            {
                SetDataInternal(_model);
            }
        }

        private void SetDataInternal(LegacyCollectGiftModel data)
        {
            _model = data;

            // The info text is the price formatted with 2 as the precision argument.
            _infoText.Text = NumberFormatter.Format(data.Price, 2);
        }

        public IReadOnlyList<Node> Views { get { return _views; } }

        /// <summary>
        /// ItemSize is read from the root's bounding rect on each access.
        /// </summary>
        public Size ItemSize { get { return _root.BoundingRect.Size; } }

        public Vector2D ButtonPosition { get { return _acceptBtn.GetNodeCenter(); } }

        public GiftFeedModelBase Data => _model;
    
        public void SetData(LegacyCollectGiftModel data)
        {
            // Before initialization the model is only stored; OnInitialize then writes the text.
            if (!IsInitialized)
            {
                _model = data;
            }
            else
            {
                SetDataInternal(data);
            }
        }
    }
}
