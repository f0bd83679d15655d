/*
 * Adapts the spinning personal jackpot counter to this game by mapping the type of the last picked
 * bonus button to a jackpot tier index. When a bonus round updates, it resets the counter showing
 * the won amount to the tier's initial value. The constructor passes false as the last base
 * argument and hooks SetInitialJackpot to BonusGameProvider.BonusUpdated. A reset touches the
 * tier's animation nodes, the base class's per-tier spin action providers and current values, and
 * the jackpot spec group on the current or previous response.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
    using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;

    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using Pulse.Scene;

    using ReelEngine.Actions;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;

    using reelengine.pcl;

    class Game122SpinningPersonalJackpotCounterProvider : SpinningPersonalJackpotCounterProvider
    {
        public Game122SpinningPersonalJackpotCounterProvider(
        ServiceContainer container,
        string jackpotValueNodeIdFormat,
        string jackpotAnimNodeIdFormat,
        string bonusSelectedViewRegex,
        int textIncrementDuration,
        bool loadScene = false,
        List<int> spinningJackpotIndexes = null,
        int maxDigitCount = 8,
        bool isNeedCentering = false)
        : base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat,
            bonusSelectedViewRegex, textIncrementDuration, loadScene,spinningJackpotIndexes, maxDigitCount, isNeedCentering, false)
        {
            var bonusGameProvider = Container.GetService<BonusGameProvider>();
            // From here on, every BonusUpdated raised by the container's BonusGameProvider runs
            // SetInitialJackpot.
            bonusGameProvider.BonusUpdated += SetInitialJackpot;
        }

        /// <summary>
        /// Mini through Grand map to tiers 0 to 4, and JackPot shares tier 3 with Royal. A null,
        /// empty or unlisted view name gives -1.
        /// </summary>
        protected override int ParseBonusResult(string lastSelectedView)
        {
            if (!string.IsNullOrEmpty(lastSelectedView))
            {
                switch (lastSelectedView)
                {
                    case "JPW_Mini":
                        return 0;
                    case "JPW_Minor":
                        return 1;
                    case "JPW_Major":
                        return 2;
                    case "JPW_Royal":
                        return 3;
                    case "JPW_Grand":
                        return 4;
                    case "JPW_JackPot":
                        return 3;
                }
            }
            return -1;
        }

        protected virtual void SetInitialJackpot(IBonusRound bonusRound)
        {
            // Runs only when more than one button was selected; the last button's type picks the
            // tier and its totalValue identifies which counter to reset.
            if (bonusRound != null && bonusRound.selectedButtons.Count > 1)
            {
                var jackOps = ParseBonusResult(bonusRound.selectedButtons.LastOrDefault().type);
                var initialValues = GetResponseInitialJackpotValues();
                // The tier index must lie within the response's initial values before any node or
                // stored value is touched.
                if (initialValues.Count > jackOps)
                {
                    // All nodes matching the tier's id format are fetched, and their list index is
                    // used to address the per-tier providers and current values.
                    var jackpotNode = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(
                        string.Format(_jackpotAnimNodeIdFormat, jackOps));
                    for (int i = 0; i < jackpotNode.Count; i++)
                    {
                        // Only counters whose current value equals the won total are reset. For
                        // tier 1 values [500, 750] and a total of 750, only index 1 changes.
                        if (_currentJackpotValues[jackOps][i] == bonusRound.selectedButtons.LastOrDefault().totalValue)
                        {
                            if (jackpotNode[i] != null && jackpotNode[i].StateMachine != null)
                            {
                                // Drawing is switched off while the node goes back to its
                                // "default" state, then switched on before the initial value is
                                // drawn.
                                _jackPotSpinActionProviders[jackOps][i].SetDrawActive(false);
                                jackpotNode[i].StateMachine.SendEvent(new ParamEvent<string>("default"));
                                _jackPotSpinActionProviders[jackOps][i].SetDrawActive(true);
                                _jackPotSpinActionProviders[jackOps][i].drawNumbers(initialValues[jackOps], true);
                                 
                                // When the current response has no InternalJackpotsSpecGroup, the
                                // previous response's group is reset instead, so the stored tier
                                // value matches the initial amount shown.
                                if (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                                {
                                    if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                        (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackOps] =
                                            (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackOps];
                                }
                                else
                                    (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackOps] =
                                        (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackOps];

                                if (initialValues != null && initialValues.Count > jackOps)
                                {
                                    // Keeping the current value in step with the display makes
                                    // later total comparisons use the reset amount.
                                    _currentJackpotValues[jackOps][i] = initialValues[jackOps];
                                }

                            }
                        }
                    }
                }
            }
        }
    }

}
