/*
 * Supplies placeholder value descriptions for icons, chosen by symbol id. Id 16 gets a zero-valued
 * credits text, id 1200 gets arrow inner states picked from the current free-spin round, and any
 * other id goes to the base provider. The subclass adds a map from child node id to event names,
 * which Game198MultiSceneIconWithValuesSystems replays on matching nodes when it draws the icon.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Json;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using String = System.String;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    internal class MultiSceneIconValueDescriptionWithInnerStates : MultiSceneIconValueDescription
    {
        public MultiSceneIconValueDescriptionWithInnerStates(
            string valueTextNodeId = null,
            double? numberValue = null,
            int? positionOnReels = null,
            string state = null,
            Dictionary<string, List<string>> innerStates = null) : base(valueTextNodeId, numberValue, positionOnReels, state)
        {
            // The map may stay null, and the renderer then skips inner states.
            InnerStates = innerStates;
        }
        
        public Dictionary<string, List<string>> InnerStates { get; }
    }
    internal class Game198ExtendedMultiSceneIconWithValuesProvider : ExtendedMultiSceneIconWithValuesProvider
    {
        public Game198ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
        }

        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            if (drawId == 16)
            {
                // Value 0 is under the 0.1 cut in
                // Game198MultiSceneIconWithValuesSystems.FormatValue, so there the credits text
                // renders empty.
                return new MultiSceneIconValueDescription("credits_txt", 0,
                    ReelEngine.GetPosition(reel, line));
            }
            else if ( drawId == 1200)
            {
                // Arrows are lit only in a free-spin round whose name is not freeRespin and whose
                // event is not started. For example, a running FG1 round gives true, true, false,
                // false, and a base-game spin gives EmptyArrows.
                var innerStates = 
                    _gameStateMachine.CurrentResponse.IsFreeSpins && 
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                        ? Game198Constants.FsNameDirectionsMap[_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name]
                        : Game198Constants.EmptyArrows;
                // GetStates turns the flags into the node-to-events map, and no text node id or
                // number value is set.
                return new MultiSceneIconValueDescriptionWithInnerStates(
                    positionOnReels: ReelEngine.GetPosition(reel, line),
                    innerStates: Game198WildFeatureProvider.GetStates(innerStates)
                );
            }
            else
            {
                return base.GetFakeValueDescription(reel, line, drawId);
            }
        }
    }
}
