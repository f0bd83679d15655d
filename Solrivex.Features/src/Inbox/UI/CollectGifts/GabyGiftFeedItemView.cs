/*
 * Scroll item view for a Gaby gift entry. It hides and disables the delete button when the scene
 * provides one, and writes the model's price into the info text through NumberFormatter. If
 * SetData arrives before initialization, the model is only stored and OnInitialize applies it
 * later, so the text node is written only on an initialized view.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GabyGiftFeedItemView : GiftFeedInfoGiftFeedGabyViewBase, IScrollItem<GabyCollectGiftModel>, IGiftFeedItemView
    {
        private readonly Node[] _views;

        private GabyCollectGiftModel _model;

        public GabyGiftFeedItemView(Node root) : base(root)
        {
            // The item is this single node, exposed through Views.
            _views = new Node[1];

            // The null check lets scenes without a delete button still load this view.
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
            if (_model != null)
            {
                SetDataInternal(_model);
            }
        }

        private void SetDataInternal(GabyCollectGiftModel data)
        {
            _model = data;
            _infoText.Text = NumberFormatter.Format(data.Price, 2);
        }

        public IReadOnlyList<Node> Views => _views;
        
        public Size ItemSize => _root.BoundingRect.Size;
        
        public Vector2D ButtonPosition => _acceptBtn.GetNodeCenter();
        
        public GiftFeedModelBase Data => _model;
        
        public void SetData(GabyCollectGiftModel data)
        {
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
