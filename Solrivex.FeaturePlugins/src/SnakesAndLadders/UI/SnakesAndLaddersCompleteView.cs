using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The round complete popup's scene; the controller fills it.
    /// </summary>
    public class SnakesAndLaddersCompleteView : SnakesAndLaddersPopupsRoundCompleteViewBase
    {
        public SnakesAndLaddersCompleteView(Node root) : base(root)
        {
        }
    }
}
