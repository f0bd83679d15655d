/*
 * Adapts a scene-backed daily gift view to the inbox item interface by forwarding ButtonClicked
 * subscriptions to the base view's OkBtnClicked event.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Halloween.Services;
using System;

namespace Solrivex.FeaturePlugins.Halloween.Inbox
{
    public class HalloweenInboxGiftView : HalloweenHlItemsInboxDailyViewBase, IHalloweenInboxView
    {
        public HalloweenInboxGiftView(Pulse.Scene.Node root)
			: base(root)
		{
		}

        #region IInBoxItemView implementation

        /// <summary>
        /// Handlers are attached to and detached from OkBtnClicked itself, so ButtonClicked holds
        /// no subscriber list of its own.
        /// </summary>
        public event Action ButtonClicked
		{
			add => OkBtnClicked += value;
			remove => OkBtnClicked -= value;
		}

		public int Priority { get; set; }

		#endregion
    }
}
