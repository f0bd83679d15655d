/*
 * Resets the jackpot counter display for the tier won in a finished bonus back to that tier's
 * initial value. The view of the first selected button picks the tier: mini 0, minor 1, major 2,
 * grand 3. Only tiers 2 and 3 get their animation nodes reset and their numbers redrawn. For each
 * such node, the matching spin action provider, the initial value stored in the response's jackpot
 * data and the cached current value are all set from the initial jackpot values.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;



using Solrivex.Features.Bonus;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
    internal class Game102SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        /// <summary>
        /// The base is always given false for scene loading and no index list. The index list
        /// passed in is stored in _spinningJackpotIndexes only after the base constructor has run.
        /// </summary>
        public Game102SpinningPersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 8, bool isNeedCentering = false)
            : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false, null, maxDigitCount, isNeedCentering)
        {
            _spinningJackpotIndexes = spinningJackpotIndexes;
        }

        protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
        {
            // Does nothing when there are no bonus finished arguments.
            if (bonusFinishedArgs != null)
            {
                List<double> initialJPValues = GetResponseInitialJackpotValues();
                Dictionary<int, Dictionary<int, double>> currentJPValues = _currentJackpotValues;

                // Stays 0 when there are no selected buttons or the first view matches none of the
                // four names. Index 0 then leaves the reset block below unrun.
                int jackpotIndex = 0;

                if (bonusFinishedArgs.Response.currentRound.selectedButtons != null && bonusFinishedArgs.Response.currentRound.selectedButtons.Any())
                {
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "mini") jackpotIndex = 0;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "minor") jackpotIndex = 1;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "major") jackpotIndex = 2;
                    if (bonusFinishedArgs.Response.currentRound.selectedButtons.FirstOrDefault().view == "grand") jackpotIndex = 3;
                }
                if (jackpotIndex != 0 && jackpotIndex != 1)
                {
                    // The node id comes from the animation format with the tier index. Position k
                    // in this list is also used to index _jackPotSpinActionProviders for that
                    // tier, so that list needs an entry for every node found.
                    List<Node> animNodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));
                    for (int k = 0; k < animNodes.Count; k++)
                    {
                        var childNode = animNodes[k];
                        if (childNode != null && childNode.StateMachine != null)
                        {
                            // Drawing is turned off while the state machine goes back to
                            // "default", then turned back on before the initial value is drawn.
                            _jackPotSpinActionProviders[jackpotIndex][k].SetDrawActive(false);
                            childNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                            _jackPotSpinActionProviders[jackpotIndex][k].SetDrawActive(true);
                            _jackPotSpinActionProviders[jackpotIndex][k].drawNumbers(initialJPValues[jackpotIndex], true);
                            // The initial value is written into the current response's
                            // InternalJackpotsSpecGroup. If the current response has none, it goes
                            // into the previous response's group, and only if that group is of the
                            // right type.
                            if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup) == null)
                            {
                                if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex]
                                        = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];

                            }
                            else
                                (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex]
                                    = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];

                            // The cached value for this tier and node is updated only when the
                            // initial values list has an entry at the tier index.
                            if (initialJPValues != null && initialJPValues.Count > jackpotIndex)
                            {
                                _currentJackpotValues[jackpotIndex][k] = initialJPValues[jackpotIndex];
                            }
                        }
                    }
                }
            }

        }
    }
}
