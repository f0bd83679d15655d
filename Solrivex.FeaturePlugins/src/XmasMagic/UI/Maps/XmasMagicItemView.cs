/*
 * Gives a map item the same reset and value display as the gift view, with no challenge events.
 * The item graphic sits in ItemHolder.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
    using Pulse.Scene;

    public class XmasMagicItemView : ChristmasMagicitemSceneViewBase
    {
        public XmasMagicItemView(Node root) : base(root)
        {
        }

		public void Reset()
		{
			TransformModel.Position = Pulse.Vector2D.Zero;
			Modes_regular();
			ItemText.Text = string.Empty;
		}

		public void SetupValue(double rewardValue)
		{
			// Amounts below 0.01 switch to regular mode without touching the text, so an earlier
			// value stays unless Reset cleared it.
			if(rewardValue >= 0.01)
			{
				Modes_text_static();
				ItemText.Text = NumberFormatter.FormatCoinsShort2RoundDown(rewardValue, 1000);
			}
			else
			{
				Modes_regular();
			}
		}
	}
}
