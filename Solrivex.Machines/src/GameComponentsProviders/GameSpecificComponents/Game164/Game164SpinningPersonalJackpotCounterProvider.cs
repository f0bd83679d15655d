/*
 * Drives the Game164 personal jackpot counters. For every jackpot index it finds the counter nodes
 * named by the anim-node format, plus the same id with "_1", attaches a
 * Game164JackPotSpinActionProvider scene to each node, and records the last value shown per node.
 * State-machine events drive it: entering Init builds everything once, leaving Stopping and
 * changing the bet redraw from the response values, and the reset and multiplier overrides redraw
 * from initial or multiplied values. A changed value is either drawn at once or rolled up through
 * the node's "anim" state. Every pass rebuilds the node list in the same order, so position j
 * always points at the same provider and stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Network;
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164SpinningPersonalJackpotCounterProvider : PersonalJackpotCounterProvider
    {
        /// <summary>
        /// Gives access to the current and previous spin responses. It is first assigned in
        /// InitializeSubscriptions, so the reset and redraw methods that read responses depend on
        /// that having run.
        /// </summary>
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly Node _root;
        protected readonly string _jackpotValueNodeIdFormat;
        protected readonly string _jackpotAnimNodeIdFormat;
        /// <summary>
        /// Duration passed to UpdateJackpot for each roll that a node's "anim" state starts.
        /// </summary>
        protected int _textIncrementDuration;
        /// <summary>
        /// Set at the end of OnInitialize, so a repeated Init entry does not add a second set of
        /// providers and scenes.
        /// </summary>
        protected bool _initialized;
        /// <summary>
        /// When true, OnInitialize loads an extra jackpot scene, and Deinitialize later removes and
        /// disposes it.
        /// </summary>
        protected bool _loadScene;

        /// <summary>
        /// The outer index is the jackpot index. The inner index is the node's position j in the
        /// combined list (ids from the format first, then the "_1" ids), which is the same j used
        /// as a key in _currentJackpotValues.
        /// </summary>
        protected List<List<Game164JackPotSpinActionProvider>> _jackPotSpinActionProviders;

        /// <summary>
        /// Only its presence is checked: when the container has it, bet-index changes trigger an
        /// immediate redraw.
        /// </summary>
        private JackpotConfiguredBetsController _configuredJackpotsProvider;
        protected SlotSession _slotSession;
        protected Node _jackpotScene;
        /// <summary>
        /// Jackpot indexes whose counters start slightly below the real value and roll up. When
        /// this is null, UpdateJackpotValuesInternal never takes its direct-draw branch for a
        /// rising value, so every rise is rolled.
        /// </summary>
        protected List<int> _spinningJackpotIndexes;
        /// <summary>
        /// Default digit limit per counter. A node's "digits_count" text label overrides it.
        /// </summary>
        protected int _maxDigitCount;
        /// <summary>
        /// Passed to providers for plain nodes. "_1" nodes always get centering but still receive
        /// the pad-right flag.
        /// </summary>
        protected bool _isNeedCentering;
        protected bool _isNeedPadRight;
        protected readonly Dictionary<int, Node> _jackpotAnimNodes = new Dictionary<int, Node>();

        /// <summary>
        /// Maps jackpot index, then node position, to the last value recorded for that counter. New
        /// values are compared against it to decide whether a node needs redrawing, and a roll
        /// starts from it.
        /// </summary>
        protected readonly Dictionary<int, Dictionary<int, double>> _currentJackpotValues =
            new Dictionary<int, Dictionary<int, double>>();

        /// <summary>
        /// ISlotGame must already be registered when this runs, since its GameNode is read here.
        /// The configured-bets controller may be absent.
        /// </summary>
        public Game164SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration,
            bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 9,
            bool isNeedCentering = false, bool isNeedPadRight = false)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex,
                textIncrementDuration, false)
        {
            _configuredJackpotsProvider = container.GetService<JackpotConfiguredBetsController>();
            _jackPotSpinActionProviders = new List<List<Game164JackPotSpinActionProvider>>();
            _root = container.GetService<ISlotGame>().GameNode;
            _jackpotValueNodeIdFormat = jackpotValueNodeIdFormat;
            _jackpotAnimNodeIdFormat = jackpotAnimNodeIdFormat;
            _textIncrementDuration = textIncrementDuration;
            _loadScene = loadScene;
            _spinningJackpotIndexes = spinningJackpotIndexes;
            _maxDigitCount = maxDigitCount;
            _isNeedCentering = isNeedCentering;
            _isNeedPadRight = isNeedPadRight;
        }

        /// <summary>
        /// Replaces the base start-up with subscriptions only. The counters themselves are built
        /// later, when the state machine enters Init.
        /// </summary>
        public override void Initialize()
        {
            InitializeSubscriptions();
        }

        /// <summary>
        /// Uses the same change-detecting redraw that runs after a spin stops.
        /// </summary>
        public override void UpdateJackpotValues()
        {
            UpdateJackpotValuesInternal();
        }

        /// <summary>
        /// Factory hook that lets a subclass supply its own counter provider. holder is "_1" for
        /// the alternate nodes and "" otherwise.
        /// </summary>
        protected virtual Game164JackPotSpinActionProvider GetJackPotSpinActionProvider(ServiceContainer container,
            Node jackpotNode, int jpIndex, string holder, int maxDigitCount = 9, bool isNeedCentering = false,
            bool isNeedPadRight = false)
        {
            return new Game164JackPotSpinActionProvider(container, jackpotNode, holder, maxDigitCount, isNeedCentering,
                isNeedPadRight);
        }

        protected override void InitializeSubscriptions()
        {
            // Services are resolved here rather than in the constructor. Nothing that reads
            // responses can work before this method has run.
            _slotSession = Container.GetService<SlotSession>();
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Init.Entered += OnInitialize;
            _gameStateMachine.Stopping.Exited += UpdateOnstopping;
            if (_configuredJackpotsProvider != null)
            {
                // The user-triggered flag is ignored: every bet change snaps all counters to the
                // new values without rolling.
                _slotSession.BetIndexChanged += (userTriggered) => UpdateJackpotValuesZeroDuration();
            }

            // A BonusGameProvider must be registered. When a bonus finishes, the base
            // SetInitialJackpot runs.
            BonusGameProvider bonusGame = Container.GetService<BonusGameProvider>();
            bonusGame.BonusFinished += SetInitialJackpot;
        }

        protected override void OnInitialize()
        {
            if (_initialized)
            {
                return;
            }

            if (_loadScene)
            {
                // Loads the scene through the slot content manager and hangs it under
                // "contestMovingNode", which must exist in the game tree.
                ISlotContentManagerProvider slotContentManagerProvider =
                    Container.GetService<ISlotContentManagerProvider>();
                _jackpotScene =
                    slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                        slotContentManagerProvider.GetSlotContentManager(), "jackpot_mobile.scene");
                _root.FindById("contestMovingNode").AddChild(_jackpotScene);
            }

            // The number of response values decides how many provider lists exist. Every later
            // redraw indexes those lists by the same jackpot index.
            var jackpotIndexValues = GetResponseJackpotValues();
            for (var jackpotIndex = 0; jackpotIndex < jackpotIndexValues.Count; jackpotIndex++)
            {
                _jackPotSpinActionProviders.Add(new List<Game164JackPotSpinActionProvider>());
                // Nodes matching the formatted id come first, then nodes with the same id plus
                // "_1". This order is repeated in every redraw so that j lines up with the
                // provider list.
                List<Node> jackpotAnimNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex)).ToList();
                List<Node> jackpotAnimNodes_1 =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex) + "_1").ToList();
                jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
                for (var j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    int maxDigitCount = _maxDigitCount;
                    // A "digits_count" child overrides the digit limit for this node. int.Parse
                    // throws if its text is not a whole number.
                    BitmapTextNode digitCountLabel = jackpotAnimNodes[j].FindById<BitmapTextNode>("digits_count");
                    if (digitCountLabel != null)
                    {
                        maxDigitCount = int.Parse(digitCountLabel.Text);
                    }

                    Game164JackPotSpinActionProvider newJackpotActionProvider;
                    // A node whose id contains "0_1" through "4_1" gets the alternate layout:
                    // holder "_1" and centering forced on.
                    if (jackpotAnimNodes[j].Id.Contains("0_1") || jackpotAnimNodes[j].Id.Contains("1_1") ||
                        jackpotAnimNodes[j].Id.Contains("2_1") || jackpotAnimNodes[j].Id.Contains("3_1") || jackpotAnimNodes[j].Id.Contains("4_1"))
                        newJackpotActionProvider =
                            GetJackPotSpinActionProvider(Container, jackpotAnimNodes[j], jackpotIndex, "_1",
                                maxDigitCount, true, isNeedPadRight: _isNeedPadRight);
                    else
                        newJackpotActionProvider =
                            GetJackPotSpinActionProvider(Container, jackpotAnimNodes[j], jackpotIndex, "", maxDigitCount,
                                _isNeedCentering, _isNeedPadRight);
                    // The provider's scene is attached under the counter node itself.
                    jackpotAnimNodes[j].AddChild(newJackpotActionProvider.GetScene());
                    // The starting offset is 0.1% of the response value. For example, 50,000 gives
                    // 50, so a listed index starts at 49,950 and rolls up. A value of 20,000 or
                    // less gives an offset of at most 20, fails the check, and is shown exactly.
                    var randomJackpot = jackpotIndexValues[jackpotIndex] * 0.001;
                    if (_spinningJackpotIndexes != null && _spinningJackpotIndexes.Contains(jackpotIndex) && randomJackpot > 20)
                    {
                        newJackpotActionProvider.InitializeStartingJackpot(jackpotIndexValues[jackpotIndex] -
                                                                           randomJackpot);
                        if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                            _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                        // Recording the lowered value makes the first redraw see this node as
                        // changed, and the roll starts from it. In the example, 49,950 differs
                        // from 50,000, is not higher, and the index is in the spinning list, so
                        // the node is sent to "anim".
                        _currentJackpotValues[jackpotIndex][j] = jackpotIndexValues[jackpotIndex] - randomJackpot;
                    }
                    else
                    {
                        // Non-rolling counters are marked static and show the exact response value
                        // from the start, with no recorded value yet.
                        newJackpotActionProvider.SetStatic(true);
                        newJackpotActionProvider.InitializeStartingJackpot(jackpotIndexValues[jackpotIndex]);
                    }
                    _jackPotSpinActionProviders[jackpotIndex].Add(newJackpotActionProvider);
                    // Only nodes with a state machine that holds an "anim" state get an animated
                    // roll.
                    if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null)
                    {
                        AbstractState animState =
                            jackpotAnimNodes[j].StateMachine.FindStateById("anim");
                        if (animState != null)
                        {
                            // These copy the loop counters because a for-loop variable is shared
                            // by all iterations. Closures that captured jackpotIndex or j directly
                            // would all see their final values.
                            int index = jackpotIndex;
                            int number = j;
                            // Shared by the two steps below, so the value stored afterwards is the
                            // same one the roll targeted.
                            List<double> newJackpotValues = null;
                            // Each time the node enters "anim", the roll is built lazily from the
                            // response values current at that moment, and then the target is
                            // stored.
                            animState.EnterAction = new ParallelAction(new EmptyIntervalAction(0), new SequenceAction(
                                new LazyAction(() =>
                                {
                                    newJackpotValues = GetResponseJackpotValues();
                                    // Starts from this node's recorded value. When nothing is
                                    // recorded it starts from the new value itself, which gives a
                                    // roll with no change.
                                    double startValue = _currentJackpotValues.ContainsKey(index) &&
                                                        _currentJackpotValues[index].ContainsKey(number)
                                        ? _currentJackpotValues[index][number]
                                        : newJackpotValues[index];
                                    return GetIncrementTextAction(index, number, startValue, newJackpotValues[index],
                                        _textIncrementDuration);
                                }),
                                new FuncIntervalAction(() =>
                                {
                                    // Skips storing when the lazy step produced no values or the
                                    // list is shorter than this index.
                                    if (newJackpotValues != null && newJackpotValues.Count > index)
                                    {
                                        if (!_currentJackpotValues.ContainsKey(index))
                                            _currentJackpotValues[index] = new Dictionary<int, double>();
                                        _currentJackpotValues[index][number] = newJackpotValues[index];
                                    }
                                }, true))
                            );
                        }
                    }
                }
            }

            // Runs the normal change check once. Lowered and unrecorded nodes go through the
            // redraw logic, and every node gets a recorded value.
            UpdateJackpotValuesInternal();
            _initialized = true;
        }

        /// <summary>
        /// Builds the roll for one counter: the provider's UpdateJackpot interval from startValue
        /// to endValue over duration, wrapped in a parallel group. jackpotIndex and number must
        /// both fall within the lists built in OnInitialize.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, int number, double startValue, double endValue,
            int duration)
        {
            AbstractIntervalAction action = new ParallelIntervalAction();
            action = new ParallelIntervalAction(action ?? new EmptyIntervalAction(0),
                _jackPotSpinActionProviders[jackpotIndex][number].UpdateJackpot(startValue, endValue, duration));
            return action;
        }

        /// <summary>
        /// Runs when the Stopping state exits.
        /// </summary>
        public virtual void UpdateOnstopping()
        {
            // Skips the redraw in two cases: while a "freeRespin" free-spin round is running with
            // any event other than "groupSwitched" or "started", and on a "groupSwitched" response
            // that follows a "freeRespin" one. Any other response redraws. FreeSpinsInfo must be
            // present whenever IsFreeSpins is true, and a previous response must exist in the
            // groupSwitched case.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") ||
                (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                 _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                 _gameStateMachine.PreviousResponse.IsFreeSpins &&
                 _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name == "freeRespin"))
            {
                return;
            }

            UpdateJackpotValuesInternal();
        }

        /// <summary>
        /// Compares every counter with the response values and chooses how to show each change. The
        /// recorded value is overwritten for every node at the end, whichever branch ran.
        /// </summary>
        public virtual void UpdateJackpotValuesInternal()
        {
            var jackpotIndexValues = GetResponseJackpotValues();
            for (int jackpotIndex = 0; jackpotIndex < jackpotIndexValues.Count; jackpotIndex++)
            {
                List<Node> jackpotAnimNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex)).ToList();
                List<Node> jackpotAnimNodes_1 =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex) + "_1").ToList();
                jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    // A node is handled when it has a state machine and its recorded value is
                    // missing or differs. Otherwise only SetJackpotValue runs, which does nothing
                    // in this class.
                    if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                        (!_currentJackpotValues.ContainsKey(jackpotIndex) ||
                         !_currentJackpotValues[jackpotIndex].ContainsKey(j) ||
                         _currentJackpotValues[jackpotIndex][j] != jackpotIndexValues[jackpotIndex]))
                    {
                        // The value went down, for example recorded 1,200 and new 1,000. Nothing
                        // rolls backwards: the digits are redrawn directly at 1,000.
                        if (_currentJackpotValues.ContainsKey(jackpotIndex) &&
                            _currentJackpotValues[jackpotIndex].ContainsKey(j) &&
                            _currentJackpotValues[jackpotIndex][j] > jackpotIndexValues[jackpotIndex])
                        {
                            // Drawing is paused while the node is sent back to "default", then
                            // re-enabled before the new digits are drawn. Every direct redraw in
                            // this class uses this order.
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                            _jackPotSpinActionProviders[jackpotIndex][j].drawNumbers(jackpotIndexValues[jackpotIndex],
                                true);
                        }                        
                        else if (_currentJackpotValues.ContainsKey(jackpotIndex) &&
                            _currentJackpotValues[jackpotIndex].ContainsKey(j) &&
                            _spinningJackpotIndexes != null && !_spinningJackpotIndexes.Contains(jackpotIndex))
                        {
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                            _jackPotSpinActionProviders[jackpotIndex][j].drawNumbers(jackpotIndexValues[jackpotIndex],
                                true);
                        }
                        else
                        {
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                    }
                    else
                    {
                        SetJackpotValue(jackpotIndex, jackpotIndexValues[jackpotIndex]);
                    }

                    if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                        _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                    _currentJackpotValues[jackpotIndex][j] = jackpotIndexValues[jackpotIndex];
                }
            }
        }

        /// <summary>
        /// Puts every counter back to its initial value.
        /// </summary>
        public override void ResetJackpotValues()
        {
            ResetJackpotValuesInternal();
        }

        /// <summary>
        /// Works like UpdateJackpotValuesInternal but uses the initial values, and changed counters
        /// are always drawn directly, never rolled.
        /// </summary>
        private void ResetJackpotValuesInternal()
        {
            var jackpotIndexValues = GetResponseInitialJackpotValues();
            for (int jackpotIndex = 0; jackpotIndex < jackpotIndexValues.Count; jackpotIndex++)
            {
                List<Node> jackpotAnimNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex)).ToList();
                List<Node> jackpotAnimNodes_1 =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex) + "_1").ToList();
                jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                        (!_currentJackpotValues.ContainsKey(jackpotIndex) ||
                         !_currentJackpotValues[jackpotIndex].ContainsKey(j) ||
                         _currentJackpotValues[jackpotIndex][j] != jackpotIndexValues[jackpotIndex]))
                    {
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                        jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[jackpotIndex][j].drawNumbers(jackpotIndexValues[jackpotIndex],
                            true);
                        if (jackpotIndexValues != null && jackpotIndexValues.Count > jackpotIndex)
                        {
                            if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                                _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                            _currentJackpotValues[jackpotIndex][j] = jackpotIndexValues[jackpotIndex];
                            // Also writes the initial value into the response's
                            // InternalJackpotsSpecGroup, using the current response if it carries
                            // one and the previous response otherwise. Nothing is written when
                            // neither carries one.
                            if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotValues[jackpotIndex] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as
                                            InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
                            }
                            else (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                .JackPotValues[jackpotIndex] =
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                .JackPotInitialValues[jackpotIndex];
                        }

                    }
                    else
                    {
                        SetJackpotValue(jackpotIndex, jackpotIndexValues[jackpotIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Resets only the counters of jackpot id.
        /// </summary>
        public override void ResetJackpotValue(int id)
        {
            ResetJackpotValueInternal(id);
        }

        /// <summary>
        /// Works like the single reset, but every initial value is multiplied first. An initial
        /// 1,000 with mult 3 is drawn and recorded as 3,000, while the response's JackPotValues
        /// still receive the unmultiplied initial value. id must be a valid index into both the
        /// values and the provider lists.
        /// </summary>
        protected override void ResetJackpotValueInternalWithMultiplier(int id, int mult)
        {
            var jackpotIndexValues = GetResponseInitialJackpotValues();
            for (var i = 0; i < jackpotIndexValues.Count; i++)
            {
                jackpotIndexValues[i] *= mult;
            }
            List<Node> jackpotAnimNodes =
                Container.GetService<ISlotGame>().GameNode
                    .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id)).ToList();
            List<Node> jackpotAnimNodes_1 =
                Container.GetService<ISlotGame>().GameNode
                    .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id) + "_1").ToList();
            jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
            for (int j = 0; j < jackpotAnimNodes.Count; j++)
            {
                if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                    (!_currentJackpotValues.ContainsKey(id) ||
                        !_currentJackpotValues[id].ContainsKey(j) ||
                        _currentJackpotValues[id][j] != jackpotIndexValues[id]))
                {
                    _jackPotSpinActionProviders[id][j].SetDrawActive(false);
                    jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _jackPotSpinActionProviders[id][j].SetDrawActive(true);
                    _jackPotSpinActionProviders[id][j].drawNumbers(jackpotIndexValues[id],
                        true);
                    if (jackpotIndexValues != null && jackpotIndexValues.Count > id)
                    {
                        if (!_currentJackpotValues.ContainsKey(id))
                            _currentJackpotValues[id] = new Dictionary<int, double>();
                        _currentJackpotValues[id][j] = jackpotIndexValues[id];
                        if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                        {
                            if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[id] =
                                    (_gameStateMachine.PreviousResponse.AdditionalData as
                                        InternalJackpotsSpecGroup).JackPotInitialValues[id];
                        }
                        else (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                            .JackPotValues[id] =
                            (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                            .JackPotInitialValues[id];
                    }
                }
                else
                {
                    SetJackpotValue(id, jackpotIndexValues[id]);
                }
            }
        }

        /// <summary>
        /// Resets the counters of one jackpot id to its initial value. It draws directly and writes
        /// the initial value into the response data, the same way ResetJackpotValuesInternal does.
        /// </summary>
        private void ResetJackpotValueInternal(int id)
        {
            var jackpotIndexValues = GetResponseInitialJackpotValues();
            List<Node> jackpotAnimNodes =
                Container.GetService<ISlotGame>().GameNode
                    .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id)).ToList();
            List<Node> jackpotAnimNodes_1 =
                Container.GetService<ISlotGame>().GameNode
                    .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id) + "_1").ToList();
            jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
            for (int j = 0; j < jackpotAnimNodes.Count; j++)
            {
                if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                    (!_currentJackpotValues.ContainsKey(id) ||
                        !_currentJackpotValues[id].ContainsKey(j) ||
                        _currentJackpotValues[id][j] != jackpotIndexValues[id]))
                {
                    _jackPotSpinActionProviders[id][j].SetDrawActive(false);
                    jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _jackPotSpinActionProviders[id][j].SetDrawActive(true);
                    _jackPotSpinActionProviders[id][j].drawNumbers(jackpotIndexValues[id],
                        true);
                    if (jackpotIndexValues != null && jackpotIndexValues.Count > id)
                    {
                        if (!_currentJackpotValues.ContainsKey(id))
                            _currentJackpotValues[id] = new Dictionary<int, double>();
                        _currentJackpotValues[id][j] = jackpotIndexValues[id];
                        if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                        {
                            if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup)
                                    .JackPotValues[id] =
                                    (_gameStateMachine.PreviousResponse.AdditionalData as
                                        InternalJackpotsSpecGroup).JackPotInitialValues[id];
                        }
                        else (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                            .JackPotValues[id] =
                            (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                            .JackPotInitialValues[id];
                    }

                }
                else
                {
                    SetJackpotValue(id, jackpotIndexValues[id]);
                }
            }
        }

        /// <summary>
        /// Draws every changed counter directly at the response value, with no roll, and records
        /// it. It reads the recorded value without checking the key, so an earlier
        /// UpdateJackpotValuesInternal must have recorded an entry for every node.
        /// </summary>
        public virtual void UpdateJackpotValuesZeroDuration()
        {
            var jackpotIndexValues = GetResponseJackpotValues();
            for (int jackpotIndex = 0; jackpotIndex < jackpotIndexValues.Count; jackpotIndex++)
            {
                List<Node> jackpotAnimNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex)).ToList();
                List<Node> jackpotAnimNodes_1 =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex) + "_1").ToList();
                jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                        _currentJackpotValues[jackpotIndex][j] != jackpotIndexValues[jackpotIndex])
                    {
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                        jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[jackpotIndex][j].drawNumbers(jackpotIndexValues[jackpotIndex],
                            true);
                        if (jackpotIndexValues != null && jackpotIndexValues.Count > jackpotIndex)
                        {
                            if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                                _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                            _currentJackpotValues[jackpotIndex][j] = jackpotIndexValues[jackpotIndex];
                        }
                    }
                    else
                    {
                        SetJackpotValue(jackpotIndex, jackpotIndexValues[jackpotIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Empty here, so the unchanged-value branches of the redraw methods show nothing new. A
        /// subclass can override it.
        /// </summary>
        protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
        {
        }

        /// <summary>
        /// Redraws all counters directly, without a roll, at the values from
        /// GetMultipliedJackpotValues(mult), and records them. Like the zero-duration redraw, it
        /// expects every counter to have a recorded value already.
        /// </summary>
        protected override void SetJackpotMultiplierInternal(int mult)
        {
            var jackpotIndexValues = GetMultipliedJackpotValues(mult);
            for (int jackpotIndex = 0; jackpotIndex < jackpotIndexValues.Count; jackpotIndex++)
            {
                List<Node> jackpotAnimNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex)).ToList();
                List<Node> jackpotAnimNodes_1 =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex) + "_1").ToList();
                jackpotAnimNodes.AddRange(jackpotAnimNodes_1);
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    if (jackpotAnimNodes[j] != null && jackpotAnimNodes[j].StateMachine != null &&
                        _currentJackpotValues[jackpotIndex][j] != jackpotIndexValues[jackpotIndex])
                    {
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(false);
                        jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[jackpotIndex][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[jackpotIndex][j].drawNumbers(jackpotIndexValues[jackpotIndex],
                            true);
                        if (jackpotIndexValues != null && jackpotIndexValues.Count > jackpotIndex)
                        {
                            if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                                _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                            _currentJackpotValues[jackpotIndex][j] = jackpotIndexValues[jackpotIndex];
                        }
                    }
                    else
                    {
                        SetJackpotValue(jackpotIndex, jackpotIndexValues[jackpotIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Releases every counter provider, then detaches and disposes the extra scene if one was
        /// loaded. Clearing the field makes a second call skip that step.
        /// </summary>
        protected override void Deinitialize()
        {
            foreach (List<Game164JackPotSpinActionProvider> actionProviders in _jackPotSpinActionProviders)
            {
                foreach (Game164JackPotSpinActionProvider actionProvider in actionProviders)
                {
                    actionProvider.Deinitialize();
                }
            }


            if (_jackpotScene != null)
            {
                _jackpotScene.Parent.RemoveChild(_jackpotScene);
                _jackpotScene.Dispose();
                _jackpotScene = null;
            }

            base.Deinitialize();
        }
    }
}
