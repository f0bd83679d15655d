/*
 * Tutorial popup view whose TryClose plays the end mode and always allows the close.
 */
namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    using BaseViews;
    using Pulse.Scene;

    public class HalloweenPiggyTutorialView : HalloweenHlPiggytutorialPopupViewBase
    {
        public HalloweenPiggyTutorialView(Node root) : base(root)
        {
        }

        public bool TryClose()
        {
            Modes_tutorial_1_end_Sync();

            return true;
        }
    }
}
