/*
 * Builds spinning digit displays for each jackpot from the response's jackpot values, and makes
 * each display node's anim state roll its digits from the last shown value to the latest one.
 * OnInitialize does its work once, creating a JackPotSpinActionProvider for every node matching
 * the anim id format of each jackpot index. These providers are stored by jackpot index and node
 * index, the same pair GetIncrementTextAction uses to find them. _currentJackpotValues holds the
 * value each display last reached, so the next roll starts from there.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    internal class Game141SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// The base receives false and null in place of loadScene and spinningJackpotIndexes, and
        /// the indexes are then stored here.
        /// </summary>
        public Game141SpinningPersonalJackpotCounterProvider(ServiceContainer container
            , string jackpotValueNodeIdFormat
            , string jackpotAnimNodeIdFormat
            , string bonusSelectedViewRegex
            , int textIncrementDuration
            , bool loadScene = false,
            List<int> spinningJackpotIndexes = null,
            int maxDigitCount = 8,
            bool isNeedCentering = false):
            base(container,jackpotValueNodeIdFormat,jackpotAnimNodeIdFormat,bonusSelectedViewRegex,textIncrementDuration,false,null,maxDigitCount,isNeedCentering,false)
        {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }
        protected override void OnInitialize()
        {
            // Repeated calls return early once initialization has completed.
            if (_initialized)
                return;
            
            // When _loadScene is set, jackpot_mobile.scene is loaded and attached under
            // contestMovingNode.
            if (_loadScene)
            {
                var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
                _jackpotScene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), "jackpot_mobile.scene");
                _root.FindById("contestMovingNode").AddChild(_jackpotScene);
            }

            var jackpotValues = GetResponseJackpotValues();
            for (var i = 0; i < jackpotValues.Count; i++)
            {
                _jackPotSpinActionProviders.Add(new List<JackPotSpinActionProvider>());
                var jackpotAnims = Container.GetService<reelengine.pcl.ISlotGame>().GameNode
                    .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, i));
                // Each node matching the id format for jackpot i gets its own provider, so one
                // jackpot can drive several displays.
                for (var j = 0; j < jackpotAnims.Count; j++)
                {
                    int digitCount = _maxDigitCount;
                    var digitCountNode = jackpotAnims[j].FindById<BitmapTextNode>("digits_count");
                    if (digitCountNode != null)
                    {
                        digitCount = int.Parse(digitCountNode.Text);
                    }
                    // Indexes above 4 switch on right padding, and the flag then stays on for
                    // later providers. The digit width becomes 8 for indexes 4 and 9 and 7 for the
                    // others, replacing the digits_count value read above.
                    if (i > 4)
                        _isNeedPadRight = true;
                    if (i == 4 || i == 9)
                        digitCount = 8;
                    else
                        digitCount = 7;
                    var jackpotSpinActionProvider = new JackPotSpinActionProvider(Container, jackpotAnims[j],digitCount, _isNeedCentering, _isNeedPadRight);
                    jackpotAnims[j].AddChild(jackpotSpinActionProvider.GetScene());

                    // A listed spinning index whose scaled value exceeds 20 starts 0.1% below the
                    // target so its first anim rolls up to it; 50,000 starts at 49,950. All others
                    // are set static at the exact value.
                    var currentJPValue = jackpotValues[i] * 0.001;
                    if (_spinningJackpotIndexes != null && _spinningJackpotIndexes.Contains(i) && currentJPValue > 20d)
                    {
                        jackpotSpinActionProvider.InitializeStartingJackpot(jackpotValues[i] - currentJPValue);
                        if (!_currentJackpotValues.ContainsKey(i))
                            _currentJackpotValues[i] = new Dictionary<int, double>();
                        _currentJackpotValues[i][j] = jackpotValues[i] - currentJPValue;
                    }
                    else
                    {
                        jackpotSpinActionProvider.SetStatic(true);
                        jackpotSpinActionProvider.InitializeStartingJackpot(jackpotValues[i]);
                    }

                    _jackPotSpinActionProviders[i].Add(jackpotSpinActionProvider);

                    if (jackpotAnims[j] != null && jackpotAnims[j].StateMachine != null)
                    {
                        var jackpotState = jackpotAnims[j].StateMachine.FindStateById("anim");
                        if (jackpotState != null)
                        {
                            // Copies of the loop indexes so each closure keeps its own jackpot and
                            // node index.
                            var t = i;
                            var t2 = j;
                            List<double> newJackpotValues = null;
                            // The LazyAction builds the roll only when the state is entered,
                            // reading fresh response values. It starts from this display's
                            // recorded value, or from the new value if none is recorded, in which
                            // case start and end are equal. The next step then records the new
                            // value as the display's current one.
                            jackpotState.EnterAction = new ParallelAction(
                                new EmptyIntervalAction(0),
                                new SequenceAction(
                                    new LazyAction(() =>
                                    {
                                        newJackpotValues = GetResponseJackpotValues();
                                        var startJackpotValue = _currentJackpotValues.ContainsKey(t) && _currentJackpotValues[t].ContainsKey(t2) ? _currentJackpotValues[t][t2] : newJackpotValues[t];
                                        return GetIncrementTextAction(t,t2, startJackpotValue, newJackpotValues[t], _textIncrementDuration); 
                                    }),
                                    new FuncIntervalAction(() =>
                                    {
                                        if (newJackpotValues != null && newJackpotValues.Count > t)
                                        {
                                            if (!_currentJackpotValues.ContainsKey(t))
                                                _currentJackpotValues[t] = new Dictionary<int, double>();
                                            _currentJackpotValues[t][t2] = newJackpotValues[t];
                                        }
                                    })
                                )
                            );
                        }
                    }
                }
            }
            UpdateJackpotValuesInternal();
            
            _initialized = true;
        }
        /// <summary>
        /// Wraps an empty parallel action together with the provider's UpdateJackpot roll from
        /// startValue to endValue over duration; jackpotIndex and number must already exist in
        /// _jackPotSpinActionProviders.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, int number, double startValue, double endValue, int duration)
        {
            AbstractIntervalAction progressive = new ParallelIntervalAction();
            progressive = new ParallelIntervalAction(
                    progressive ?? new EmptyIntervalAction(0),
                        _jackPotSpinActionProviders[jackpotIndex][number].UpdateJackpot(startValue, endValue, duration)
                );

            return progressive;
        }
    }
}
