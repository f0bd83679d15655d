/*
 * Fills an inbox reward view with the first gift of the wheel state's reward compensation, or
 * switches the view to its coins look when there are no gifts. The concrete class binds the
 * generic base to the feature type and passes the concrete URL getter. The base stores the
 * manager, the resource loader and the parameter helper, and forwards the getter and loader to
 * InboxRewardViewConfigurationBase.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.InboxReward;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.Inbox
{
    /// <summary>
    /// Binds the base to WheelOfWinsFeature and hands over WheelOfWinsInboxRewardUrlGetter, which
    /// the base accepts as any IInboxRewardUrlGetter.
    /// </summary>
    public class
        WheelOfWinsInboxRewardViewConfiguration : WheelOfWinsInboxRewardViewConfigurationBase<
            WheelOfWinsFeature>
    {
        public WheelOfWinsInboxRewardViewConfiguration(IWheelOfWinsManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper, WheelOfWinsInboxRewardUrlGetter urlGetter)
            : base(featureManager, inboxRewardResourceLoader, parameterHelper, urlGetter)
        {
        }
    }

    public abstract class WheelOfWinsInboxRewardViewConfigurationBase<TFeature> : InboxRewardViewConfigurationBase<TFeature>
        where TFeature : IFeature
    {
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IInboxRewardResourceLoader _inboxRewardResourceLoader;

        private readonly IBundleItemParameterHelper _parameterHelper;

        public WheelOfWinsInboxRewardViewConfigurationBase(IWheelOfWinsManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader,
            IBundleItemParameterHelper parameterHelper, IInboxRewardUrlGetter urlGetter) : base(urlGetter,
            inboxRewardResourceLoader)
        {
            _featureManager = featureManager;
            _inboxRewardResourceLoader = inboxRewardResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public override void FillInboxRewardItem(InboxRewardView view, string url)
        {
            // This relies on the manager's State being non-null. The URL normally comes from
            // WheelOfWinsInboxRewardUrlGetter, which yields no URL without a state.
            var level = _featureManager.State;
            var compensation = level.RewardCompensation;
            // Only the first gift is displayed. A null or empty gift list takes the "coins"
            // branch.
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                // Sends "gifts_1" to the Gifts element, the counterpart of the "coins" event in
                // the else branch.
                view.Gifts.SendEventIfNeeded("gifts_1");
                var gift = compensation.Gifts[0];
                string giftType = gift.CurrencyType;

                var giftParameters = gift.CurrencyParams;

                // The loader builds a frame for the gift's currency type from the resource at url.
                // When it returns null, nothing is added to the holder and no amount text is set.
                Node collectableFrame = _inboxRewardResourceLoader.CreateExtraPurchaseItemView(url, giftType);
                if (collectableFrame != null)
                {
                    collectableFrame.Initialize();
                    // A null gift value is passed as 0.
                    _parameterHelper.SetRewardCollectibleItem(giftType, collectableFrame, giftParameters, gift.Value ?? 0);
                    view.GiftHolder_0.AddChild(collectableFrame);

                    // The amount label is optional. When GiftHolder_0 has no node with id
                    // "amount", the count text is simply not written.
                    var amountText = view.GiftHolder_0.FindById<TextRendererNode>("amount"); 
                    if (amountText != null)
                    {
                        amountText.Text = _parameterHelper.GetCountText(gift);
                    }
                }
            }
            else
            {
                view.Gifts.SendEventIfNeeded("coins");
            }
        }
    }
}
