#if CLIENT_BUILD
using Solrivex.Common.Util;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.Logic.StateMachines.Bonus.Components;
using Pulse;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game82
{
    public class Game82BonusGameProvider : BonusGameProvider
    {
        private const string JackpotState = "jackpotState";

        public Game82BonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null, List<string> externalScenesIds = null, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId)
        {
            BonusGameCreated += OnBonusGameCreated;
        }

        private void OnBonusGameCreated(IBonusGame bonusGame)
        {
            var currentRound = StateMachine.CurrentResponse.BonusInfo.currentRound;
            if (currentRound != null)
            {
                var properties = new Dictionary<string, object>();

                var jackpotGains = currentRound.selectedButtons?
                    .Where(button => button.type == "J" && button.extraValues != null)
                    .GroupBy(button => button.view) ?? Enumerable.Empty<IGrouping<string, IRoundButton>>();

                {
                    foreach (var jackpotButtons in jackpotGains)
                    {
                        var jackpotGainValues = jackpotButtons.Select(button => button.extraValues.FirstOrDefault(gain => gain.type == "jackpot")).Where(gain => gain != null);
                        foreach (var extraGain in jackpotGainValues)
                        {
                            var key = jackpotButtons.Key + "." + JackpotState;
                            var value = extraGain.value;
                            var jackpotState = "inactive";
                            if (value > 0)
                            {
                                jackpotState = "won";
                            }
                            if (value > 0 || !properties.ContainsKey(key))
                            {
                                properties[key] = jackpotState;
                            }
                        }
                    }
                }
                bonusGame.AddProperties(properties);
            }
        }

        protected override Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> UpdateBonusFinishPropertiesWithCurrent()
        {
            return UpdateFinishedPropertiesWithCurrentAction;
        }

        private void UpdateFinishedPropertiesWithCurrentAction(IBonusResponse bonusResponse, Dictionary<string, object> finishProperties, Dictionary<string, object> currentProperties)
        {
            if (bonusResponse.type == "game2")
            {
                var jackpotWinJP1 = bonusResponse.currentRound.serverSelectedButtons.FirstOrDefault(button => button.view == "jackpot_0")?.extraValues.Any(gain => gain.type == "jackpot" && gain.value > 0) ?? false;
                var jackpotWinJP2 = bonusResponse.currentRound.serverSelectedButtons.FirstOrDefault(button => button.view == "jackpot_1")?.extraValues.Any(gain => gain.type == "jackpot" && gain.value > 0) ?? false;
                finishProperties.Add("game82WinState", "coins" + (jackpotWinJP1 ? "_jackpot_0" : string.Empty) + (jackpotWinJP2 ? "_jackpot_1" : string.Empty));
            }
        }

        protected override void OnBonusStarted()
        {
            base.OnBonusStarted();
            var hudStateController = Container.GetService<HudStateController>();
        }

        protected override async Task OnBonusFinishing()
        {
            ProcessBonusResults();
            var hudStateController = Container.GetService<HudStateController>();
            hudStateController?.ShowBetWinTexts();
            await base.OnBonusFinishing();
        }

	}
}
#endif
