/*
 * Workshop reward popup view that adds a share checkbox helper and its checked state.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Rewards
{
	using Solrivex.Common.Util;
	using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
	using Pulse;
	using Pulse.Scene;

	public class XmasMagicWorkshopRewardView : ChristmasMagicPopupsCompletingFactoryViewBase
	{
		public bool SharingChecked => ShareChb.Down;

		public void ShowSharingCheckbox(bool sharingDefault)
		{
			// Game.MarshalAsync sends "up" to the checkbox and then sets Down to the given
			// default. SharingChecked later reads that Down state.
			Game.MarshalAsync(() =>
			{
				ShareChb.SendEvent("up");
				ShareChb.Down = sharingDefault;
			});
		}

		public XmasMagicWorkshopRewardView(Node root) : base(root)
		{
		}
	}
}
