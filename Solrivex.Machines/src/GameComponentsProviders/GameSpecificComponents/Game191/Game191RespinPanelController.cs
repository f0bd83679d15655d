/*
 * Drives an on-screen respin counter panel from spin responses by splicing its own steps into the
 * game state machine's enter actions. When free spins start or recover, the panel slides in. The
 * stop state plays a collect sequence that flies each extra-respin activator icon to the panel and
 * raises the count, and the end-of-free-spins popup slides the panel out. Each method reads
 * CurrentResponse and returns an action tree, or a zero-length action when nothing applies. The
 * panel and text nodes are looked up by name under the game root on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game191RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        /// <summary>
        /// Cached on first access through RespinTextNode. If the lookup returns null, it is retried
        /// on the next access.
        /// </summary>
        BitmapTextNode _respinTextNode;
        Node _respinNode;
        readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        string _respinNodeName;
        string _respinTextName;
        Game191Constants _customConfig;
        /// <summary>
        /// Builds the icon-to-panel fly actions, and its interpolation is replaced in the
        /// constructor.
        /// </summary>
        FlyActionHelper _flyActionHelper;    
        readonly IReelSoundModel _reelsSoundModel;

        protected BitmapTextNode RespinTextNode
        {
            get
            {
                // Resolved lazily, so the node only has to exist under the game root when the
                // panel is first touched, not when this provider is constructed.
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName);
                }
                return _respinTextNode;
            }
        }

        protected Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById(_respinNodeName);
                }
                return _respinNode;
            }
        }

        public Game191RespinPanelController(ServiceContainer container, string respinNodeName = "respin", string respinTextName = "respin_text") :
            base(container)
        {
            _flyActionHelper = new FlyActionHelper(container);
            // The curve gets two extra points with Y 0, shifted four symbol widths right of the
            // start and four left of the end. The path shape therefore scales with symbol size.
            // The lambda reads _reelEngine when it runs, so it depends on the field assigned
            // further down in this constructor.
            _flyActionHelper.InterpolationFunction = (start, end, value) =>
            {
                var startPosition = start.X + _reelEngine.InternalConfig.SymbolSize.X * 4;
                var endPosition = end.X - _reelEngine.InternalConfig.SymbolSize.X * 4;
                return Vector2D.HermiteInterpolation(new Vector2D(startPosition, 0), start, end, new Vector2D(endPosition, 0), value);
            };
            
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _container = container;
            _customConfig = container.GetService<Game191Constants>();
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;
            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Each state's existing enter action is wrapped, not replaced. The methods read
            // CurrentResponse, so they are handed to LazyAction as lambdas rather than called
            // here. The counter text is set before Accelerate's own action runs.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(
                    new LazyAction(() => SetFreeSpins()),
                    _gameStateMachine.Accelerate.EnterAction
                );

            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    _gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(() => SetFreeSpins(true))
                );

            // The collect sequence runs before the stop state's original action, so extra respins
            // are counted in before the rest of the stop handling.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    new LazyAction(() => AddRespinPanel()),
                    _gameStateMachine.Stop.EnterAction
                );

            // The 300-unit pauses let the popup's own action play before the panel moves.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new EmptyIntervalAction(300),
                new LazyAction(() => ShowRespinPanel()));

            _gameStateMachine.EndFreeSpinsPopup.EnterAction =
                new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new EmptyIntervalAction(300),
                new LazyAction(() => HideRespinPanel()));

            // FreeSpinsRecovery was already wrapped above, so the final order on recovery is:
            // original action, SetFreeSpins(true), then ShowRespinPanel(true).
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                 _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(() => ShowRespinPanel(true)));
        }

        /// <summary>
        /// Slides the panel in and shows the respin count when free spins start or recover; on
        /// "added" outside recovery it does nothing because the panel is already visible.
        /// </summary>
        protected virtual AbstractAction ShowRespinPanel(bool isRecovery = false)
        {
            // Outside recovery, an "added" event means the panel is already in place. The stop
            // state's AddRespinPanel handles that case instead.
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.FreeSpinsInfo.Event == "added" && !isRecovery))
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            // Only the group named "freeRespin" drives this panel. Without it, nothing moves.
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("move_right")), true));
                // Both steps capture rsGroup, so the count shown is the one in the response read
                // when this action tree was built.
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction AddRespinPanel()
        {
            // Three guards must all pass before the collect sequence plays: respins were added
            // this spin, the response carries at least one extra-respins activator, and a
            // "freeRespin" group exists.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "added")
            {
                return new EmptyIntervalAction(0);
            }

            if (CurrentResponse.SpecialSymbolGroups == null || !CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "activator" && g.SubType == "extraRespins"))
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            // The count before this spin's additions. Each activator's CollectCount is added back
            // on in turn, so the counter climbs step by step.
            var rsPrevCount = (rsGroup.Count - CurrentResponse.FreeSpinsInfo.FreeSpinsAdded);
            var groups = CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "activator" && g.SubType == "extraRespins");
            var stateName = "add_respins";
            // Groups play one after another in the outer sequence. Within each group, the icon
            // animation and the fly-to-panel run side by side.
            foreach (var group in groups)
            {
                // The first previous position's value is used as the reel index, and that reel's
                // first stopped entity is the one animated.
                var reelIndex = group.PreviousPositions.First().Value;
                var entity = _reelEngine.GetReelStopedEntities(reelIndex, true).FirstOrDefault();

                var midPos = _flyActionHelper.GetIconCenterPossitionOffset() * -1;
                // Returns a pair of actions. Item1 and Item2 are played with a particle delay
                // between them, and the destination is the panel's "collect_holder" child.
                var flyActions = _flyActionHelper.CollectFromIconToMachineHolder(
                                    reelIndex,
                                    _flyActionHelper.GetDestinationMovingScenePosition(RespinNode.FindById("collect_holder")),
                                    1, true);
                actions.Add(new FuncIntervalAction(() => 
                {
                    // Each sound is stopped before being played, so it restarts from the beginning
                    // if an earlier instance is still running.
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_up").Play();
                    _reelEngine.StartAnimation(entity, "hand_up");
                }, true));

                // The wait matches the "hand_up" animation length for this entity, so "drop"
                // starts only after it ends.
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "hand_up")));
                actions.Add(new FuncIntervalAction(() => 
                {
                    _reelsSoundModel.GetSoundInstance("hand_up").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                    _reelsSoundModel.GetSoundInstance("collect").Play();
                    _reelEngine.StartAnimation(entity, "drop");
                }, true));

                // This branch finishes the hand animation ("drop", then "hand_down", then stop)
                // while innerActions2 moves the panel.
                var innerActions = new List<AbstractAction>();
                innerActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "drop")));
                innerActions.Add(new FuncIntervalAction(() => 
                {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelsSoundModel.GetSoundInstance("hand_down").Play();
                    _reelEngine.StartAnimation(entity, "hand_down");
                }, true));

                innerActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "hand_down")));
                innerActions.Add(new FuncIntervalAction(() => 
                {
                    _reelsSoundModel.GetSoundInstance("hand_down").Stop();
                    _reelEngine.StopAnimation(entity, "hand_down");
                }, true));

                var innerActions2 = new List<AbstractAction>();
                innerActions2.Add(flyActions.Item1);
                innerActions2.Add(new EmptyIntervalAction(_customConfig.AddRespinParticlesDelay));
                innerActions2.Add(flyActions.Item2);

                _gameStateMachine.CurrentResponse.WinPositions.Clear();
                // The panel switches to its "add_respins" state, and its "add_respin_text" child
                // shows this activator's own CollectCount.
                innerActions2.Add(new FuncIntervalAction(() =>  RespinNode.StateMachine.SwitchToState(stateName), true));
                innerActions2.Add(new FuncIntervalAction(() => 
                {
                    var respinTextNode = RespinNode.FindById<BitmapTextNode>("add_respin_text");
                    respinTextNode.Text = group.CollectCount.ToString();
                }, true));

                innerActions2.Add(new EmptyIntervalAction(_customConfig.RespinTextDelay));

                rsPrevCount += group.CollectCount;
                // The running total is copied into a per-iteration local, so each closure shows
                // its own step. Example: Count 8 and FreeSpinsAdded 3 give 5; CollectCounts of 2
                // then 1 show 7, then 8.
                var inCount = rsPrevCount;
                innerActions2.Add(new FuncIntervalAction(() => {
                    RespinTextNode.Text = inCount.ToString();
                }, true));

                // The main counter updates RespinTextDelay into the "add_respins" state, and this
                // wait covers the rest of that state. Example: a 2000 state duration and a 500
                // delay leave 1500, so the next group starts only after the panel state has played
                // out.
                innerActions2.Add(new EmptyIntervalAction(RespinNode.StateMachine.GetStateDuration(stateName) - _customConfig.RespinTextDelay));
                actions.Add(new ParallelAction(new SequenceAction(innerActions), new SequenceAction(innerActions2)));
            }
            return new SequenceAction(actions);
        }

        protected virtual AbstractAction HideRespinPanel()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            // The panel leaves either when the "freeRespin" set itself finishes, or when the group
            // switches away from a previous response whose set was "freeRespin". Only the second
            // case reads PreviousResponse.
            bool isFinish = (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin") 
                            || ((PreviousResponse.IsFreeSpins && CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") && PreviousResponse.FreeSpinsInfo.Name == "freeRespin");
            
            if (isFinish)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("move_left")), true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }

        protected virtual AbstractAction SetFreeSpins(bool isRecovery = false)
        {
            // A finished event leaves the counter untouched. HideRespinPanel takes care of that
            // case.
            if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                // On recovery the full remaining Count is shown. In every other case Count - 1 is
                // shown. Example: a Count of 5 on Accelerate displays 4.
                if (isRecovery)
                {
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                }
                else if (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() => {
                        RespinTextNode.Text = (rsGroup.Count - 1).ToString();                        
                    }, true));
                }
                else
                {
                    actions.Add(new FuncIntervalAction(() => {
                        RespinTextNode.Text = (rsGroup.Count - 1).ToString();
                    }, true));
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
