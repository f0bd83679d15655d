/*
 * Shows wild-reel frames on the game scene and clears them at set points of the spin cycle. The
 * constructor subscribes to three states of the game state machine. When acceleration completes,
 * the WildReel group of the current response is read, a sound plays, and each listed reel's holder
 * gets a frame switched to "wild". On Stop, every holder is cleared when the Top Cycle group
 * exists and the Bottom collect count is 0; entering free spins with the "started" event clears
 * them as well. ResetProgress wraps the same clearing in an action that can be sequenced with
 * others.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Shows a frame per reel holder marking wild reels from the response; frames are cleared when
    /// a free-spin round starts or the collect cycle count returns to 0.
    /// </summary>
    internal class Game188WildFrame
    {
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;

        private ReelsEngine _reelsEngine;

        private Pulse.Scene.Node _rootNode;

        private ISlotContentManagerProvider _slotContentManagerProvider;

        private readonly IReelSoundModel _reelSoundModel;

        /// <summary>
        /// Collected reads Positions2d of the first Cycle group with SubType Top; OnStop only
        /// checks it for null, so a response without that group never clears the frames.
        /// </summary>
        private IList<List<int?>> Collected =>
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(group => group.Type == "Cycle" && group.SubType == "Top")?.Positions2d;

        private int? CurrentStep =>
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(group => group.Type == "Cycle" && group.SubType == "Bottom")?.CollectCount;

        /// <summary>
        /// Each read searches the current response's groups again; OnWaitAccelerationComplete reads
        /// it up to three times.
        /// </summary>
        private IList<int?> WildReels =>
            _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                ?.FirstOrDefault(group => group.Type == "WildReel")?.Positions;

        public Game188WildFrame(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The cast throws if the engine provider returns a different engine type.
            _reelsEngine = (ReelsEngine)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();
            _reelSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            CreateSubscriptions();
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.Stop.Entered += OnStop;
            _gameStateMachine.FreeSpins.Entered += OnFreeSpins;
            _gameStateMachine.WaitAccelerationComplete.Entered += OnWaitAccelerationComplete;
        }

        private void OnFreeSpins()
        {
            // FreeSpinsInfo is dereferenced without a null check, so this handler expects
            // free-spin info whenever FreeSpins is entered.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                ClearPlaceholders();
            }
        }

        private void OnWaitAccelerationComplete()
        {
            if (WildReels == null)
            {
                return;
            }

            if (WildReels.Count > 0)
            {
                // Stop before Play restarts the sound instead of layering it when several spins
                // trigger it.
                _reelSoundModel.GetSoundInstance("wild_reel").Stop();
                _reelSoundModel.GetSoundInstance("wild_reel").Play();
            }

            foreach (var wildReel in WildReels)
            {
                // Each position is read with Value, so a null entry in the WildReel positions
                // throws here.
                ActivateFrame(wildReel.Value);
            }
        }

        private Node GetFrameScene()
        {
            return _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                _slotContentManagerProvider.GetAdditionalContentManager(),
                "wild_frame.scene");
        }

        private Node GetHolder(int reel)
        {
            // The holder id is built from the reel index, for example reel 2 looks up
            // "wild_reel_holder_2".
            return _rootNode.FindById($"wild_reel_holder_{reel}");
        }

        public void PlaceFrame(int reel, string state = "frame")
        {
            var holder = GetHolder(reel);
            var frame = GetFrameScene();
            // The frame is attached to the holder before its state is switched, so ActivateFrame
            // later finds it as the holder's first child.
            holder.AddChild(frame);
            frame.StateMachine.SwitchToState(state);
        }

        /// <summary>
        /// Reuses an existing frame in the holder by switching it to "wild" rather than adding a
        /// second one.
        /// </summary>
        private void ActivateFrame(int reel)
        {
            var holder = GetHolder(reel);
            // Only the first child is reused, so a holder is meant to carry at most one frame.
            if (holder.Children.Count != 0)
            {
                var frame = holder.Children[0];
                (frame as Node).StateMachine.SwitchToState("wild");
                return;
            }

            PlaceFrame(reel, "wild");
        }

        private void ClearPlaceholder(int reel)
        {
            var holder = GetHolder(reel);
            // Disposing every child leaves the holder empty, which makes the next ActivateFrame
            // place a fresh frame.
            holder.RemoveAllChildren(ComponentRemoveMode.Dispose);
        }

        public AbstractAction ResetProgress()
        {
            return new FuncIntervalAction(() => { ClearPlaceholders(); }, true);
        }

        public void ClearPlaceholders()
        {
            // Holders are cleared for every reel index from 0 to ReelCount - 1, not only the reels
            // that showed a wild, so a holder is looked up for each reel.
            for (var i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                ClearPlaceholder(i);
            }
        }

        public void OnStop()
        {
            if (Collected == null)
            {
                return;
            }

            // A collect count of 0 means the cycle reset, so frames gathered so far are cleared; a
            // missing Bottom group yields null and keeps them.
            if (CurrentStep == 0)
            {
                ClearPlaceholders();
            }
        }
    }
}
