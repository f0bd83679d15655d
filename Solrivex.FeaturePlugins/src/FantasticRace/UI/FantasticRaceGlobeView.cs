/*
 * Globe view. On construction it maps each continent in the manager's list to the scene node whose
 * id is that continent's description, then attaches a tutorial view to its holder.
 */
using System.Collections.Generic;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using static Pulse.ContextMarshaller;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceGlobeView : FantasticRaceGlobalMapViewBase
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IViewFactory _viewFactory;
        public FantasticRaceTutorialTutorialGlobalViewBase Tutorial { get; private set; }
        /// <summary>
        /// Filled in the order of the manager's Continents; the controller looks nodes up by
        /// position with ElementAt.
        /// </summary>
        public Dictionary<Continent, Node> ContinentsDictionary { get; } = new Dictionary<Continent, Node>();

        public FantasticRaceGlobeView(Node root
            , IFantasticRaceManager featureManager
            , IViewFactory viewFactory)
            : base(root)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;

            foreach (var continent in _featureManager.Continents)
            {
                var name = continent.GetDescription();
                var node = FindById(name);
                ContinentsDictionary[continent] = node;
            }

            Tutorial = _viewFactory.CreateView<FantasticRaceTutorialTutorialGlobalViewBase>();
            TutorialHolder.AddChild(Tutorial);
        }
        /// <summary>
        /// Runs on the game thread. It skips a null avatar or one already attached elsewhere;
        /// otherwise it disposes the holder's current children before adding the new avatar.
        /// </summary>
        public void SetAvatar(Node avatar, Node avatarHolder)
        {
            Game.MarshalAsync(() =>
            {
                if (avatar == null || avatar.Parent != null) return;
                avatarHolder.RemoveAllChildren(ComponentRemoveMode.Dispose);
                avatarHolder.AddChild(avatar);
            });
        }
    }
}
