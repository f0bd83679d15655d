/*
 * Drives the on-screen personal jackpot counters of a slot game, where each jackpot index can
 * appear on several scene nodes found through an id pattern. On the first entry into the Init
 * state it builds one spin-number display provider per node and seeds it from the response's
 * jackpot values. It also wires each node's anim state to count up to the newest value. Later
 * updates after spins, bet changes, resets and multiplier changes compare each node's stored value
 * with the new one. Depending on that comparison a node is left alone, redrawn at once, or
 * animated. The provider lists and the last shown values are keyed by the same jackpot index and
 * node position.
 */
#region

using System;
using System.Collections.Generic;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{
    /// <summary>
    /// Keeps per-node display state for personal jackpots and reacts to game state machine events,
    /// overriding the update, reset and multiplier hooks of PersonalJackpotCounterProvider.
    /// </summary>
    public class SpinningPersonalJackpotCounterProvider : PersonalJackpotCounterProvider
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly Node _root;

        protected readonly Dictionary<int, Node> _jackpotAnimNodes = new Dictionary<int, Node>();
        protected readonly string _jackpotValueNodeIdFormat;
        protected readonly string _jackpotAnimNodeIdFormat;
        /// <summary>
        /// Last value drawn or animated to, keyed first by jackpot index and then by the node's
        /// position in the FindAllById result; the update methods compare against it to choose
        /// between no change, an instant redraw and an animation.
        /// </summary>
        protected readonly Dictionary<int, Dictionary<int, double>> _currentJackpotValues = new Dictionary<int, Dictionary<int, double>>();
        /// <summary>
        /// Duration handed to each provider's UpdateJackpot when the anim state counts up; it is
        /// read when the animation is built, so a change affects later animations.
        /// </summary>
        protected int _textIncrementDuration;
        /// <summary>
        /// Set at the end of OnInitialize so that entering the Init state again does not build a
        /// second set of providers and scene children.
        /// </summary>
        protected bool _initialized;


        /// <summary>
        /// When true, OnInitialize loads an extra jackpot scene and attaches it before it searches
        /// for counter nodes.
        /// </summary>
        protected bool _loadScene;

        /// <summary>
        /// One inner list per jackpot index, holding a provider per matching node in the order
        /// FindAllById returned them; later methods index it with the same [i][j] pairs, so the set
        /// and order of counter nodes must stay the same after initialization.
        /// </summary>
        protected List<List<SpinningNumbersJackpotProvider.JackPotSpinActionProvider>> _jackPotSpinActionProviders;
        /// <summary>
        /// Only checked for null here: when present, bet index changes redraw the counters
        /// immediately.
        /// </summary>
        protected JackpotConfiguredBetsController _configuredJackpotsProvider;
        protected SlotSession _slotSession;
        protected Node _jackpotScene;
        /// <summary>
        /// Jackpot indexes allowed to start slightly below their value and count up; null means no
        /// index starts that way.
        /// </summary>
        protected List<int> _spinningJackpotIndexes;
        /// <summary>
        /// Default digit capacity for each display; a node's own digits_count child overrides it.
        /// </summary>
        protected int _maxDigitCount;
        protected bool _isNeedCentering;
        protected bool _isNeedPadRight;

        /// <summary>
        /// Services are resolved at construction time, so ISlotGame must already be registered
        /// because its GameNode is captured here once; a null configured-bets controller later
        /// disables the bet-change subscription.
        /// </summary>
        public SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration,
            bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 9,
            bool isNeedCentering = false, bool isNeedPadRight = false)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration)
        {
            _configuredJackpotsProvider = Container.GetService<JackpotConfiguredBetsController>();
            _jackPotSpinActionProviders = new List<List<SpinningNumbersJackpotProvider.JackPotSpinActionProvider>>();

            _root = Container.GetService<ISlotGame>().GameNode;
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
        /// Only subscribes to events; the counters themselves are built later in OnInitialize, when
        /// the game state machine enters Init.
        /// </summary>
        public override void Initialize()
        {
            InitializeSubscriptions();
        }

        /// <summary>
        /// Delegates to the virtual UpdateJackpotValuesInternal so a subclass can replace the
        /// update logic.
        /// </summary>
        public override void UpdateJackpotValues()
        {
            UpdateJackpotValuesInternal();
        }

        /// <summary>
        /// Factory hook for the per-node display provider; overriding it lets a subclass supply a
        /// different provider while OnInitialize keeps all the wiring.
        /// </summary>
        protected virtual SpinningNumbersJackpotProvider.JackPotSpinActionProvider GetJackPotSpinActionProvider(ServiceContainer container, Node jackpotNode, int jpIndex, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false)
        {
            return new SpinningNumbersJackpotProvider.JackPotSpinActionProvider(container, jackpotNode, maxDigitCount, isNeedCentering, isNeedPadRight);
        }

        /// <summary>
        /// Hooks the counters to the game flow: Init entry builds them, Stopping exit refreshes
        /// them after a spin, and a finished bonus calls the base class's SetInitialJackpot.
        /// </summary>
        protected override void InitializeSubscriptions()
        {
            _slotSession = Container.GetService<SlotSession>();
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Init.Entered += OnInitialize;
            _gameStateMachine.Stopping.Exited += UpdateOnstopping;

            // Bet changes redraw every counter without animation, and only when a configured-bets
            // controller was found.
            if (_configuredJackpotsProvider != null)
                _slotSession.BetIndexChanged += (userTriggered) => UpdateJackpotValuesZeroDuration();

            BonusGameProvider _bonusGameProvider = Container.GetService<BonusGameProvider>();

            _bonusGameProvider.BonusFinished += SetInitialJackpot;
        }

        protected override void OnInitialize()
        {
            // OnInitialize runs on every Init entry; this guard keeps the providers, scene
            // children and anim actions from being created twice.
            if (_initialized)
                return;

            // The scene is attached before the node search below so that counter nodes inside it
            // are found as well.
            if (_loadScene)
            {
                ISlotContentManagerProvider cmProvider = Container.GetService<ISlotContentManagerProvider>();
                _jackpotScene = cmProvider.LoadNodeFromContentManagerByAspect(cmProvider.GetSlotContentManager(), "jackpot_mobile.scene");
                _root.FindById("contestMovingNode").AddChild(_jackpotScene);
            }

            // One entry per jackpot index; its length sets how many indexes get providers.
            var initJackpotValues = GetResponseJackpotValues();

            for (int i = 0; i < initJackpotValues.Count; ++i)
            {
                _jackPotSpinActionProviders.Add(new List<SpinningNumbersJackpotProvider.JackPotSpinActionProvider>());

                // Every node whose id matches the animation format for index i gets its own
                // provider, so one jackpot can be shown in several places.
                var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));

                for(int j = 0; j < arrJackpotIds.Count; ++j)
                {
                    int maxDigitCount = _maxDigitCount;
                    var digitCount = arrJackpotIds[j].FindById<BitmapTextNode>("digits_count");
                    // A digits_count text child overrides the default digit capacity; Int32.Parse
                    // throws if that text is not an integer.
                    if(digitCount != null)
                    {
                        maxDigitCount = Int32.Parse(digitCount.Text);
                    }
                    var jackPotSpinActionProvider = GetJackPotSpinActionProvider(Container, arrJackpotIds[j], i, maxDigitCount, _isNeedCentering, _isNeedPadRight);

                    // The provider's scene becomes a child of the counter node, so it is shown
                    // wherever that node is.
                    arrJackpotIds[j].AddChild(jackPotSpinActionProvider.GetScene());
                    // One thousandth of the value, used as the head start for spinning jackpots.
                    var multipliedJackpot = initJackpotValues[i] * 0.001;

                    // Spinning indexes whose head start is above 20 (values above 20000) begin
                    // below the real value: 50000 gives 50, so the display starts at 49950 and the
                    // first anim counts up by 50. All other indexes are shown static at their full
                    // value.
                    if(_spinningJackpotIndexes != null && _spinningJackpotIndexes.Contains(i) && multipliedJackpot > 20)
                    {
                        jackPotSpinActionProvider.InitializeStartingJackpot((initJackpotValues[i] - multipliedJackpot));

                        if (!_currentJackpotValues.ContainsKey(i))
                            _currentJackpotValues[i] = new Dictionary<int, double>();
                        // Recording the lowered start makes the first update see a rise and take
                        // the animated branch.
                        _currentJackpotValues[i][j] = (initJackpotValues[i] - multipliedJackpot);
                    }
                    else
                    {
                        jackPotSpinActionProvider.SetStatic(true);
                        jackPotSpinActionProvider.InitializeStartingJackpot(initJackpotValues[i]);
                    }

                    _jackPotSpinActionProviders[i].Add(jackPotSpinActionProvider);

                    // The provider is already added, so the [i][j] positions stay aligned even for
                    // nodes without a state machine, which keep a static display.
                    if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null)
                        continue;

                    // Only a state with id anim gets the count-up action; without one, the node
                    // changes only through direct drawNumbers calls.
                    var animAct = arrJackpotIds[j].StateMachine.FindStateById("anim");

                    if (animAct == null)
                        continue;

                    // Copies of the loop counters are captured because the lambdas run later, and
                    // a for loop shares one variable across all iterations.
                    int index = i;
                    int number = j;
                    // Shared by the two lambdas below: the first fills it with fresh response
                    // values, the second stores the reached value after the first step of the
                    // sequence.
                    List<double> newJackpotValues = null;
                    // The values are read again on each entry into anim, so the animation targets
                    // the response current at that moment rather than the one seen during
                    // initialization.
                    animAct.EnterAction = new ParallelAction(
                        new EmptyIntervalAction(),
                        new SequenceAction(
                            new LazyAction(() => 
                            {
                                newJackpotValues = GetResponseJackpotValues();
                                int duration = _textIncrementDuration;

                                // Starts from the last recorded value for this node, or from the
                                // target itself when none is recorded, which gives no visible
                                // change.
                                double startingValue = (_currentJackpotValues.ContainsKey(index) && _currentJackpotValues[index].ContainsKey(number)) ? _currentJackpotValues[index][number] : newJackpotValues[index];

                                return GetIncrementTextAction(index, number, startingValue, newJackpotValues[index], duration);
                            }),
                            new FuncIntervalAction(() =>
                            {
                                // Stores the reached value only when the fresh list actually has
                                // an entry for this index.
                                if(newJackpotValues != null && newJackpotValues.Count > index)
                                {
                                    if (!_currentJackpotValues.ContainsKey(index))
                                        _currentJackpotValues[index] = new Dictionary<int, double>();
                                    _currentJackpotValues[index][number] = newJackpotValues[index];
                                }
                            }, true)
                        )
                    );
                }
            }

            // A first update draws or animates every node to the current values and records them
            // in _currentJackpotValues.
            UpdateJackpotValuesInternal();
            _initialized = true;
        }

        /// <summary>
        /// Builds the count-up for one node by running the provider's UpdateJackpot from startValue
        /// to endValue over duration, wrapped in a parallel interval action.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, int number, double startValue, double endValue, int duration)
        {
            AbstractIntervalAction result = new ParallelIntervalAction(
                      );

            result = new ParallelIntervalAction(
            result ?? new EmptyIntervalAction(),
            _jackPotSpinActionProviders[jackpotIndex][number].UpdateJackpot(startValue, endValue, duration)
            );

            return result;
        }

        /// <summary>
        /// Runs when the Stopping state exits. It skips respin free spins named freeRespin unless
        /// their event is started or groupSwitched. It also skips a groupSwitched free-spin
        /// response that follows a freeRespin response. Every other spin refreshes the counters.
        /// </summary>
        public virtual void UpdateOnstopping()
        {

            if (((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            || ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") && _gameStateMachine.PreviousResponse.IsFreeSpins && _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name == "freeRespin"))
                return;

            UpdateJackpotValuesInternal();
        }

        /// <summary>
        /// For each node, compares the stored value s with the new value v and leaves it, redraws
        /// it at once or animates it; afterwards it stores v for every node.
        /// </summary>
        public virtual void UpdateJackpotValuesInternal()
        {
            var actualJackpotValues = GetResponseJackpotValues();

            for (int i = 0; i < actualJackpotValues.Count; ++i)
            {

                var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));

                for(int j = 0; j < arrJackpotIds.Count; ++j)
                {
                    // No state machine, or s equal to v: only SetJackpotValue is called, which has
                    // an empty body in this class, so the node keeps its display.
                    if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || ((_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j)) && _currentJackpotValues[i][j] == actualJackpotValues[i]))
                    {
                        SetJackpotValue(i, actualJackpotValues[i]);
                    }
                    else if(_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j) && _currentJackpotValues[i][j] > actualJackpotValues[i])
                    {
                        _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                        arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[i][j].drawNumbers(actualJackpotValues[i], true);
                    }
                    else if (_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j) && _spinningJackpotIndexes != null && !_spinningJackpotIndexes.Contains(i))
                    {
                        _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                        arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[i][j].drawNumbers(actualJackpotValues[i], true);
                    }
                    else
                    {
                        _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                        arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                        arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }

                    // Stored for every node, including the unchanged cases, so the next comparison
                    // starts from v.
                    if (!_currentJackpotValues.ContainsKey(i))
                            _currentJackpotValues[i] = new Dictionary<int, double>();
                        _currentJackpotValues[i][j] = actualJackpotValues[i];
                }
            }
        }

        public override void ResetJackpotValues()
        {
            ResetJackpotValuesInternal();
        }

        private void ResetJackpotValuesInternal()
        {
            // Uses the response's initial jackpot values rather than the current ones, so every
            // counter returns to its starting amount.
            var actualJackpotValues = GetResponseInitialJackpotValues();

            for (int i = 0; i < actualJackpotValues.Count; ++i)
            {
                var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));

                for(int j = 0; j < arrJackpotIds.Count; ++j)
                {
                    // Nodes without a state machine, or already showing the initial value, are
                    // only passed to the empty SetJackpotValue.
                    if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || ((_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j)) && _currentJackpotValues[i][j] == actualJackpotValues[i]))
                    {
                        SetJackpotValue(i, actualJackpotValues[i]);
                        continue;
                    }

                    // Reset values are drawn at once; no count-up is run.
                    _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                    arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                    _jackPotSpinActionProviders[i][j].drawNumbers(actualJackpotValues[i], true);

                        if (actualJackpotValues != null && actualJackpotValues.Count > i)
                        {
                            if(!_currentJackpotValues.ContainsKey(i))
                                _currentJackpotValues[i] = new Dictionary<int, double>();
                            _currentJackpotValues[i][j] = actualJackpotValues[i];


                    // After the redraw, the index's current value is overwritten with its initial
                    // value in the current response's InternalJackpotsSpecGroup. When only the
                    // previous response carries that group, the previous one is updated instead.
                    // This keeps the response data equal to what is drawn.
                    if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {

                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                            }
                            else
                            {
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];

                            }

                        }
                }
            }
        }

        /// <summary>
        /// Resets a single jackpot index through ResetJackpotValueInternal.
        /// </summary>
        public override void ResetJackpotValue(int id)
        {
            ResetJackpotValueInternal(id);
        }

        /// <summary>
        /// Resets one jackpot to its initial value scaled by mult, so an initial 1000 with mult 3
        /// draws 3000. All entries are scaled but only index id is used. Its nodes are redrawn at
        /// once, and the response data gets the unscaled initial value.
        /// </summary>
        protected override void ResetJackpotValueInternalWithMultiplier(int id, int mult = 1)
        {
            var actualJackpotValues = GetResponseInitialJackpotValues();


            for (int i = 0; i < actualJackpotValues.Count; i++)
            {
                actualJackpotValues[i] = actualJackpotValues[i] * mult;
            }


            var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id));
            for(int j = 0; j < arrJackpotIds.Count; ++j)
            {
                if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || ((_currentJackpotValues.ContainsKey(id) && _currentJackpotValues[id].ContainsKey(j)) && _currentJackpotValues[id][j] == actualJackpotValues[id]))
                {
                    SetJackpotValue(id, actualJackpotValues[id]);
                    continue;
                }

                _jackPotSpinActionProviders[id][j].SetDrawActive(false);
                arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                _jackPotSpinActionProviders[id][j].SetDrawActive(true);
                _jackPotSpinActionProviders[id][j].drawNumbers(actualJackpotValues[id], true);

                        if (actualJackpotValues != null && actualJackpotValues.Count > id)
                        {
                            if (!_currentJackpotValues.ContainsKey(id))
                                _currentJackpotValues[id] = new Dictionary<int, double>();
                            _currentJackpotValues[id][j] = actualJackpotValues[id];
                    if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {

                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[id] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[id];
                            }
                            else
                            {
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[id] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[id];

                            }

                        }

            }
        }

        /// <summary>
        /// Behaves like the multiplier version with a multiplier of one: redraws the nodes of index
        /// id at the initial value and writes that value back into the response data.
        /// </summary>
        private void ResetJackpotValueInternal(int id)
        {
            var actualJackpotValues = GetResponseInitialJackpotValues();

            
            var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id));
            for(int j = 0; j < arrJackpotIds.Count; ++j)
            {
                if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || ((_currentJackpotValues.ContainsKey(id) && _currentJackpotValues[id].ContainsKey(j)) && _currentJackpotValues[id][j] == actualJackpotValues[id]))
                {
                    SetJackpotValue(id, actualJackpotValues[id]);
                    continue;
                }

                _jackPotSpinActionProviders[id][j].SetDrawActive(false);
                arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                _jackPotSpinActionProviders[id][j].SetDrawActive(true);
                _jackPotSpinActionProviders[id][j].drawNumbers(actualJackpotValues[id], true);

                        if (actualJackpotValues != null && actualJackpotValues.Count > id)
                        {
                            if (!_currentJackpotValues.ContainsKey(id))
                                _currentJackpotValues[id] = new Dictionary<int, double>();
                            _currentJackpotValues[id][j] = actualJackpotValues[id];
                    if (!(_gameStateMachine.CurrentResponse.AdditionalData is InternalJackpotsSpecGroup))
                            {

                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[id] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[id];
                            }
                            else
                            {
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[id] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[id];

                            }

                        }

            }
        }


        /// <summary>
        /// Redraws every node at once at the current response values, without animation, and
        /// records them; the bet-change handler calls it.
        /// </summary>
        public virtual void UpdateJackpotValuesZeroDuration()
        {
            var actualJackpotValues = GetResponseJackpotValues();

            for (int i = 0; i < actualJackpotValues.Count; ++i)
            {

                    var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));

                    for(int j = 0; j < arrJackpotIds.Count; ++j)
                    {
                        // _currentJackpotValues is indexed here without a key check, so a value
                        // must already be recorded for every node, as OnInitialize's first update
                        // does.
                        if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || _currentJackpotValues[i][j] == actualJackpotValues[i])
                        {
                            SetJackpotValue(i, actualJackpotValues[i]);
                            continue;
                        }

                        _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                        arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                        _jackPotSpinActionProviders[i][j].drawNumbers(actualJackpotValues[i], true);

                        if (actualJackpotValues != null && actualJackpotValues.Count > i)
                        {
                            if (!_currentJackpotValues.ContainsKey(i))
                                _currentJackpotValues[i] = new Dictionary<int, double>();
                            _currentJackpotValues[i][j] = actualJackpotValues[i];
                        }
                    }
                
            }
        }


        /// <summary>
        /// Empty override, so every call to it in this class leaves the display unchanged; all
        /// drawing goes through the spin providers.
        /// </summary>
        protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
        {
        }

        /// <summary>
        /// Redraws every node at once at the values from GetMultipliedJackpotValues(mult) and
        /// records them; like the zero-duration update, it expects a recorded value for each node.
        /// </summary>
        protected override void SetJackpotMultiplierInternal(int mult)
        {

            var actualJackpotValues = GetMultipliedJackpotValues(mult);

            for (int i = 0; i < actualJackpotValues.Count; ++i)
            {
                var arrJackpotIds = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));
                
                for(int j = 0; j < arrJackpotIds.Count; ++j)
                {
                    if(arrJackpotIds[j] == null || arrJackpotIds[j].StateMachine == null || _currentJackpotValues[i][j] == actualJackpotValues[i])
                    {
                        SetJackpotValue(i, actualJackpotValues[i]);
                        continue;
                    }

                    _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                    arrJackpotIds[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _jackPotSpinActionProviders[i][j].SetDrawActive(true);

                    _jackPotSpinActionProviders[i][j].drawNumbers(actualJackpotValues[i], true);
                    if (actualJackpotValues != null && actualJackpotValues.Count > i)
                    {
                        if (!_currentJackpotValues.ContainsKey(i))
                            _currentJackpotValues[i] = new Dictionary<int, double>();
                        _currentJackpotValues[i][j] = actualJackpotValues[i];
                    }
                }
            }
        }
        /// <summary>
        /// Releases each provider, then detaches and disposes the scene loaded in OnInitialize
        /// before the base clean-up runs.
        /// </summary>
        protected override void Deinitialize()
        {

            foreach(List<SpinningNumbersJackpotProvider.JackPotSpinActionProvider> fontsList in _jackPotSpinActionProviders)
            {
                foreach(var font in fontsList)
                {
                    font.Deinitialize();
                }
            }
            if (_jackpotScene != null)
            {
                _jackpotScene.Parent.RemoveChild(_jackpotScene);
                _jackpotScene.Dispose();
                // Clearing the reference makes a later call skip the scene removal.
                _jackpotScene = null;
            }


            base.Deinitialize();
        }
    }
}
