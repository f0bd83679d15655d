/*
 * Behaves like the gift view but has no challenge events: Reset clears position, mode and text,
 * and SetupValue shows a rounded-down short coin label only for amounts of at least 0.01.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Maps
{
    public class CandylandMagicItemView : CandylandMagicitemSceneViewBase
    {
        public CandylandMagicItemView(Node root) : base(root)
        { }


        public void Reset()
        {
            TransformModel.Position = Vector2D.Zero;
            Modes_regular();
            ItemText.Text = string.Empty;
        }

        public void SetupValue(double rewardValue)
        {
            // For example 0.005 stays in plain mode and its text is not changed.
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
    }
}
