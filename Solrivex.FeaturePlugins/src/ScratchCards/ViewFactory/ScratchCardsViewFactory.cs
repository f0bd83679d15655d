/*
 * Builds scratch card views from scene files in two content packages: cards and icons come from
 * the feature-items package and round maps from the rounds package. Each method loads a scene root
 * node. Card and round methods then resolve the view type from the Autofac lifetime scope, passing
 * the root, and for cards the index, as positional constructor arguments. A failure during
 * resolution is logged and the method returns null instead of throwing.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Resources;
using Solrivex.FeaturePlugins.ScratchCards.UI.Rounds;
using MetroLog;
using Pulse.Content;
using Pulse.Scene;
#pragma warning disable 4014

namespace Solrivex.FeaturePlugins.ScratchCards.ViewFactory
{
    public class ScratchCardsViewFactory : IScratchCardsViewFactory
    {
        private readonly IResourceManager _resourceManager;
        private readonly ILifetimeScope _lifetimeScope;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ScratchCardsViewFactory>();

        /// <summary>
        /// Both content managers are looked up on every access. With the null-conditional call, a
        /// missing manager yields a null root, and that null root is still passed to the view
        /// constructor.
        /// </summary>
        private IHierarchicContentManager ContentFeatureItemsManager => _resourceManager.GetContentManager(ScratchCardsFeature.FeatureItemsResourcePath);

        private IHierarchicContentManager ContentRoundsManager => _resourceManager.GetContentManager(ScratchCardsFeature.RoundsPath);

        /// <summary>
        /// Maps an icon name to the index used in its file name, e.g. "coin3" gives 5, so the scene
        /// loaded is "icon_5.scene".
        /// </summary>
        private Dictionary<string, int> _iconsMap = new Dictionary<string, int>
        {
            {"cat1", 0},
            {"cat2", 1},
            {"cat3", 2},
            {"cat4", 3},
            {"coin2", 4},
            {"coin3", 5},
            {"coin4", 6},
            {"bag", 7}
        };

        public ScratchCardsViewFactory(
            IResourceManager resourceManager,
            ILifetimeScope lifetimeScope)
        {
            _resourceManager = resourceManager;
            _lifetimeScope = lifetimeScope;
        }

        public ScratchCardsCardView CreateCard(int cardIndex)
        {
            // For example, cardIndex 2 loads "card_2.scene".
            var fileName = $"card_{cardIndex}.scene";
            var root = ContentFeatureItemsManager?.Load<Node>(fileName);
            
            ScratchCardsCardView cardView = null;
            try
            {
                // Positional parameters match constructor arguments by position: 0 is the scene
                // root and 1 is the card index.
                cardView = _lifetimeScope.Resolve<ScratchCardsCardView>(new PositionalParameter(0, root),
                    new PositionalParameter(1, cardIndex));
            }
            catch (Exception e)
            {
                // Only resolution is inside the try block; an exception thrown by Load is not
                // caught here.
                Log.Error($"CreateCard: card {cardIndex} can't be created", e);
            }

            return cardView;
        }
        
        public ScratchCardsRoundView CreateRound(int roundIndex)
        {
            var fileName = $"map_{roundIndex}.scene";
            var root = ContentRoundsManager?.Load<Node>(fileName);
            
            ScratchCardsRoundView roundView = null;
            try
            {
                // Round views get only the scene root, at position 0.
                roundView = _lifetimeScope.Resolve<ScratchCardsRoundView>(new PositionalParameter(0, root));
            }
            catch (Exception e)
            {
                Log.Error($"CreateRound: card {roundIndex} can't be created", e);
            }

            return roundView;
        }

        public Node CreateIcon(string iconName)
        {
            // An unknown name is logged and returns null without loading any scene.
            if (!_iconsMap.ContainsKey(iconName))
            {
                Log.Error($"CreateIcon: unknown iconName {iconName}");
                return null;
            }

            var iconIndex = _iconsMap[iconName];
            var fileName = $"icon_{iconIndex}.scene";
            var root = ContentFeatureItemsManager?.Load<Node>(fileName);
            return root;
        }
    }
}
