/*
 * Drives the visual states of a respin panel node from the current response's free-spin group
 * named "freeRespin". The constructor wraps the enter actions of five state-machine states:
 * Accelerate, BeginFreeSpinsPopup, EndFreeSpinsPopup, Stop and FreeSpinsRecovery. Each wrapper
 * builds its action from CurrentResponse only when the state is entered. State names are formed
 * from the group's Count; for example, a Count of 3 gives "respin_3_static" on the popup and
 * "respin_2" on accelerate. The panel node is found lazily by id under the game root node, so it
 * need not exist when the controller is built.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game196
{
    public class Game196RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly string _respinNodeName;
        private readonly string _respinTextName;

        /// <summary>
        /// The found node is cached. A null result is not cached, so the next access searches
        /// again.
        /// </summary>
        private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById(_respinNodeName));

        /// <summary>
        /// The default ids are "respin" for the panel node and "respin_text" for its text.
        /// </summary>
        public Game196RespinPanelController(ServiceContainer container, string respinNodeName = "respin",
            string respinTextName = "respin_text") : base(container)
        {
            _container = container;
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;
            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The counter decrease runs in parallel with the existing Accelerate action rather
            // than after it, so the reels do not wait for the panel animation.
            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(
                new LazyAction(DecreaseCounter),
                _gameStateMachine.Accelerate.EnterAction
            );

            // The existing popup action is kept, and the panel change runs beside it. After an 800
            // wait, the panel shows the static state for the group's remaining count. When there
            // is no "freeRespin" group, nothing changes.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(() =>
                    {
                        var freeSpinsGroup =
                            CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(group =>
                                group.Name == "freeRespin");

                        return freeSpinsGroup == null
                            ? new EmptyIntervalAction(0)
                            : new SequenceAction(
                                new EmptyIntervalAction(800),
                                new ChangeStateAction(RespinNode, $"respin_{freeSpinsGroup.Count}_static"));
                    }
                )
            );

            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(() =>
                    {
                        var freeSpinsGroup =
                            CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x =>
                                x.Name == "freeRespin");

                        // The panel is reset unless both conditions hold. A "groupSwitched" event
                        // resets it even when no "freeRespin" group is present, and the group is
                        // not dereferenced on that path.
                        return freeSpinsGroup == null &&
                               CurrentResponse.FreeSpinsInfo.Event != "groupSwitched"
                            ? new EmptyIntervalAction(0)
                            : new SequenceAction(
                                new EmptyIntervalAction(800),
                                new ChangeStateAction(RespinNode, "default"));
                    }
                )
            );

            // As a sequence, the respin animation starts only after the original Stop action has
            // finished.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(OnStop)
            );

            // After recovery, the panel is restored to the static count so that a resumed session
            // shows the same state as a live one.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(ShowRespinPanel)
            );
        }


        protected virtual AbstractAction ShowRespinPanel()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var freeSpinsGroup =
                CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(group =>
                    group.Name == "freeRespin");
            return freeSpinsGroup == null
                ? new EmptyIntervalAction(0)
                : new ChangeStateAction(RespinNode, $"respin_{freeSpinsGroup.Count}_static");
        }

        /// <summary>
        /// The "anim" state plays, and is waited out, only on a free spin whose event is "added"
        /// while a "freeRespin" group exists.
        /// </summary>
        protected virtual AbstractAction OnStop()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var freeSpinsGroup =
                CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(group =>
                    group.Name == "freeRespin");

            return freeSpinsGroup != null &&
                   CurrentResponse.FreeSpinsInfo.Event == "added"
                ? new ChangeStateAndWaitDurationAction(RespinNode, "anim")
                : new EmptyIntervalAction(0);
        }

        protected virtual AbstractAction DecreaseCounter()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var freeSpinsGroup =
                CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(group =>
                    group.Name == "freeRespin");
            // A Count of 0 is skipped so that no "respin_-1" state is requested. A Count of 3
            // moves the panel to "respin_2", showing the spin being consumed.
            return freeSpinsGroup == null || freeSpinsGroup.Count == 0
                ? new EmptyIntervalAction(0)
                : new ChangeStateAndWaitDurationAction(RespinNode, $"respin_{freeSpinsGroup.Count - 1}");
        }
    }
}
