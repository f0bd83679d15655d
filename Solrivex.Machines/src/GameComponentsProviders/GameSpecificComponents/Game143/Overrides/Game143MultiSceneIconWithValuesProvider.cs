/*
 * Supplies the number values shown on text wild icons (drawId 21) for Game143. SetIconPrice reads
 * the reelMultipliers special group, taken from the response, or from the current respin round
 * once respins have started. It records an icon_txt description for each drawId 21 icon on every
 * listed reel whose multiplier is above 1. GetFakeValueDescription gives a random value for a
 * drawId 21 icon at a given reel and line.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    internal class Game143MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
    {
        private ServiceContainer _container;

        public Game143MultiSceneIconWithValuesProvider(ServiceContainer container) : base(container)
        {
            _container = container;
        }
        
        protected override void SetIconPrice()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var respinGroup = currentResponse.AdditionalData as InternalRespinSpecGroup;

            var specialSymbolGroup = !(respinGroup?.RespinStarted ?? false) ? currentResponse?.SpecialSymbolGroups?.Any(g => g.Type == "reelMultipliers") == true ? currentResponse.SpecialSymbolGroups.FirstOrDefault(arg => arg.Type == @"reelMultipliers") : null : respinGroup?.CurrentRound?.SpecialSymbolGroups.Any(g => g.Type == "reelMultipliers") == true ? respinGroup?.CurrentRound?.SpecialSymbolGroups.FirstOrDefault(arg => arg.Type == @"reelMultipliers") : null;
            if (specialSymbolGroup == null || specialSymbolGroup.Positions == null)
            {
                return;
            }

            // Uses the same source as the group lookup, so the positions and the symbols come from
            // the same round.
            var viewReels = respinGroup?.RespinStarted == true ? respinGroup?.CurrentRound?.NewViewReels : currentResponse.ViewReels;

            // Each Positions entry is a reel index, and PositionsWin at the same index is that
            // reel's multiplier; a missing multiplier reads as 0 and is skipped. For example,
            // Positions [2] with PositionsWin [3] puts the value 3 on every drawId 21 icon of reel
            // 2.
            for (int index = 0; index < specialSymbolGroup.Positions.Count; index++)
            {
                var reelPosition = specialSymbolGroup.Positions[index].GetValueOrDefault();
                var value = specialSymbolGroup.PositionsWin[index].GetValueOrDefault();
                if (value <= 1d)
                {
                    continue;
                }

                for (int i = 0; i < viewReels[reelPosition].Count; i++)
                {
                    var drawId = viewReels[reelPosition][i];
                    if (drawId != 21)
                    {
                        continue;
                    }
                    var position = ReelEngine.GetPosition(reelPosition, i);
                    
                    // Removing the old entry first lets a later round overwrite a value already
                    // stored for that position, where Add alone would fail on a duplicate key.
                    if (_valueDescriptions.ContainsKey(position))
                    {
                        _valueDescriptions.Remove(position);
                    }
                    _valueDescriptions.Add(position, new MultiSceneIconValueDescription("icon_txt", value, position ));
                }
            }
        }
        
        public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
        {
            if (drawId != 21)
            {
                return default;
            }

            var position = ReelEngine.GetPosition(reel, line);
            System.Random r = new System.Random();
            // The upper bound is exclusive, so values run from 2 to 9.
            var value = r.Next(2, 10);
            return new MultiSceneIconValueDescription("icon_txt", value, position);
        }
    }
}
