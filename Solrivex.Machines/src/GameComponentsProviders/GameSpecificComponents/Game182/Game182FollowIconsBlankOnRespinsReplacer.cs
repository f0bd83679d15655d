using System.Linq;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Blanks the stacked follower icons while free spins run, so only the main icon on each reel
    /// position stays visible.
    /// </summary>
    public class Game182FollowIconsBlankOnRespinsReplacer
    {
        private readonly bool _useRedBlanks;
        private readonly Index _reelIndex;
        private readonly IArrayHolder<Entity> _followIcons;
        private readonly Index _drawableIndex;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game182FollowIconsBlankOnRespinsReplacer(ServiceContainer serviceContainer, bool useRedBlanks = false)
        {
            _useRedBlanks = useRedBlanks;
            var gameEngine = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            var entityEngine = gameEngine.EntityEngine;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            var followIconIndex = entityEngine.GetComponentIndex("FollowIcon");
            var filter = entityEngine.GetFilterByIndex(followIconIndex);
            _followIcons = entityEngine.GetEntities(filter);

            _reelIndex = entityEngine.GetComponentIndex("ReelIndex");
            _drawableIndex = entityEngine.GetComponentIndex("DrawableIndex");

            // Reels are blanked one at a time as each stops, so followers on reels still spinning
            // keep their normal art until they land.
            gameEngine.ReelStoped += OnReelStopped;
            // When a session is restored straight into a free respin, no reel stops happen, so
            // every follower is blanked at once when Init is entered.
            _gameStateMachine.Init.Entered += ReplaceIconsOnRecovery;
        }

        private void OnReelStopped(int reelIndex)
        {
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins) return;

            // Two free spin groups are read as a game that carries bonus rounds; only then can the
            // red blank variant be picked.
            var hasBonusRounds = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2;

            // Blank draw ids 13 and 53 must stay in step with Game182IconDrawOrderCalculator,
            // which puts both below every other icon.
            int blankType = _useRedBlanks && hasBonusRounds ? 53 : 13;
            foreach (var e in _followIcons.Array.Where(entity => entity.Get<int>(_reelIndex) == reelIndex))
            {
                e.Set(_drawableIndex, blankType);
            }
        }

        private void ReplaceIconsOnRecovery()
        {
            // Recovery blanks only for the "freeRespin" group, while OnReelStopped blanks during
            // any free spins.
            if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin") return;

            var hasBonusRounds = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinGroups.Count == 2;

            int blankType = _useRedBlanks && hasBonusRounds ? 53 : 13;
            _followIcons.Array.ForEach(entity => entity.Set(_drawableIndex, blankType));
        }
    }
}
