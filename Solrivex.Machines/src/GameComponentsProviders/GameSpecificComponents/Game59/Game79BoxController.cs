/*
 * Drives the footer wheel, box counter, multiplier display and item-icon animations from the
 * special symbol groups of each spin response. The constructor looks up the scene nodes by id. It
 * then wraps the enter actions of the Stop, Accelerate, WaitAccelerationComplete and Init states
 * in sequences built lazily from CurrentResponse. Init and Stop rebuild the box and wheel display
 * from the "BoxState" group, and Stop also plays "Item" icon animations and then the
 * "ItemReserved" ones from ScatterAction. Accelerate sends "start" to the wheel during free spins,
 * and WaitAccelerationComplete stops it on the "FeatureWin" position. Leaving Accelerate stops the
 * item animations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game62;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79;
using Solrivex.Network;
using MetroLog;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Actions.Interval;
using Pulse.Components;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// This class handles elements that needs to be updated when net response
    /// is returned.
    /// </summary>
    class Game79BoxController : StateMachineListener
    {
        private readonly ITotalWinController _totalWinController;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        /// <summary>
        /// Eight wheel segment nodes ("statesPart_0" to "statesPart_7"), indexed by the wheel
        /// position taken from a group's Positions list.
        /// </summary>
        private List<Node> _wheelFsNode;
        /// <summary>
        /// A 4 by 8 grid of segment labels; the first index is the bonus row read from a position
        /// value (0 to 3), and the second is the segment (0 to 7).
        /// </summary>
        private BitmapTextNode[,] _wheelFsTextsNode;
        private Node _wheelControllNode;
        private Node _boxesNode;
        private Node _wheelNode;
        private BitmapTextNode _txtBoxesNode;
        private Node _multiplierTextControl;
        private Node _gameNode;
        private Node _hudNode;
        private BitmapTextNode _multiplierText;
        private Node _statesPizzaCountController;

        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconModel _iconModel;
        private Game79BoxBtnController _btnCtrl;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// The box count last read from the "BoxState" group's CollectCount; InitAction and
        /// StopAction set it while they build their sequences, not when those sequences run.
        /// </summary>
        public int CurrentBox = 0;
        private int kingDrawOrder = 0;
        /// <summary>
        /// The footer's draw order captured in the constructor; OnEndFreeSpinsPopupEntered writes
        /// it back.
        /// </summary>
        private int hudDrawOrder = 0;

        public Game79BoxController(ServiceContainer container) : base(container)
        {
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // The `as` cast requires the resources provider to be a SolrivexGameResourcesProvider,
            // because Footer is read from the result straight away.
            _hudNode = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            hudDrawOrder = _hudNode.DrawOrder;
            _wheelControllNode = _hudNode.FindById<Node>("statesWheel");
            _wheelFsNode = new List<Node>();
            _wheelFsTextsNode = new BitmapTextNode[4, 8];
            // Label ids follow "txtBonus_{row}_{segment}"; for example, row 2 of segment 5 is
            // found as "txtBonus_2_5" and stored at [2, 5].
            for (int j = 0; j < 8; j++)
            {
                for (int i = 0; i < 4; i++)
                {
                    (_wheelFsTextsNode[i, j]) = _hudNode.FindById<BitmapTextNode>($"txtBonus_{i}_{j}");
                }     
                (_wheelFsNode).Add(_hudNode.FindById<Node>($"statesPart_{j}"));
            }

            _boxesNode = _gameNode.FindById<Node>("statesBoxes");
            _wheelNode = _gameNode.FindById<Node>("statesParts");
            _txtBoxesNode = _gameNode.FindById<BitmapTextNode>("txtBoxes");
            _statesPizzaCountController = _gameNode.FindById<Node>("slicesNumber");
            _multiplierTextControl = _hudNode.FindById<Node>("statesMultiplier");
            _multiplierText = _hudNode.FindById<BitmapTextNode>("txtMultiplier");
            _btnCtrl = Container.GetService<Game79BoxBtnController>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The state's existing enter action runs first and this controller's action runs after
            // it. LazyAction defers building the action until the state is entered, so
            // CurrentResponse is the response current at that moment, not at construction. A
            // missing enter action is replaced by a zero-length empty action, so the sequence
            // always has two steps.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                    , new LazyAction(() => StopAction(_gameStateMachine.CurrentResponse)));

            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
                    , new LazyAction(() => AccelerationAction(_gameStateMachine.CurrentResponse)));

            // The order is reversed here: the wheel stop and glow built by WaitAccelerationAction
            // run before the state's own enter action.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(new LazyAction(() => WaitAccelerationAction(_gameStateMachine.CurrentResponse)),
                    _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.Init.EnterAction =
                new SequenceAction(_gameStateMachine.Init.EnterAction ?? new EmptyIntervalAction(0)
                    , new LazyAction(() => InitAction(_gameStateMachine.CurrentResponse)));

            // Despite the handler's name, it is attached to the Accelerate state's Exited event.
            _gameStateMachine.Accelerate.Exited += OnIdleExited;
        }
        /// <summary>
        /// For each "Item" group it takes only the first position, which becomes 0 if the list is
        /// empty or holds null, and stops "anim" on the first entity at that position. This uses
        /// the same entity lookup and animation name that StopAction starts.
        /// </summary>
        public void OnIdleExited()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;

            var itemSpecGroups = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "Item");
            if (itemSpecGroups != null && itemSpecGroups.Any())
            {
                foreach (var specGroup in itemSpecGroups)
                {
                    var positions = specGroup.Positions;
                    var stoppedEntity = IconAnimationHelper.GetEntities(positions.FirstOrDefault().GetValueOrDefault()).FirstOrDefault();
                    this.ReelEngine.IconAnimationHelper.StopAnimOnEntity(stoppedEntity, "anim", false);
                }
            }
        }
        /// <summary>
        /// Only during free spins, and only when the "BoxState" group has at least one position
        /// above -1, does this send "start" to the wheel. It then waits for the duration of the
        /// "start_0" state's enter action plus 200; for example, a 1000-long enter action gives a
        /// 1200 wait. The code assumes that enter action is an AbstractIntervalAction. Otherwise it
        /// returns a zero-length sequence, so the enclosing SequenceAction still has a valid second
        /// step.
        /// </summary>
        public AbstractAction AccelerationAction(ISpinResponse currentResponse)
        {
            var actions = new List<AbstractAction>();
            if (currentResponse.FreeSpinsInfo != null)
            {
                if (currentResponse.SpecialSymbolGroups != null && currentResponse.SpecialSymbolGroups.Any(x => x.Type == "BoxState") && currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "BoxState").Positions.Any(x => x > -1))
                {
                    actions.Add(new FuncIntervalAction(() => _wheelControllNode.StateMachine.SendEvent(new ParamEvent<string>("start")), true));
                    actions.Add(new EmptyIntervalAction((_wheelControllNode.StateMachine.FindStateById("start_0").EnterAction as AbstractIntervalAction).Duration + 200));
                }
            }
            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }
        /// <summary>
        /// Any ScatterInfo is cleared from the shared response when _btnCtrl.CanBuy is false, so
        /// states that later read this response see no scatter info.
        /// </summary>
        public AbstractAction WaitAccelerationAction(ISpinResponse currentResponse)
        {
            if(!_btnCtrl.CanBuy && currentResponse.ScatterInfo != null)
            {
                currentResponse.ScatterInfo = null;
            }
            var actions = new List<AbstractAction>();
            var specGroup = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FeatureWin")?.FirstOrDefault();
            if (specGroup != null)
            {
                // A one-shot handler is hooked onto the footer's "listener" node. When it
                // processes any event, the wheel gets "stop_{position}" and the handler removes
                // itself. It is declared as null first so the lambda can refer to its own delegate
                // when unsubscribing.
                IResourceEntityListener listener = new NodeListenerWrapper(_hudNode.FindById("listener"));
                Action<String> listenerHandeler = null;
                listenerHandeler = new Action<String>((String id) =>
                {
                    _wheelControllNode.StateMachine.SendEvent(new ParamEvent<string>($"stop_{specGroup.Positions.FirstOrDefault()}"));
                    listener.EventProcessed -= listenerHandeler;
                });
                listener.EventProcessed += listenerHandeler;
                // .Value requires the first FeatureWin position to be non-null. For example,
                // position 3 with SymbolId 7 sends "stop_3" to the wheel and "glow_7" to segment
                // 3.
                var winPosition = specGroup.Positions.FirstOrDefault().Value;
                // This wait starts when the sequence runs, not when the listener fires; its length
                // is the duration of the "stop_{position}" state's enter action, which is assumed
                // to be an interval action.
                actions.Add(new EmptyIntervalAction((_wheelControllNode.StateMachine.FindStateById($"stop_{specGroup.Positions.FirstOrDefault()}").EnterAction as AbstractIntervalAction).Duration));
                actions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>($"glow_{specGroup.SymbolId}")), true));
                actions.Add(new EmptyIntervalAction(200));
            }
            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Restores the display from the response when the Init state is entered; the box and wheel
        /// steps match those in StopAction.
        /// </summary>
        public AbstractAction InitAction(ISpinResponse currentResponse)
        {
            var actions = new List<AbstractAction>();
            var boxSpecGroups = currentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BoxState");
            var multSpecGroups = currentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "EndMultiplierWin");
            // The multiplier text and its "show" event are sent only for a positive CollectCount;
            // a null count compares as false and skips them.
            if (multSpecGroups != null && multSpecGroups.CollectCount > 0)
            {
                actions.Add(new FuncIntervalAction(() => _multiplierText.Text = multSpecGroups.CollectCount.ToString(), true));
                actions.Add(new FuncIntervalAction(() => _multiplierTextControl.StateMachine.SendEvent(new ParamEvent<string>("show")), true));
            }
            if(boxSpecGroups != null)
            {
                // .Value requires the "BoxState" CollectCount to be non-null.
                CurrentBox = boxSpecGroups.CollectCount.Value;
                actions.Add(new FuncIntervalAction(() =>
                {
                    // The box event is capped at 10: a count of 13 sends "box_10", while a count
                    // of 4 sends "box_4". The part count is the number of positions above -1, so
                    // [-1, 2, 0, -1] gives "part_2".
                    _boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : (int?)10)}"));
                    _wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
                },true));
                actions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString(), true));
                for (int i = 0; i < boxSpecGroups.Positions.Count; i++)
                {
                    // The loop variable is copied because a C# for-loop variable is shared across
                    // iterations; without the copy every closure would read the final value of i.
                    var j = i;
                    if (boxSpecGroups.Positions[i] > -1)
                    {
                        actions.Add(new FuncIntervalAction(() => 
                        {
                            // A position value selects the bonus row, and PreviousPositions at the
                            // same index supplies the label text. For example, Positions[5] = 2
                            // and PreviousPositions[5] = 50 send "bonus_2" to segment 5 and show
                            // "50" in label [2, 5]. Positions must have at most 8 entries with
                            // values 0 to 3 to stay inside both arrays.
                            _wheelFsNode[j].StateMachine.SendEvent(new ParamEvent<string>($"bonus_{boxSpecGroups.Positions[j]}"));
                            _wheelFsTextsNode[(int)boxSpecGroups.Positions[j], j].Text = boxSpecGroups.PreviousPositions[j].ToString();
                        }, true));
                    }
                    else
                    {
                        actions.Add(new FuncIntervalAction(() => _wheelFsNode[j].StateMachine.SendEvent(new ParamEvent<string>("empty")), true));
                    }
                }
                
            }
            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Box and item updates are built only outside free spins or when FreeSpinsInfo.Event is
        /// "started". ScatterAction is appended in every case, so "ItemReserved" animations always
        /// come last in the sequence.
        /// </summary>
        public AbstractAction StopAction(ISpinResponse currentResponse)
        {
            var actions = new List<AbstractAction>();
            var boxSpecGroups = currentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BoxState");
            if (currentResponse.FreeSpinsInfo == null || currentResponse.FreeSpinsInfo.Event == "started")
            {
                var itemSpecGroups = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "Item");
                if (boxSpecGroups != null)
                {
                    CurrentBox = boxSpecGroups.CollectCount.Value;
                    if (itemSpecGroups != null && itemSpecGroups.Any())
                    {
                        var itemActions = new List<AbstractAction>();
                        foreach (var specGroup in itemSpecGroups)
                        {
                            // Each position's icon label is set while the sequence is built,
                            // before any animation runs. Only the first entity and the first draw
                            // index at that position are used.
                            for (int i = 0; i < specGroup.Positions.Count; i++)
                            {

                                var positions = specGroup.Positions[i];
                                var stoppedEntity = IconAnimationHelper.GetEntities(positions.GetValueOrDefault()).FirstOrDefault();
                                int index = IconAnimationHelper.GetDrawIndexes(positions.GetValueOrDefault()).FirstOrDefault();
                                var node = _iconModel.GetAnimIcon(index);
                                BitmapTextNode txtBonus = ((BaseNode)node.FirstOrDefault()).FindById<BitmapTextNode>("txtBonus");
                                txtBonus.Text = specGroup.CollectCount.ToString();
                                // Every start and wait from every group goes into one parallel
                                // block, so all item animations begin together. The block lasts as
                                // long as the longest animation.
                                itemActions.Add(new FuncIntervalAction(() => this.ReelEngine.IconAnimationHelper.StartAnimOnEntity(stoppedEntity, "anim", false), true));
                                itemActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(stoppedEntity, "anim")));
                            }
                        }
                        
                        // The sound instance is fetched once, and Stop before Play restarts it if
                        // it is still playing.
                        var iconSound = _reelsSoundModel.GetSoundInstance("icon_14");
                        actions.Add(new FuncIntervalAction(() => 
                        {
                            iconSound.Stop("");
                            iconSound.Play("");
                        }, false));
                        actions.Add(new ParallelAction(itemActions));
                        actions.Add(new FuncIntervalAction(() => 
                        {
                            // The slice count is the number of "Item" groups, not the number of
                            // positions; three groups send "slice_3".
                            _statesPizzaCountController.StateMachine.SendEvent(new ParamEvent<string>($"slice_{itemSpecGroups.Count()}"));
                        }, true));
                    }
                    
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : (int?)10)}"));
                        _wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
                    }, true));
                    actions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString(),true));
                    // Same per-segment update as in InitAction, with the same limits on index
                    // ranges and the same reason for copying the loop variable.
                    for(int i = 0; i < boxSpecGroups.Positions.Count; i++)
                    {
                        var j = i;
                        if (boxSpecGroups.Positions[i] > -1)
                        {
                            actions.Add(new FuncIntervalAction(() => 
                            {
                                _wheelFsNode[j].StateMachine.SendEvent(new ParamEvent<string>($"bonus_{boxSpecGroups.Positions[j]}"));
                                _wheelFsTextsNode[(int)boxSpecGroups.Positions[j], j].Text = boxSpecGroups.PreviousPositions[j].ToString();
                            },true));
                        }
                        else
                        {
                            actions.Add(new FuncIntervalAction(() => _wheelFsNode[j].StateMachine.SendEvent(new ParamEvent<string>("empty")), true));
                        }
                    }
                }
            }
            actions.Add(ScatterAction(currentResponse));
            var action = actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
            return action;
        }

        /// <summary>
        /// Builds animations for "ItemReserved" groups, using PreviousSymbolId as the position to
        /// animate and 0 when it is null. Each label is set to CollectCount while the action is
        /// built.
        /// </summary>
        public AbstractAction ScatterAction(ISpinResponse currentResponse)
        {
            var actions = new List<AbstractAction>();
            var itemSpecGroups = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "ItemReserved").ToList();
            if (itemSpecGroups != null && itemSpecGroups.Any())
            {
                var itemActions = new List<AbstractAction>();
                foreach (var specGroup in itemSpecGroups)
                {
                    var positions = specGroup.PreviousSymbolId.GetValueOrDefault();
                    var stoppedEntity = IconAnimationHelper.GetEntities(positions).FirstOrDefault();
                    int index = IconAnimationHelper.GetDrawIndexes(positions).FirstOrDefault();
                    var node = _iconModel.GetAnimIcon(index);
                    BitmapTextNode txtBonus = ((BaseNode)node.FirstOrDefault()).FindById<BitmapTextNode>("txtBonus");
                    txtBonus.Text = specGroup.CollectCount.ToString();
                    itemActions.Add(new FuncIntervalAction(() => this.ReelEngine.IconAnimationHelper.StartAnimOnEntity(stoppedEntity, "anim", false), true));
                    // Each wait is the animation length plus 500, so the parallel block runs 500
                    // past the longest reserved animation.
                    itemActions.Add(new EmptyIntervalAction(IconAnimationHelper.GetEntityAnimDuration(stoppedEntity, "anim") + 500));
                }

                var iconSound = _reelsSoundModel.GetSoundInstance("icon_14");
                actions.Add(new FuncIntervalAction(() =>
                {
                    iconSound.Stop("");
                    iconSound.Play("");
                }, false));
                actions.Add(new ParallelAction(itemActions));
            }
            // Returns a zero-length sequence when there are no reserved groups, so StopAction can
            // always append the result.
            var action = actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
            return action;
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }
        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
        }
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The footer is looked up again into a local that hides the field, and its draw order
            // is set back to the value captured in the constructor.
            var _hudNode = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            _hudNode.DrawOrder = hudDrawOrder;
        }
    }
}
