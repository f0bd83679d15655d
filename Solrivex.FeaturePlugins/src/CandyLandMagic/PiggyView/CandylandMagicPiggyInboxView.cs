/*
 * Piggy bank item for the inbox, shown with this feature's layout. The generated base class
 * supplies the scene nodes. A shared AbstractHeadlinePiggyInboxView does the filling; it is given
 * this view, the scene loader configuration, the bundle item helper, the price formatter and the
 * constants. ButtonClicked forwards subscriptions to the base buy button event, so a buy tap
 * counts as the item's click. Priority is a plain settable value.
 */
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.HeadlinePiggy;
using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using System;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.FeaturePlugins.CandylandMagic.Services;

namespace Solrivex.FeaturePlugins.CandylandMagic.PiggyView
{
    /// <summary>
    /// piggyfeature prefab
    /// </summary>
    public class CandylandMagicPiggyInboxView : 
        CandylandMagicPiggyfeaturePiggyInboxViewBase,
        IHeadlinePiggyInboxView,
        IInBoxItemView
    {
        /// <summary>
        /// Created once in the constructor around this instance, so the shared piggy logic works on
        /// this view's own nodes.
        /// </summary>
        private readonly AbstractHeadlinePiggyInboxView<ICandylandMagicManager> _piggyView;

        public CandylandMagicPiggyInboxView(Node root,
            IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper,
            IPriceFormatter priceFormatter,
            IHeadlinePiggyConstants<ICandylandMagicManager> headlineConstants) : base(root)
        {
            // The manager type argument is the same one used by the piggy resource loader in the
            // init operation.
            _piggyView = new AbstractHeadlinePiggyInboxView<ICandylandMagicManager>(this, sceneLoaderConfiguration, bundleItemParameterHelper, priceFormatter, headlineConstants);
        }

        public int Priority { get; set; }

        public event Action ButtonClicked
        {
            // Adding a handler here adds it to the base buyBtnClicked event. Removing must
            // therefore pass the same delegate that was added.
            add { buyBtnClicked += value; }
            remove { buyBtnClicked -= value; }
        }

        /// <summary>
        /// Returns the helper's task unchanged, so awaiting FillValues awaits the helper's own
        /// fill.
        /// </summary>
        public Task FillValues(HeadlinePiggyBankInfoDTO piggyDto) => _piggyView.FillValues(piggyDto);
        public Pulse.Scene.BitmapTextNode Amount_1 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node ItemHolder_1 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node MultiplierFlagStates_1 => throw new NotImplementedException("CandylandMagicPiggyInboxView");

        public Pulse.Scene.BitmapTextNode Amount_2 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node ItemHolder_2 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node MultiplierFlagStates_2 => throw new NotImplementedException("CandylandMagicPiggyInboxView");

        public Pulse.Scene.BitmapTextNode Amount_3 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node ItemHolder_3 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node MultiplierFlagStates_3 => throw new NotImplementedException("CandylandMagicPiggyInboxView");

        public Pulse.Scene.BitmapTextNode Amount_4 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node ItemHolder_4 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
        public Pulse.Scene.Node MultiplierFlagStates_4 => throw new NotImplementedException("CandylandMagicPiggyInboxView");
    }
}
