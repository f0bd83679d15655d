/*
 * A challenge scene view that remembers where it was first placed. SetInitialPosition moves the
 * transform and stores the same point in InitialPosition, which is only set there. GiftView is a
 * settable link to a gift view.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Solrivex.FeaturePlugins.CandylandMagic.UI.Maps;
using Pulse.Scene;
using Solrivex.FeaturePlugins.CandylandMagic.Services;
using Solrivex.Machines;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    public class CandylandMagicChallengeView : CandylandMagicchallengeSceneViewBase
    {
        public Vector2D InitialPosition { get; private set; }
        
        public CandylandMagicGiftView GiftView { get; set; }

        public CandylandMagicChallengeView(Node root) : base(root)
        {
        }

        public void SetInitialPosition(Vector2D position)
        {
            TransformModel.Position = position;
            InitialPosition = position;
        }
    }
}
