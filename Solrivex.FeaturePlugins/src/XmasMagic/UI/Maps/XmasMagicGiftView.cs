/*
 * Wraps a gift box on the map. Reset puts it back at the origin in regular mode with empty text,
 * SetupValue shows a reward amount, and the Challenge methods send show, static or hide events to
 * the box held in ItemHolder.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.UI.Maps
{
	using Solrivex.Common.Util;
	using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
	using Pulse.Scene;

	public class XmasMagicGiftView : ChristmasMagicgiftSceneViewBase
	{
		/// <summary>
		/// XmasMagicItemsCreator.CreateGifts adds the gift box as ItemHolder's first child, so this
		/// returns that box.
		/// </summary>
		public Node GiftNode => (Node)ItemHolder.Children[0];

		public XmasMagicGiftView(Node root) : base(root)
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
			// Only amounts of at least 0.01 switch to the text mode. A value of 0.005 or 0 falls
			// back to regular mode.
			if (rewardValue >= 0.01)
			{
				Modes_text_static();
				ItemText.Text = NumberFormatter.FormatCoinsShort2RoundDown(rewardValue, 1000);
			}
			else
			{
				Modes_regular();
			}
		}

		public void ChallengeShow()
		{
			GiftNode.SendEventIfNeeded("challemge_show");
		}

		public void ChallengeShowStatic()
		{
			GiftNode.SendEventIfNeeded("challemge");
		}

		public void ChallengeHide()
		{
			GiftNode.SendEventIfNeeded("challemge_hide");
		}
	}
}
