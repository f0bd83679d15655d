/*
 * Builds the Valdaria inbox reward card from the manager's current reward compensation. When there
 * are no gifts, the card gets a "coins" event. Otherwise it gets a "gifts_1" event and a view for
 * the first gift, which the resource loader creates from the reward URL and the parameter helper
 * fills.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.Inbox
{
    /// <summary>
    /// Fills the inbox reward card from the reward compensation: the first gift when there is one,
    /// the coins layout otherwise.
    /// </summary>
    public class ValdariaInboxRewardViewConfiguration : InboxRewardViewConfigurationBase<ValdariaFeature>
    {
        private readonly IValdariaManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;

        public ValdariaInboxRewardViewConfiguration(IValdariaManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper, ValdariaInboxRewardUrlGetter urlGetter)
            : base(urlGetter, inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            var compensation = _featureManager.State?.RewardCompensation;
            // A null state, a null compensation or an empty gift list all lead to the coins
            // layout.
            if (compensation?.Gifts == null || compensation.Gifts.Count == 0)
            {
                view.Gifts.SendEventIfNeeded("coins");
                return;
            }

            view.Gifts.SendEventIfNeeded("gifts_1");
            var gift = compensation.Gifts[0];
            var giftView = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, gift.CurrencyType);
            // When the loader gives no view the method stops here, after the "gifts_1" event has
            // already been sent.
            if (giftView == null)
                return;

            giftView.Initialize();
            // A gift without a value is set up with 0.
            _parameterHelper.SetRewardCollectibleItem(gift.CurrencyType, giftView, gift.CurrencyParams, gift.Value ?? 0);
            view.GiftHolder_0.AddChild(giftView);
            // The "amount" node is looked up under the holder after the gift view has been added.
            // If no such node is found, the text is left as it is.
            var amountText = view.GiftHolder_0.FindById<TextRendererNode>("amount");
            if (amountText != null)
            {
                amountText.Text = _parameterHelper.GetCountText(gift);
            }
        }
    }
}
