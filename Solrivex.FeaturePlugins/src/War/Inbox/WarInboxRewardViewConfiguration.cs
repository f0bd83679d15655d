/*
 * Fills the war reward card in the inbox. The base class receives the URL getter and the loader.
 * FillInboxRewardItem finds the compensation for the URL and switches the card to its coins layout
 * or its one-gift layout. It then places a view for the first gift, with its amount, in the first
 * gift holder.
 */
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.War.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.Inbox
{
    /// <summary>
    /// Fills the inbox reward card from the reward compensation: the first gift when there is one,
    /// the coins layout otherwise.
    /// </summary>
    public class WarInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<WarFeature>
    {
        private readonly IWarManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public WarInboxRewardViewConfiguration(IWarManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper, WarInboxRewardUrlGetter urlGetter)
            : base(urlGetter, inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var state = _featureManager.State;
            // Matching on the exact URL finds the same compensation the URL getter chose, because
            // that one is the first with any non-empty resource.
            var compensation = state?.RewardCompensations?.FirstOrDefault(c => c?.InboxResource == url);

            if (compensation?.Gifts == null || compensation.Gifts.Count == 0)
            {
                view.Gifts.SendEventIfNeeded("coins");
                return;
            }

            // Only the first gift is shown, even when the compensation holds more.
            view.Gifts.SendEventIfNeeded("gifts_1");
            var gift = compensation.Gifts[0];
            var giftView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, gift.CurrencyType);
            // When the loader returns no view, the card has already switched to the gift layout,
            // but the holder stays empty.
            if (giftView == null)
                return;

            giftView.Initialize();
            // A missing gift value is passed as 0.
            _parameterHelper.SetRewardCollectibleItem(gift.CurrencyType, giftView, gift.CurrencyParams, gift.Value ?? 0);
            view.GiftHolder_0.AddChild(giftView);
            var amountText = view.GiftHolder_0.FindById<TextRendererNode>("amount");
            if (amountText != null)
            {
                amountText.Text = _parameterHelper.GetCountText(gift);
            }
        }
    }
}
