/*
 * Keeps a respin panel in the scene in step with the free-respin group of the current spin
 * response. The constructor hooks into several game states. It puts SetFreeSpins in front of the
 * Accelerate enter action and appends ShowRespinPanel after the FreeSpinsRecovery enter action. It
 * also subscribes to the exits of the begin and end free-spins popups. Each path sends a named
 * event ("respin", "anim" or "default") to the panel node's own state machine, and writes the
 * group's Count, or Count minus one, into a text node. Both nodes are looked up by id under the
 * game root on first use.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ISlotGameEngineProvider = reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game158RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;

        private string _respinNodeName;
        private string _respinTextName;

        /// <summary>
        /// The lookup result is cached in the field; if FindById yields null the field stays null,
        /// so the lookup is retried on each later access.
        /// </summary>
        private BitmapTextNode RespinTextNode => _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName));

        private Node RespinNode => _respinNode ?? (_respinNode = _root.FindById(_respinNodeName));
        
        public Game158RespinPanelController(ServiceContainer container, string respinNodeName = "respin", string respinTextName = "respin_text") : base(container)
        {
            _container = container;
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;
            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // SetFreeSpins is passed as a method group, so it reads the response when the action
            // runs and not at construction; it is placed first, so the panel updates before the
            // existing Accelerate work.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(SetFreeSpins), _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () =>
            {
                // Only the first group named "freeRespin" is used; when there is none the panel is
                // left as it was.
                var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
                if (rsGroup != null)
                {
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
                    RespinTextNode.Text = rsGroup.Count.ToString();
                }
            };

            // Appended rather than prepended, so the panel is restored after the standard recovery
            // steps have run.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction, new LazyAction(ShowRespinPanel));

            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // Returns the panel to "default" after the end popup when the group switched or
                // the finished round was the free-respin one.
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
        }

        /// <summary>
        /// Restores the panel without animation: the "respin" state and the full group Count. A
        /// response outside free spins, or one with no "freeRespin" group, yields a zero-length
        /// action.
        /// </summary>
        protected virtual AbstractAction ShowRespinPanel()
        {
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin")), true));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs on acceleration, so the displayed value is the count left after the spin now
        /// starting.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
                return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                // When the respin round was just added, started or switched into, the panel plays
                // "anim" and shows the full Count, then after a 1000 interval drops to Count minus
                // one; for example, Count 3 shows "3" then "2".
                if (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), true));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                    actions.Add(new EmptyIntervalAction(1000));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
                else
                {
                    // On an ordinary respin the count drops at once, so Count 3 shows "2" with no
                    // animation.
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = (rsGroup.Count - 1).ToString(), true));
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
    }
}
