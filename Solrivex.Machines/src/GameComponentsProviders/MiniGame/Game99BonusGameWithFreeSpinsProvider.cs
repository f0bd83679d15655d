/*
 * Turns a picked free-spin button, matched by type, into a fresh "free" group on the current spin
 * response, and drops the hold and respin groups. OnBonusFinishing copies configured bets when
 * present, then processes the results. It shares the bonus only when no free-spin button was
 * chosen, adds the win while free spins are running and strips bonus icons. Finally it adopts the
 * bonus response's free-spin info when present and resumes the machine.
 */
using Solrivex.Features.Bonus.Interface;
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class Game99BonusGameWithFreeSpinsProvider : BonusGameWithFreeSpinsProvider
	{
        public Game99BonusGameWithFreeSpinsProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, params string[] fsTypes)
            : base(container, hideSlot, hideHud, null, true, fsTypes)
		{
		}

        protected override void ProcessBonusResults()
        {
            if (BonusGame.BonusResponse.currentRound.selectedButtons is { } selectedButtons)
            {
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.type));
                if (fsButton is { })
                {
                    // Existing info is kept but its event is reset to "started", and the group is
                    // replaced every time. Example: a button value of 10 gives Count 10,
                    // FreeSpinsAdded 10 and UsedCount 0, with no carry-over from an earlier group.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "started";
                    }

                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new FreeSpinsGroup
                    {
                        Name = "free",
                        Marker = fsButton.type,
                        Count = 0
                    };

                    StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count += fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = 0;
                    StateMachine.CurrentResponse.FreeSpinsInfo.Name = "free";

                    // Only the first "HoldPositions" group and the first "RespinPositions" group
                    // are removed.
                    if(StateMachine.CurrentResponse.SpecialSymbolGroups != null)
                    {
                        var holdPositions = StateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "HoldPositions");
                        if (holdPositions != null)
                        {
                            StateMachine.CurrentResponse.SpecialSymbolGroups.Remove(holdPositions);
                        }

                        var respinPositions = StateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions");
                        if (respinPositions != null)
                        {
                            StateMachine.CurrentResponse.SpecialSymbolGroups.Remove(respinPositions);
                        }
                    }
                }
            }
        }

        protected override async Task OnBonusFinishing()
        {
            var configuredBetsInfo = BonusGame.BonusResponse.ConfiguredBets;
            // Configured bets are copied only when the nested "configuredBets" key exists;
            // otherwise the response keeps its own value.
            if (configuredBetsInfo != null && 
                configuredBetsInfo.ContainsKey("DividedProgressiveCollector") &&
                configuredBetsInfo["DividedProgressiveCollector"].ContainsKey("configuredBets"))
            {
                StateMachine.CurrentResponse.ConfiguredBets = configuredBetsInfo;
            }

            ProcessBonusResults();

            if (BonusGame.BonusResponse.currentRound.selectedButtons is { } selectedButtons)
            {
                // This repeats the free-spin button lookup from ProcessBonusResults. The bonus is
                // shared only when selected buttons exist and none of them is a free-spin button.
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.type));
                if (fsButton == null)
                {
                    Container.GetService<IBonusSharer>().ShareBonus();
                }
            }

            if (StateMachine.CurrentResponse.IsFreeSpins
                && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                // Example: a free-spin total of 50 and a bonus totalWin of 15 give 65, and the
                // response TotalWin becomes 15.
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += BonusGame.BonusResponse.result.totalWin;
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "bonus", "bonusWild");
            }

            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                // The bonus response's free-spin info, when present, replaces the group built in
                // ProcessBonusResults.
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            StateMachine.Resume();
        }
	}
}
