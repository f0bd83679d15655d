/*
 * Turns the picked bonus button into free-spin state on the current spin response, then merges the
 * bonus win and resumes the machine. OnBonusFinishing runs ProcessBonusResults first. It then
 * shares the bonus, adds the win while free spins are running, clears BonusInfo and strips bonus
 * icons from the win positions. Last, it adopts the bonus response's free-spin info when present,
 * which overrides what ProcessBonusResults built. Button views "FSP" and "SG" map to the groups
 * "free" and "superGame". "SG" also writes its value into the "free_spins" texts, and "MULT"
 * updates the circus state group.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Bonus.Interface;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class Game80BonusGameWithFreeSpinsProvider : BonusGameWithFreeSpinsProvider
	{
        /// <summary>
        /// Maps button views to free-spin group names. A view that is in _fsTypes but missing here
        /// throws KeyNotFoundException at the lookup below.
        /// </summary>
        private Dictionary<String, String> _gamesTypes = new Dictionary<string, string>()
        {
            {"FSP" , "free" },
            {"SG" , "superGame" }
        };

        public Game80BonusGameWithFreeSpinsProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, params string[] fsTypes) : base(container, hideSlot, hideHud, null, true, fsTypes)
		{
			ExternalScenesIds = new List<string>
			{
                "multipler_text",
				"multiplier",
				"table",
				"free_spins"
			};
		}

        protected override async Task OnBonusFinishing()
        {
            ProcessBonusResults();

            Container.GetService<IBonusSharer>().ShareBonus();

            // Example: a running free-spin total of 100 and a bonus totalWin of 20 give a
            // FreeSpinsInfo total of 120, while the response TotalWin is set to 20, not added.
            if (StateMachine.CurrentResponse.IsFreeSpins
                && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += BonusGame.BonusResponse.result.totalWin;
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }

            StateMachine.CurrentResponse.BonusInfo = null;

            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "bonus", "bonusWild");
            }

            // When the bonus response carries its own free-spin info, it replaces the info built
            // by ProcessBonusResults.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            StateMachine.Resume();
        }

        protected override void ProcessBonusResults()
        {
            if (BonusGame.BonusResponse.currentRound.selectedButtons is { } selectedButtons)
            {
                // Buttons are matched on view here, and the view is also the key into _gamesTypes.
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.view));
                if (fsButton is { })
                {
                    var fsType = _gamesTypes[fsButton.view];
                    // A new info marked "started" is created when there is none or when the
                    // running group's name differs from the mapped type. A matching group is
                    // marked "added" instead.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null
                        || fsType != null && StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != fsType)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }
                    // A fresh group starts at Count 0 and then takes the button value. Example: an
                    // existing "free" group with Count 5 and an FSP button of value 3 gives Event
                    // "added", Count 8 and FreeSpinsAdded 3.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup == null
                        || StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new FreeSpinsGroup
                        {
                            Name = fsType,
                            Marker = fsButton.view,
                            Count = 0
                        };
                    }
                    StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count += fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet = BonusGame.BonusResponse.result.bet;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Lines = BonusGame.BonusResponse.result.lines;
                    StateMachine.CurrentResponse.FreeSpinsInfo.Name = fsType;
                }

                // This check and the "MULT" check look at the first selected button, which is not
                // necessarily the free-spin button found above.
                if (BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().view == "SG")
                {
                    // Every "free_spins" text node in the game scene shows the SG button's value.
                    var s = Container.GetService<ISlotGame>().GameNode.FindAllById<BitmapTextNode>("free_spins");
                    foreach (var bg in s)
                        bg.Text = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().value.ToString();
                }

                if(BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().view == "MULT")
                {
                    // The "CircusStateInfo" group and the free-spin info may both be absent.
                    var circusGroup = StateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "CircusStateInfo");
                    if (circusGroup != null)
                        circusGroup.CollectCount = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault().value;

                    // When free spins have finished, the totals are replaced, not accumulated,
                    // with additionWin, and the circus group's jackpot win takes the same value.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo?.Event == "finished")
                    {
                        StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.additionWin;
                        StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin = BonusGame.BonusResponse.result.additionWin;

                        if (circusGroup != null)
                        {
                            circusGroup.TotalJackPotWin = BonusGame.BonusResponse.result.additionWin;
                        }
                    }
                }
            }
        }
    }
}
