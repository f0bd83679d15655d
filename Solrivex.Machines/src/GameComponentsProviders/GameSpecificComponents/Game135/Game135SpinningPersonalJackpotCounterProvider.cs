/*
 * Drives on-screen jackpot counters, one or more animated nodes per jackpot index, from the
 * jackpot values in the current spin response. The state machine's Init state builds one
 * spin-action provider per counter node and fills _currentJackpotValues with the values each
 * counter shows. When Stopping exits, each counter is redrawn directly, reset, or sent to its
 * "anim" state, whose enter action counts from the stored value up to the response value and then
 * stores the new one. _currentJackpotValues and _jackPotSpinActionProviders are both indexed
 * [jackpot index][node number], so those two lists must match the same node search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.Common;
using ReelEngine.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Features.Bonus;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    class Game135SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// The base receives false and null for the scene flag and the index list; the index list
        /// is kept here in _spinningJackpotIndexes instead.
        /// </summary>
        public Game135SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex,
           int textIncrementDuration, bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false) 
           : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false, null, maxDigitCount, isNeedCentering, false)
        {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }

        /// <summary>
        /// OnInitialize runs on entering Init, the stop-time refresh runs on leaving Stopping, and
        /// the initial jackpot is set again whenever a bonus game finishes.
        /// </summary>
        protected override void InitializeSubscriptions()
        {
            _slotSession = Container.GetService<SlotSession>();
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _gameStateMachine.Init.Entered += OnInitialize;
            _gameStateMachine.Stopping.Exited += UpdateJackpotValuesInternalOnStop;

            // Only when _jackpotConfiguredBetsController is set does a bet change redraw the counters with zero duration.
            if (_jackpotConfiguredBetsController != null)
            {
                _slotSession.BetIndexChanged += (userTriggered) => UpdateJackpotValuesZeroDuration();
            }

            BonusGameProvider bonusProvider = Container.GetService<BonusGameProvider>();
            bonusProvider.BonusFinished += SetInitialJackpot;
        }

        /// <summary>
        /// Compares each counter's stored value with the response value and picks how to show the
        /// change; counters whose value did not change, or whose node has no state machine, go
        /// through SetJackpotValue instead.
        /// </summary>
        public virtual void UpdateJackpotValuesInternalOnStop()
        {
            // On a free respin that is not the first one, counters keep their current display.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin") return;
            List<double> newJackpotValues = GetResponseJackpotValues();

            for (int i = 0; i < newJackpotValues.Count; i++)
            {
                List<Node> jackpotAnimNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    // A counter is treated as changed when its node has a state machine and either
                    // no value is stored for it or the stored value differs from the response.
                    if (jackpotAnimNodes[j] != null &&
                        jackpotAnimNodes[j].StateMachine != null &&
                        (!_currentJackpotValues.ContainsKey(i) || !_currentJackpotValues[i].ContainsKey(j) || !(_currentJackpotValues[i][j] == newJackpotValues[i])))
                    {
                        if (_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j) && _currentJackpotValues[i][j] > newJackpotValues[i])
                        {
                            // A lower value is never counted down: the counter is reset to its
                            // "default" state and the new number is drawn at once.
                            _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                            _jackPotSpinActionProviders[i][j].drawNumbers(newJackpotValues[i], true);
                        }
                        else if (_currentJackpotValues.ContainsKey(i) && _currentJackpotValues[i].ContainsKey(j) && _spinningJackpotIndexes != null && !_spinningJackpotIndexes.Contains(i))
                        {
                            // A known counter whose index is not in the spinning list also jumps
                            // straight to the new number; when the list is null this branch is
                            // never taken.
                            _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                            _jackPotSpinActionProviders[i][j].drawNumbers(newJackpotValues[i], true);
                        }
                        else
                        {
                            // Remaining cases, such as a rise on a spinning index or a counter
                            // with no stored value, reset to "default" and then enter "anim",
                            // which counts up to the response value.
                            _jackPotSpinActionProviders[i][j].SetDrawActive(false);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[i][j].SetDrawActive(true);
                            jackpotAnimNodes[j].StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }
                    }
                    else
                    {
                        SetJackpotValue(i, newJackpotValues[i]);
                    }

                    // Every visited counter records the response value, whichever branch ran.
                    if (!_currentJackpotValues.ContainsKey(i)) _currentJackpotValues[i] = new Dictionary<int, double>();
                    _currentJackpotValues[i][j] = newJackpotValues[i];
                }
            }
        }

        /// <summary>
        /// Runs once, guarded by _initialized, and must come before any stop-time refresh, because
        /// that refresh indexes _jackPotSpinActionProviders built here.
        /// </summary>
        protected override void OnInitialize()
        {
            if (_initialized) return;
            if (_loadScene)
            {
                var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
                _jackpotScene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                    slotContentManagerProvider.GetSlotContentManager(), "jackpot_mobile.scene");

                _root.FindById("contestMovingNode").AddChild(_jackpotScene);
            }
            List<double> jackpotValues = GetResponseJackpotValues();
            for (int i = 0; i < jackpotValues.Count; i++)
            {
                _jackPotSpinActionProviders.Add(new List<SpinningNumbersJackpotProvider.JackPotSpinActionProvider>());
                List<Node> jackpotAnimNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));
                for (int j = 0; j < jackpotAnimNodes.Count; j++)
                {
                    // The digit count comes from _maxDigitCount unless the node holds a
                    // "digits_count" text child, whose text must parse as an integer or int.Parse
                    // throws.
                    int digitCount = _maxDigitCount;

                    BitmapTextNode digitsCountNode = jackpotAnimNodes[j].FindById<BitmapTextNode>("digits_count");
                    if (digitsCountNode != null)
                    {
                        digitCount = int.Parse(digitsCountNode.Text);
                    }

                    var jackPotSpinActionProvider = new SpinningNumbersJackpotProvider.JackPotSpinActionProvider(Container, jackpotAnimNodes[j], digitCount, _isNeedCentering, _isNeedPadRight);
                    jackpotAnimNodes[j].AddChild(jackPotSpinActionProvider.GetScene());

                    // The start offset is 0.1% of the value, or 0.05% above ten million: 50,000
                    // gives 50, 15,000 gives 15, and 20,000,000 gives 10,000.
                    var jackpotDelta = jackpotValues[i] * 0.001;
                    if (jackpotValues[i] > 10000000)
                        jackpotDelta = jackpotValues[i] * 0.0005;

                    // Only a listed index whose offset exceeds 20 starts below its real value so
                    // it visibly spins up; 50,000 starts at 49,950, while 15,000 (offset 15) is
                    // shown static at its exact value.
                    if (_spinningJackpotIndexes != null &&
                        _spinningJackpotIndexes.Contains(i) &&
                        jackpotDelta > 20)
                    {
                        jackPotSpinActionProvider.InitializeStartingJackpot(jackpotValues[i] - jackpotDelta);
                        if (!_currentJackpotValues.ContainsKey(i)) _currentJackpotValues[i] = new Dictionary<int, double>();
                        _currentJackpotValues[i][j] = jackpotValues[i] - jackpotDelta;
                    } 
                    else
                    {
                        // Static counters store nothing in _currentJackpotValues here, so their
                        // first stop-time refresh sees them as changed.
                        jackPotSpinActionProvider.SetStatic(true);
                        jackPotSpinActionProvider.InitializeStartingJackpot(jackpotValues[i]);
                    }

                    _jackPotSpinActionProviders[i].Add(jackPotSpinActionProvider);

                    if (jackpotAnimNodes[j] != null &&
                        jackpotAnimNodes[j].StateMachine != null)
                    {
                        var animState = jackpotAnimNodes[j].StateMachine.FindStateById("anim");
                        if (animState != null)
                        {
                            // Copies of i and j are taken so each lambda keeps its own counter
                            // rather than the loop's final values.
                            var index = i;
                            var number = j;
                            List<double> newJackpotValues = null;
                            // The count-up action is built lazily when "anim" is entered, so it
                            // reads the response current at that moment rather than the one at
                            // initialization.
                            animState.EnterAction = new ParallelAction(
                                new Pulse.Actions.Interval.EmptyIntervalAction(0),
                                new SequenceAction(
                                    new ReelEngine.Actions.Infra.LazyAction(() =>
                                    {
                                        newJackpotValues = GetResponseJackpotValues();
                                        // Starts from the stored value for this counter, or from
                                        // the response value when none is stored, which gives no
                                        // visible count.
                                        double initialValue = _currentJackpotValues.ContainsKey(index) && _currentJackpotValues[index].ContainsKey(number) ? _currentJackpotValues[index][number] : newJackpotValues[index];
                                        return GetIncrementTextAction(index, number, initialValue, newJackpotValues[index], _textIncrementDuration);
                                    }),
                                    new FuncIntervalAction(() =>
                                    {
                                        // After the count finishes, the value it counted to is
                                        // stored as the counter's current value.
                                        if (newJackpotValues != null && newJackpotValues.Count > index)
                                        {
                                            if (!_currentJackpotValues.ContainsKey(index)) _currentJackpotValues[index] = new Dictionary<int, double>();
                                            _currentJackpotValues[index][number] = newJackpotValues[index];
                                        }
                                    }, true)));
                        }
                    }
                }

            }

            // Applies the base class's value update to the counters just built before
            // initialization is marked done.
            UpdateJackpotValuesInternal();
            _initialized = true;
        }

        /// <summary>
        /// Wraps the counter's own UpdateJackpot interval in a parallel action, so the result lasts
        /// as long as that count-up over the given duration.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, int number, double startValue, double endValue, int duration)
        {
            AbstractIntervalAction incrementTextAction = new ParallelIntervalAction();
            incrementTextAction = new ParallelIntervalAction(incrementTextAction ?? new EmptyIntervalAction(0), _jackPotSpinActionProviders[jackpotIndex][number].UpdateJackpot(startValue, endValue, duration));

            return incrementTextAction;
        }
    }
}
