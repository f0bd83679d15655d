/*
 * Keeps a respin counter panel in step with the "freeRespin" free-spin group by adding steps to
 * states of the game state machine. The constructor puts lazily built actions in front of the Stop
 * and Accelerate enter actions and after the FreeSpinsRecovery enter action. It also subscribes to
 * the exit of the begin and end free-spin popups. Each added action reads CurrentResponse, looks
 * up the "freeRespin" group and drives the panel's state events and count text. The panel node and
 * text node are found by id under the game node on first use, then cached.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game160RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected readonly ReelsEngine _reelEngine;

        private BitmapTextNode _respinTextNode;
        private Node _respinNode;

        private readonly Node _root;
        private readonly string _respinNodeName;
        private readonly string _respinTextName;

        /// <summary>
        /// Resolved on first access and cached. If the lookup returns null it is retried on the
        /// next access.
        /// </summary>
        private BitmapTextNode RespinTextNode => _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName));
        private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById(_respinNodeName));

        public Game160RespinPanelController(ServiceContainer container,
                                            string respinNodeName = "respin",
                                            string respinTextName = "respin_text") : base(container)
        {
            _container = container;
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;

            _root = Container.GetService<ISlotGame>().GameNode;

            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The methods are passed as delegates rather than called here. The new steps come
            // before the state's existing enter action, which runs afterwards.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(SetFreeSpins), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(SetFreeSpinsOnAccelerate), _gameStateMachine.Accelerate.EnterAction);
            // After the begin popup, the panel is switched to "respin" and shows the group's full
            // count, if a freeRespin group exists.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

                if (rsGroup != null)
                {
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
                    RespinTextNode.Text = rsGroup.Count.ToString();
                }
            };
            // For recovery the panel steps are appended, so they run after the existing recovery
            // action.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(ShowRespinPanel));
            // The panel returns to "default" when the group switches or the current free-spin set
            // is the freeRespin one.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
        }

        /// <summary>
        /// Restores the panel after recovery: the "respin" state plus the full count. It returns a
        /// zero-length action outside free spins or without the group.
        /// </summary>
        protected virtual AbstractAction ShowRespinPanel()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// On Stop, when the response's free-spin event is "added", plays "anim" and shows the
        /// group's updated count. Otherwise only the leading zero-length action runs.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added")
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
                }
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// On Accelerate the panel shows one less than the group count. Example: Count 3 at start
        /// or on switching into freeRespin shows 3, then after the 1000 interval shows 2. Other
        /// events show 2 straight away.
        /// </summary>
        protected virtual AbstractAction SetFreeSpinsOnAccelerate()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
                    actions.Add(new EmptyIntervalAction(1000));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
                else
                {
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
            }

            return new SequenceAction(actions);
        }
    }
}
