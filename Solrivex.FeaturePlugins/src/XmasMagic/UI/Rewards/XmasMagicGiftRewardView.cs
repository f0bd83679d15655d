/*
 * Gift reward popup view. All its members come from its base view.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
	using Pulse.Scene;

	public class XmasMagicGiftRewardView : ChristmasMagicPopupsCompletingGiftViewBase
	{
		public XmasMagicGiftRewardView(Node root) : base(root)
		{
		}
	}
}
