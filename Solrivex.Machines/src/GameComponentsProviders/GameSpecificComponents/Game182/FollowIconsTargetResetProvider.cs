/*
 * Keeps follow-icon entities pointed at the symbols under them during the free spins round named
 * "freeRespin". The constructor resolves the state machine, the reels engine and its entity
 * engine, looks up the FollowIcon, LineIndex and ReelIndex component indexes and keeps the entity
 * list filtered by FollowIcon, then subscribes Reset to state entries. Each time Reset fires, it
 * reads every follow icon's reel and line and stores the first stopped entity at that cell as its
 * FollowIcon target.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    using System.Linq;
    using Pulse;
    using Pulse.Entities;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using ReelEngine.GameComponents;
    using reelengine.pcl.src.GameComponentsProviders;

    public class FollowIconsTargetResetProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;
        private readonly Engine _entityEngine;
        private readonly IArrayHolder<Entity> _followIcons;
        private readonly Index _lineIndex;
        private readonly Index _reelIndex;
        private readonly Index _followIconIndex;

        public FollowIconsTargetResetProvider(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The game engine must be a ReelsEngine: with any other type the as cast yields null
            // and reading EntityEngine on the next line throws.
            _reelsEngine      = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _entityEngine     = _reelsEngine.EntityEngine;

            _followIconIndex = _entityEngine.GetComponentIndex("FollowIcon");

            Filter filter = _entityEngine.GetFilterByIndex(_followIconIndex);
            _followIcons  = _entityEngine.GetEntities(filter);
            _lineIndex    = _entityEngine.GetComponentIndex("LineIndex");
            _reelIndex    = _entityEngine.GetComponentIndex("ReelIndex");

            CreateSubscriptions();
        }

        private void Reset()
        {
            // Any other free spins name returns at once and leaves the existing targets as they
            // are.
            if(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return;
            }

            foreach (Entity followersEntity in _followIcons.Array)
            {
                int reel      = followersEntity.Get<int>(_reelIndex);
                int line      = followersEntity.Get<int>(_lineIndex);
                Entity target = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                // A cell with no stopped entity keeps the follow icon's previous target rather
                // than clearing it.
                if (target == null)
                {
                    continue;
                }
                followersEntity.Set(_followIconIndex, target);
            }
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.BeginFreeSpins.Entered += Reset;
            _gameStateMachine.FreeSpinsRecovery.Entered += Reset;
            // Entering free spins resets targets only when the response event is "groupSwitched",
            // while the begin and recovery states reset on every entry.
            _gameStateMachine.FreeSpins.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                {
                    Reset();
                }
            }; 
        }
    }
}
