/*
 * Maps a bonus's selected jackpot name to a tier index and resets the spinning counter that paid
 * out once the bonus ends. SetInitialJackpot calls ParseBonusResult to pick the tier and finds
 * that tier's animation nodes. It then compares each counter's current value with the bonus total
 * win. The matching counter goes back to its default animation state and is redrawn at the
 * response's initial value. That initial value is also written into the response's jackpot data
 * and into the shared _currentJackpotValues table.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    /// <summary>
    /// Game-specific counter provider that changes only how the tier is parsed and how a paid
    /// counter is reset.
    /// </summary>
    internal class Game108SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        #region Constructors

        /// <summary>
        /// Forwards every setting to the base provider unchanged and fixes the base's final flag to
        /// false.
        /// </summary>
        public Game108SpinningPersonalJackpotCounterProvider(ServiceContainer container,
            string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat,
            string bonusSelectedViewRegex,
            int textIncrementDuration, bool loadScene = false,
            List<int> spinningJackpotIndexes = null,
            int maxDigitCount = 8,
            bool isNeedCentering = false
            ) :
            base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, loadScene, spinningJackpotIndexes, maxDigitCount, isNeedCentering, false)
        {
        }

        #endregion Constructors

        #region Overrides

        /// <summary>
        /// Returns tier 0 to 3 for Mini, Minor, Major and Grand. The match is exact and
        /// case-sensitive, so null, empty or any other text gives -1.
        /// </summary>
        protected override int ParseBonusResult(string lastSelectedView)
        {
            if (!string.IsNullOrEmpty(lastSelectedView))
            {
                switch (lastSelectedView)
                {
                    case "Mini":
                        return 0;
                    case "Minor":
                        return 1;
                    case "Major":
                        return 2;
                    case "Grand":
                        return 3;
                }
            }
            return -1;
        }

        protected override void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
        {
            if (bonusFinishedArgs != null)
            {
                // The tier index picks both the row of counters and the animation node id. For
                // example, "Major" gives 2, and 2 fills {0} of the node id format.
                var jackpotType = ParseBonusResult(bonusFinishedArgs.LastSelectedView);
                var initValues = GetResponseInitialJackpotValues();

                // Only proceeds when the response carries an initial value for this tier.
                if (initValues.Count > jackpotType)
                {
                    var currentValues = _currentJackpotValues;
                    var jackpotAnimNodes =
                        Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(
                            string.Format(_jackpotAnimNodeIdFormat, jackpotType));
                    // Nodes and counters are paired by position i, so the node order must match
                    // the order of this tier's spin providers and current values.
                    for (int i = 0; i < jackpotAnimNodes.Count; i++)
                    {
                        // An exact double comparison with the total win picks the counter whose
                        // value was just paid; the tier's other counters are left as they are.
                        if (_currentJackpotValues[jackpotType][i] == (double)bonusFinishedArgs.TotalWin)
                        {
                            if (jackpotAnimNodes[i] != null && jackpotAnimNodes[i].StateMachine != null)
                            {
                                // Drawing is off only while the "default" event is sent and is
                                // turned back on before the new number is drawn.
                                _jackPotSpinActionProviders[jackpotType][i]
                                    .SetDrawActive(false);
                                jackpotAnimNodes[i].StateMachine.SendEvent(new ParamEvent<string>("default"));
                                _jackPotSpinActionProviders[jackpotType][i]
                                    .SetDrawActive(true);
                                _jackPotSpinActionProviders[jackpotType][i]
                                    .drawNumbers(initValues[jackpotType], true);
                                // Writes the initial value into the current response's jackpot
                                // data when it has any, otherwise into the previous response's.
                                // Later reads of JackPotValues for this tier then start from the
                                // reset amount.
                                if (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                                {
                                    if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                        (_gameStateMachine.PreviousResponse.AdditionalData as
                                            InternalJackpotsSpecGroup).JackPotValues[jackpotType] =
                                        (_gameStateMachine.PreviousResponse.AdditionalData as
                                            InternalJackpotsSpecGroup).JackPotInitialValues[jackpotType];
                                }
                                else
                                    (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotValues[jackpotType] =
                                        (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup)
                                        .JackPotInitialValues[jackpotType];

                                if (initValues != null && initValues.Count > jackpotType)
                                {
                                    // Keeps the shared table in step with the redrawn counter, so
                                    // the next comparison with a total win uses the reset value.
                                    _currentJackpotValues[jackpotType][i] = initValues[jackpotType];
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion Overrides
    }
}
