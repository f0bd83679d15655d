/*
 * Wraps a per-continent map node in a container node. The container also adds an avatar view built
 * by the view factory. The same map node is exposed twice: as a plain Node, and cast to
 * IFantasticRaceMapView. Each of the five continent map classes builds its own challenge view from
 * the factory and attaches it under its ChallengeHolder node.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceMapView : Node
    {
        private readonly IViewFactory _viewFactory;

        public IFantasticRaceMapView Map { get; private set; }

        public Node MapNode { get; private set; }

        public FantasticRaceMapsAvatarViewBase Avatar { get; private set; }

        /// <summary>
        /// The container takes Game and ContentManager from the wrapped node before adopting that
        /// node as a child.
        /// </summary>
        public FantasticRaceMapView(Node viewNode, IViewFactory viewFactory)
            : base(viewNode.Game, viewNode.ContentManager)
        {
            _viewFactory = viewFactory;
            SetupView(viewNode);
        }

        private void SetupView(Node viewNode)
        {
            MapNode = viewNode;
            // The as cast yields null when the node does not implement IFantasticRaceMapView.
            // MapNode is still set and the node is still added as a child.
            Map = viewNode as IFantasticRaceMapView;
            AddChild(viewNode);

            // The avatar is added after the map node, so it is the later of the two children.
            Avatar = _viewFactory.CreateView<FantasticRaceMapsAvatarViewBase>();
            AddChild(Avatar);
        }
    }

    /// <summary>
    /// The five continent classes differ only in their base view. Each constructor creates a fresh
    /// challenge view instance, so no two maps share one.
    /// </summary>
    public class FantasticRaceAustraliaMapView : FantasticRaceMapsAustraliaViewBase, IFantasticRaceMapView
    {
        public FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }
		
        public FantasticRaceAustraliaMapView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            ChallengeView = viewFactory.CreateView<FantasticRaceUIchallengeFeatureViewBase>();
            ChallengeHolder.AddChild(ChallengeView);
        }
    }

    public class FantasticRaceAsiaMapView : FantasticRaceMapsAsiaViewBase, IFantasticRaceMapView
    {
        public FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }
		
        public FantasticRaceAsiaMapView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            ChallengeView = viewFactory.CreateView<FantasticRaceUIchallengeFeatureViewBase>();
            ChallengeHolder.AddChild(ChallengeView);
        }
    }

    public class FantasticRaceAfricaMapView : FantasticRaceMapsAfricaViewBase, IFantasticRaceMapView
    {
        public FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }
		
        public FantasticRaceAfricaMapView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            ChallengeView = viewFactory.CreateView<FantasticRaceUIchallengeFeatureViewBase>();
            ChallengeHolder.AddChild(ChallengeView);
        }
    }

    public class FantasticRaceEuropaMapView : FantasticRaceMapsEuropaViewBase, IFantasticRaceMapView
    {
        public FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }
		
        public FantasticRaceEuropaMapView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            ChallengeView = viewFactory.CreateView<FantasticRaceUIchallengeFeatureViewBase>();
            ChallengeHolder.AddChild(ChallengeView);
        }
    }

    public class FantasticRaceAmericaMapView : FantasticRaceMapsAmericaViewBase, IFantasticRaceMapView
    {
        public FantasticRaceUIchallengeFeatureViewBase ChallengeView { get; }

        public FantasticRaceAmericaMapView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            ChallengeView = viewFactory.CreateView<FantasticRaceUIchallengeFeatureViewBase>();
            ChallengeHolder.AddChild(ChallengeView);
        }
    }
}
