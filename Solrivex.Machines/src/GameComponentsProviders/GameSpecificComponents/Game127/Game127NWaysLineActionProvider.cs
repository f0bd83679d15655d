/*
 * Builds the win-line actions for one spin result of an N-ways game and decides whether the short
 * win lines play before the full ones. Update creates a short, a full and a special N-ways action.
 * The full sequence gets the short action in front only when no "SymbolPrice" special group of the
 * current response passes the row filter in GetSpecGroupsOnSweetZone.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game127
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game127NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        #region Fields
        
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private ReelsEngine _reelEngine;
        #endregion
        
        #region Constructors

        public Game127NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            // The state machine and reel engine are read from the container at construction, and
            // the explicit cast throws if the engine is of another type.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        #endregion


        #region Public interfaces

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortLineAction = new ShortNWaysLinesAction(Container, winLines, new List<ReelWinPostion>(), spinConfig);
            var lineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // When no SymbolPrice group qualifies, WinLineAction plays the short lines and then
            // the full lines; otherwise it plays only the full lines.
            if (IsCanSkipShortWinLines())
            {
                WinLineAction = new SequenceAction(shortLineAction, lineAction);
            }
            else
            {
                WinLineAction = new SequenceAction(lineAction);
            }

            ShortWinLineAction = shortLineAction;
            SpecialLineAction = specialAction;
        }


        private bool IsCanSkipShortWinLines()
        {
            // A null SpecialSymbolGroups list passes through the null-conditional calls as null
            // and yields an empty result, so the short lines are then included.
            var sweetZoneSpecGroups = GetSpecGroupsOnSweetZone(_gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.Where(arg => arg.Type == "SymbolPrice")
                ?.ToList());

            if (sweetZoneSpecGroups == null || !sweetZoneSpecGroups.Any())
                return true;

            return false;
        }

        private List<SpecialSymbolGroup> GetSpecGroupsOnSweetZone(List<SpecialSymbolGroup> specs)
        {
            var validSpecs = new List<SpecialSymbolGroup>();
            if (specs == null || !specs.Any()) return validSpecs;
            
            foreach (var spec in specs)
            {
                // Groups without positions are skipped, and a group with an empty position list
                // falls back to position 0.
                if (spec.Positions == null) continue;

                var line = _reelEngine.GetLineByPosition(spec.Positions.FirstOrDefault() ?? 0);

                // A group is kept when its first position is on row 1, or on any row during free
                // spins whose event is not "started". Example: a group on row 2 is dropped in the
                // base game and kept in free spins with any other event.
                if (line != 1 &&
                    (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")) continue;

                validSpecs.Add(spec);
            }

            return validSpecs;
        }
        #endregion
    }
}
