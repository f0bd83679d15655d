/*
 * Opens and closes game 180's reel doors, named door_{reel}, in step with free-spin responses and
 * the lamps controller. A door opens for each position in the response's OpenReel group that was
 * not in its previous positions. Init opens these doors statically for recovery, and Animation
 * opens them with animation. Each opening runs the respins panel's UpdateFSCounter, then the
 * lamps' PreOpen animation, then the door change with its sound, and finally the lamps'
 * OnReelOpened. EndFreeSpins closes every open door and turns the timers off.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180
{
    public class Game180ReelController
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly Node _root;
        private readonly Game180LampsController _lampsController;
        private readonly ISoundPlayer _soundPlayer;
        private readonly Game180RespinsPanelController _respinsPanelController;

        /// <summary>
        /// Read on each access, so it reflects the current response; it is null when there is no
        /// response, no groups or no OpenReel group.
        /// </summary>
        private SpecialSymbolGroup OpenReelGroup =>
            _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                             ?.FirstOrDefault(group => group.Type == "OpenReel");

        /// <summary>
        /// A reel with no door node counts as visible; otherwise it is visible while its door is
        /// opening or open.
        /// </summary>
        public bool IsReelVisible(int index)
        {
            Node door = GetDoor(index);
            if (door == null)
            {
                return true;
            }

            return door.AnyActiveState(OpenAnim) || door.AnyActiveState(OpenStatic);
        }

        public Game180ReelController(ServiceContainer serviceContainer)
        {
            _root = serviceContainer.GetService<ISlotGame>()
                                    .GameNode;
            _lampsController = serviceContainer.GetService<Game180LampsController>();
            _reelsEngine = (MultiSceneReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>()
                                                                    .GameEngine;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>()
                                                .GameStateMachine;
            _soundPlayer = serviceContainer.GetService<ISoundPlayer>();
            _respinsPanelController = serviceContainer.GetService<Game180RespinsPanelController>();

            CreateSubscriptions();
        }

        private Node GetDoor(int position)
        {
            return _root.FindById($"door_{position}");
        }

        /// <summary>
        /// The steps run in order: the counter updates first, the lamp animation plays to
        /// completion before the door moves, and OnReelOpened runs only after the door has
        /// finished. Without animation the door jumps to openStatic and no lamp animation plays.
        /// </summary>
        private AbstractAction OpenReel(int reel, bool withAnim, bool withSound)
        {
            Node door = GetDoor(reel);

            var preOpenAction = withAnim ? _lampsController.PreOpen(reel) : new EmptyIntervalAction();

            var soundAction = withSound ? _soundPlayer.PlayAfterStop("open_door") : new EmptyIntervalAction();

            var openAction = !withAnim
                ? new ChangeStateAction(door, OpenStatic)
                : new ChangeStateAndWaitDurationAction(door, OpenAnim) as AbstractAction;

            return new SequenceAction(new FuncIntervalAction(_respinsPanelController.UpdateFSCounter),
                                      preOpenAction,
                                      new ParallelAction(openAction, soundAction),
                                      new FuncIntervalAction(_lampsController.OnReelOpened));
        }

        private AbstractAction OpenReels(bool withAnim = false)
        {
            SpecialSymbolGroup group = OpenReelGroup;
            if (group == null)
            {
                return new EmptyIntervalAction();
            }

            if (group.Positions == null)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();
            // Only the first newly opened door plays the sound, so several doors opening together
            // make a single sound.
            var shouldSendSoundOpen = withAnim;
            foreach (int? position in group.Positions)
            {
                // Doors already opened in an earlier response stay as they are.
                if (group.PreviousPositions == null || !group.PreviousPositions.Contains(position))
                {
                    actions.Add(OpenReel(position.Value, withAnim, shouldSendSoundOpen));
                    shouldSendSoundOpen = false;
                }
            }

            if (actions.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            return new ParallelAction(actions);
        }

        private const string OpenAnim = "openAnim";

        private const string OpenStatic = "openStatic";

        private const string CloseAnim = "closeAnim";

        /// <summary>
        /// Closes every door that is opening or open, plays the closing sound once if any door
        /// moves, and resets the timers in parallel.
        /// </summary>
        private AbstractAction CloseReels()
        {
            var actions = new List<AbstractAction>();

            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                Node door = GetDoor(i);

                if (door == null)
                {
                    continue;
                }

                if (door.AnyActiveState(OpenAnim) || door.AnyActiveState(OpenStatic))
                {
                    actions.Add(new ChangeStateAndWaitDurationAction(door, CloseAnim));
                }
            }

            if (actions.Count != 0)
            {
                actions.Add(_soundPlayer.PlayAfterStop("close_door"));
            }

            actions.Add(new FuncIntervalAction(_lampsController.ResetDynamiteLamps));

            return new ParallelAction(actions);
        }

        private void CreateSubscriptions()
        {
            // Each step is placed before the state's existing enter action. The factories are
            // wrapped in LazyAction so the actions are built from the response that is current
            // when the state is entered.
            _gameStateMachine.Init.EnterAction =
                new SequenceAction(new LazyAction(() => OpenReels()), _gameStateMachine.Init.EnterAction);

            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(new LazyAction(CloseReels), _gameStateMachine.EndFreeSpins.EnterAction);

            _gameStateMachine.Animation.EnterAction =
                new SequenceAction(new LazyAction(() => OpenReels(true)), _gameStateMachine.Animation.EnterAction);
        }
    }
}
