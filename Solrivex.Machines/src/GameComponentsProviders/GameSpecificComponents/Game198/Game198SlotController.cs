/*
 * Reacts to the scatter bonus round by turning the first landed activator icon into the 1200 wild
 * and showing the arrows of the chosen free-spin mode. The constructor resolves the reel engine,
 * icon resource provider and scatter game provider from the container, then subscribes the
 * handler, which reads them when BonusUpdated fires.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    internal class Game198SlotController: ExtendedSlotGameComponentProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly ScatterGameProvider _scatterGameProvider;

        void CreateSubscriptions()
        {
            _scatterGameProvider.BonusUpdated += round =>
            {
                _gameStateMachine.CurrentResponse.ClearWinPositions();
                // The paytable item of type Activator gives the symbol id whose first stopped
                // entity becomes the wild.
                var roundInfoItemId = round.paytable.FirstOrDefault(item => item.type == "Activator").index;

                var firstScatterEntity = _reelsEngine.GetReelStopedEntities(roundInfoItemId, true).FirstOrDefault();
                var selectedButton = round.selectedButtons[0].index;
                // For example, selected button index 2 gives FG2, whose flags light all four
                // arrows.
                var fsName = $"FG{selectedButton}";
                // 1200 is the id for which Game198ExtendedMultiSceneIconWithValuesProvider builds
                // arrow inner states.
                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, firstScatterEntity, 1200);
                var directions = Game198Constants.FsNameDirectionsMap[fsName];
                var iconNodeIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
                // The icon node is read after the id swap, using the engine's component index for
                // IconNode.
                var iconNode = firstScatterEntity.Get<Node>(iconNodeIndex);
                Game198WildFeatureProvider.RevealDirections(iconNode, directions);
            };
        }

        public Game198SlotController(ServiceContainer container) : base(container)
        {
            _reelsEngine = (MultiSceneReelsEngineV2) Container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _scatterGameProvider = container.GetService<ScatterGameProvider>();
            // This call must come after _scatterGameProvider is assigned, since subscribing reads
            // it at once; the other fields are read only when the event fires.
            CreateSubscriptions();
        }
    }
}
