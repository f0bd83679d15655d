/*
 * Adjusts a reels engine for one game in two ways. After the base builds its systems, it swaps the
 * render system for Game102RenderSystem. It also filters the per-reel stop sound by free-spin
 * state when built as the base module. PlayStopReelSound reads the current and previous spin
 * responses from the state machine provider. It may return early or stop the looping spin sound,
 * and otherwise plays the stop sound once per reel, tracked through the shared _stoppedReels set.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.GameComponents
{
    public class Game103ReelsEngine : ReelsEngine
    {
        private bool _isBaseModule;
        public Game103ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel,
        IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, bool isBaseModule = false) : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds)
        {
            _isBaseModule = isBaseModule;
        }

        protected override void CreateSystems()
        {
            base.CreateSystems();

            // The base render system is unregistered before the new one is registered, so only the
            // replacement stays registered.
            Render.Unregister();
            Render = new Game102RenderSystem(EntityEngine, EntityCacheHolder, _iconModel, _staticIconsNode, _animIconsNode, _iconDrawOrderCalculator);
            Render.Register();
        }

        protected override void PlayStopReelSound(int reel)
        {
            GameStateMachine<ISpinResponse> stateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            ISpinResponse currentResponse = stateMachine.CurrentResponse;
            ISpinResponse prevResponse = stateMachine.PreviousResponse;
            // Any non-base-module engine returns at once. In the base module, reels 3 and up are
            // silent during free spins whose group name contains "hot", or whose event is
            // "groupSwitched" coming from a "hot" group.
            if (!_isBaseModule || (reel >= 3 && currentResponse.IsFreeSpins && (currentResponse.FreeSpinsInfo.Event !="started" || currentResponse.FreeSpinsInfo.Event != "added")
                && (currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot")
                || (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && prevResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot")))))
            {
                return;
            }

            // Under the same "hot" free-spin condition, reel 2 stops the looping spin sound before
            // its own stop sound plays.
            if (!_isBaseModule || (_isBaseModule && reel == 2 && currentResponse.IsFreeSpins && (currentResponse.FreeSpinsInfo.Event != "started" || currentResponse.FreeSpinsInfo.Event != "added")
                && (currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot")
                || (currentResponse.FreeSpinsInfo.Event == "groupSwitched" && prevResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot")))))
            {
                _regularSpinSoundModel.StartSpinSound.Stop("stop_sound");
            }
            
            // The lock guards _stoppedReels. Each reel is added once, so a repeat call for the
            // same reel plays nothing.
            lock (_stoppedReels)
            {
                if (_useSounds && !_stoppedReels.Contains(reel))
                {
                    _stoppedReels.Add(reel);
                    // Stopping before playing restarts the stop sound when reels stop close
                    // together.
                    _regularSpinSoundModel.StopReelSound.Stop("");
                    _regularSpinSoundModel.StopReelSound.Play("");
                }
            }
       
        }
    }   
}
