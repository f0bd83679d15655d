/*
 * Works out which reel positions become newly fixed for the respin anticipation and adds them to
 * the fixed list. Before respins start, the current round's fixed positions are new. Later, only
 * positions fixed in the next group are new, minus those already fixed or covered by the change
 * group.
 */
using System.Linq;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.AnimationEngineComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game76
{
    public class Game76AnimationEngineRespinAnticipationProvider : AnimationEngineRespinAnticipationProvider
	{
	    private string _changeGroupName;

	    public Game76AnimationEngineRespinAnticipationProvider(ServiceContainer container, string anticipationIconAnimName, string soundNodeName, string soundStateName, string changeGroupName) 
	        : base(container, anticipationIconAnimName, soundNodeName, soundStateName)
	    {
	        _changeGroupName = changeGroupName;
	    }

        protected override void FindRespinPositions()
        {
	        _newFixedPositions.Clear();

	        var respinSpec = _gameStateMachine.CurrentResponse.AdditionalData as ReelEngine.NetAPI.InternalRespinSpecGroup;
	        
	        // This only runs before respins start or while a later group remains. With 3 groups,
	        // started counters 0 and 1 qualify, but counter 2 does not.
	        if (respinSpec != null && (!respinSpec.RespinStarted || respinSpec.RespinCounter < respinSpec.Groups.Count - 1))
	        {
                var changeGroup = respinSpec.CurrentRound.SpecialSymbolGroups != null ? respinSpec.CurrentRound.SpecialSymbolGroups.FirstOrDefault(p => p.Type == _changeGroupName) : null;
                // If there is no special group list or no group of the change type, this is empty
                // and nothing is excluded for changes.
                var changedPositions = changeGroup?.Positions.Select(e => e.Value) ?? new System.Collections.Generic.List<int>();

                // Example: current fixed {1,4}, changed {7}, next group fixed {1,4,7,9} gives new
                // positions {9}.
                _newFixedPositions = respinSpec.RespinCounter == 0 && !respinSpec.RespinStarted ? respinSpec.CurrentRound.FixedPositions.Select(p => p).ToList() :
                    respinSpec.Groups[respinSpec.RespinCounter + 1].FixedPositions.Except(respinSpec.CurrentRound.FixedPositions.Union(changedPositions)).ToList<int>();
          
                _fixedPositions.AddRange(_newFixedPositions);
	        }
        }
    }
}
