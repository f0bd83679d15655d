/*
 * Drives the spinning personal jackpot counters for one game on top of a shared base provider,
 * reacting to game state machine and bonus events. Jackpot amounts come from the
 * InternalJackpotsSpecGroup attached to the current response, falling back to the previous
 * response. When a configured-bets controller exists, each amount is added to the configured-bet
 * jackpot at the same index. Multiply and UnMultiply toggle a flag that makes
 * GetResponseJackpotValues scale those sums by a free-spin multiplier count. On bonus entry the
 * counters are snapped to the response values, and when a bonus finishes with a royal or grand
 * pick, that counter is reset to its initial value on screen and in the response data.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game123
{
    /// <summary>
    /// Reuses the base counter machinery but supplies its own event subscriptions, value lookup and
    /// bonus-finish reset.
    /// </summary>
    internal class Game123SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// Set by Multiply and cleared by UnMultiply; it is read only when GetResponseJackpotValues
        /// builds its list, so a change takes effect on the next lookup.
        /// </summary>
        private bool _isNeedMultiply = false;
        /// <summary>
        /// The base always receives false for loading the scene, null for spinning indexes and
        /// false for its last flag, whatever arguments are passed; the loadScene argument is not
        /// forwarded.
        /// </summary>
        public Game123SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration,
            bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex,
                textIncrementDuration, false, null, maxDigitCount, isNeedCentering, false)
        {
            // Assigned after base construction. EndJackpotValuesAnimation calls Contains on it, so
            // it must be non-null before a bonus is entered whenever matching nodes have state
            // machines.
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }

        /// <summary>
        /// Values refresh on init and after the reels stop. Bonus entry snaps the counters, and
        /// bonus finish resets the picked jackpot.
        /// </summary>
        protected override void InitializeSubscriptions()
        {
            _slotSession = Container.GetService<SlotSession>();
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.Init.Entered += OnInitialize;
            _gameStateMachine.Stopping.Exited += UpdateJackpotValuesInternal;
            if (_jackpotConfiguredBetsController != null)
            {
                // A bet index change redraws the values with zero duration, whether or not the
                // user triggered it.
                _slotSession.BetIndexChanged += delegate(bool userTriggered) { UpdateJackpotValuesZeroDuration(); };
            }

            _gameStateMachine.Bonus.Entered += EndJackpotValuesAnimation;

            var bonusGamePrivider = Container.GetService<BonusGameProvider>();
            bonusGamePrivider.BonusFinished += SetInitialJackpot;
        }

        public void Multiply()
        {
            _isNeedMultiply = true;
        }

        public void UnMultiply()
        {
            _isNeedMultiply = false;
        }

        /// <summary>
        /// Does nothing for null args. The first selected button's view picks the index: mini 0,
        /// minor 1, major 2, royal 3, grand 4. With no buttons or an unknown view, the index stays
        /// 0.
        /// </summary>
        protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
        {
            if (bonusFinishedArgs != null)
            {
                List<double> initialJackpotValues = GetResponseInitialJackpotValues();
                int jackpotIndex = 0;

                if (bonusFinishedArgs.Response.currentRound.selectedButtons != null &&
                    bonusFinishedArgs.Response.currentRound.selectedButtons.Any())
                {
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "mini")
                        jackpotIndex = 0;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "minor")
                        jackpotIndex = 1;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "major")
                        jackpotIndex = 2;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "royal")
                        jackpotIndex = 3;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "grand")
                        jackpotIndex = 4;
                }

                // Indexes 0 to 2 need no reset; only royal and grand counters are reset, so a
                // grand pick resets index 4.
                switch (jackpotIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                        break;
                    default:
                    {
                        var jackPotNodes =
                            Container.GetService<ISlotGame>().GameNode
                                .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));
                        for (var i = 0; i < jackPotNodes.Count; i++)
                        {
                            if (jackPotNodes[i] != null && jackPotNodes[i].StateMachine != null)
                            {
                                // Drawing is disabled while the node's state machine returns to
                                // its default state, then re-enabled so the initial value is drawn
                                // at once.
                                _jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
                                jackPotNodes[i].StateMachine.SendEvent(new ParamEvent<string>("default"));
                                _jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
                                _jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(initialJackpotValues[jackpotIndex], true);

                                // Writes the initial value into the response data's JackPotValues,
                                // preferring the current response and falling back to the previous
                                // one, so later value lookups start from the reset amount.
                                if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup) == null)
                                {
                                    if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
                                }
                                else
                                    (_gameStateMachine.CurrentResponse.AdditionalData as
                                        InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] = (_gameStateMachine.CurrentResponse.AdditionalData as
                                            InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];

                                // The cached per-node value is updated only when the initial list
                                // covers this index.
                                if (initialJackpotValues != null && initialJackpotValues.Count > jackpotIndex)
                                {
                                    _currentJackpotValues[jackpotIndex][i] = initialJackpotValues[jackpotIndex];
                                }
                            }
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on bonus entry. For each index in the response values, every node matching the
        /// formatted animation id is checked. A node with a state machine whose index is spinning
        /// is reset, redrawn instantly and cached. Any other node instead calls SetJackpotValue,
        /// once per node.
        /// </summary>
        public virtual void EndJackpotValuesAnimation()
        {
            List<double> responseJackpotValues = GetResponseJackpotValues();
            for (var jackpotIndex = 0; jackpotIndex < responseJackpotValues.Count; jackpotIndex++)
            {
                var jackPotNodes =
                    Container.GetService<ISlotGame>().GameNode
                        .FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));
                for (var i = 0; i < jackPotNodes.Count; i++)
                {
                    if (jackPotNodes[i] != null && jackPotNodes[i].StateMachine != null && _spinningJackpotIndexes.Contains(jackpotIndex))
                    {
                        _jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
                        jackPotNodes[i].StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
                        _jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(responseJackpotValues[jackpotIndex], true);
                        if (responseJackpotValues != null && responseJackpotValues.Count > jackpotIndex)
                        {
                            // Creates the inner per-node map the first time this jackpot index is
                            // cached.
                            if (!_currentJackpotValues.ContainsKey(jackpotIndex))
                                _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
                            _currentJackpotValues[jackpotIndex][i] = responseJackpotValues[jackpotIndex];
                        }
                    }
                    else
                    {
                        SetJackpotValue(jackpotIndex, responseJackpotValues[jackpotIndex]);
                    }
                }
            }

        }        

        /// <summary>
        /// The current response's data is preferred, then the previous one's. If neither carries
        /// jackpot data, the result is an empty list, so callers loop zero times.
        /// </summary>
        public override List<double> GetResponseJackpotValues()
        {
            var internalJackpotsSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (internalJackpotsSpecGroup == null)
            {
                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                    internalJackpotsSpecGroup = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
                else
                    return new List<double>();
            }

            // The current response's FreeSpinMultiplier groups are collected only when the flag is
            // set; otherwise the list stays null and no scaling happens.
            var specialSymbolGroup = _isNeedMultiply ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(x => x.Type == "FreeSpinMultiplier")
                .ToList() : null;

            if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            {
                var values = new List<double>();
                // Each entry is the response value plus the configured-bet amount, scaled by the
                // first multiplier group's CollectCount when one exists. For example, values 10
                // and 20, configured 5 and 5, and count 3 give 45 and 75. A null CollectCount
                // gives 0. CurrentJackpots needs at least as many entries as JackPotValues.
                for (var i = 0; i < internalJackpotsSpecGroup.JackPotValues.Count; i++)
                {
                    if (specialSymbolGroup != null && specialSymbolGroup.Count != 0)
                        values.Add(
                            (internalJackpotsSpecGroup.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]) *
                            specialSymbolGroup.FirstOrDefault().CollectCount.GetValueOrDefault());
                    else
                        values.Add(internalJackpotsSpecGroup.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                }

                return values;
            }

            // Without a configured-bets controller, the response list itself is returned, unscaled
            // even when the flag is set.
            return internalJackpotsSpecGroup.JackPotValues;
        }

        /// <summary>
        /// Uses the same lookup and sum as GetResponseJackpotValues but ignores the multiply flag,
        /// so values 10 and 20 plus 5 each give 15 and 25.
        /// </summary>
        public List<double> GetResponseJackpotValuesWithoutMiltiply()
        {
            var internalJackpotsSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
            if (internalJackpotsSpecGroup == null)
            {
                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                    internalJackpotsSpecGroup = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
                else
                    return new List<double>();
            }

            if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            {
                var values = new List<double>();
                for (var i = 0; i < internalJackpotsSpecGroup.JackPotValues.Count; i++)
                {
                    values.Add(internalJackpotsSpecGroup.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                }

                return values;
            }

            return internalJackpotsSpecGroup.JackPotValues;
        }
    }
}
