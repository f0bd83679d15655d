/*
 * Wraps a map gift-box node: Reset returns it to the origin in plain mode with no text, SetupValue
 * shows a short coin amount, and the challenge methods forward events to the box node that
 * CandylandMagicItemsCreator adds to ItemHolder.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicGiftView : CandylandMagicgiftSceneViewBase
    {
        public Node GiftNode => (Node)ItemHolder.Children[0];

        public CandylandMagicGiftView(Node root) : base(root)
        { }


        public void Reset()
        {
            TransformModel.Position = Vector2D.Zero;
            Modes_regular();
            ItemText.Text = string.Empty;
        }

        public void SetupValue(double rewardValue)
        {
            // Amounts under 0.01, including zero and negatives, keep the plain mode and leave the
            // existing text as it is.
            if (rewardValue >= 0.01)
            {
                Modes_text_static();
                ItemText.Text = NumberFormatter.FormatCoinsShort2RoundDown(rewardValue);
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
    }
}
