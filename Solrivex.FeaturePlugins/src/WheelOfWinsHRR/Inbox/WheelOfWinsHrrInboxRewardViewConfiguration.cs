/*
 * Inbox reward view settings for the high-roller wheel. They feed the shared base with the
 * high-roller manager, resource loader, parameter helper and URL getter.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Inbox
{
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.InboxReward;
    using WheelOfWins.Inbox;
    using Services;

    public class
        WheelOfWinsHrrInboxRewardViewConfiguration : WheelOfWinsInboxRewardViewConfigurationBase<WheelOfWinsHrrFeature>
    {
        public WheelOfWinsHrrInboxRewardViewConfiguration(IWheelOfWinsHrrManager featureManager,
            IInboxRewardResourceLoader inboxRewardResourceLoader, IBundleItemParameterHelper parameterHelper,
            WheelOfWinsHrrInboxRewardUrlGetter urlGetter)
            : base(featureManager, inboxRewardResourceLoader, parameterHelper, urlGetter)
        {
        }
    }
}
