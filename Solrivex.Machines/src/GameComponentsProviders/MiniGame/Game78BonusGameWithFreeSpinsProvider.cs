/*
 * Bonus-with-free-spins provider that, when a bonus finishes, turns a selected free-spins button
 * into free-spins data on the current spin response. It then shares the bonus, adjusts the wins,
 * clears the bonus data and resumes the state machine. ProcessBonusResults runs first, so the
 * free-spins info it builds can still be replaced by the one the bonus response carries.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Features.Bonus;
    using Solrivex.Features.Bonus.Interface;
    using MinigameEngine;
    using MinigameEngine.Configuration.Elements;
    using MinigameEngine.Resources;
    using Pulse;
    using ReelEngine.NetAPI;
    using System.Linq;

    public class Game78BonusGameWithFreeSpinsProvider : BonusGameWithFreeSpinsProvider
    {
        /// <summary>
        /// The base receives null and true in fixed positions; externalScenesIds is set here
        /// instead, after the base constructor has run.
        /// </summary>
        public Game78BonusGameWithFreeSpinsProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> externalScenesIds = null, params string[] fsTypes) : base(container, hideSlot, hideHud, null, true, fsTypes)
        {
            ExternalScenesIds = externalScenesIds;
        }

        protected override async Task OnBonusFinishing()
        {
            // Must come before the win and FreeSpinsInfo updates below, because it may create or
            // change FreeSpinsInfo.
            ProcessBonusResults();
            
            Container.GetService<IBonusSharer>().ShareBonus();

            // Only while a free-spins session is still running: e.g. a session TotalWin of 200
            // plus a bonus win of 50 becomes 250, while the response TotalWin shows only the
            // bonus's 50.
            if (StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin = StateMachine.CurrentResponse.FreeSpinsInfo.TotalWin + BonusGame.BonusResponse.result.totalWin;
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }

            // Clearing BonusInfo marks the bonus as consumed on this response.
            StateMachine.CurrentResponse.BonusInfo = null;

            if(StateMachine.CurrentResponse.WinPositions != null)
            {
                // Takes "bonus" and "bonusWild" out of the winning positions, so they stop
                // counting as wins once the bonus is over.
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, new[] { "bonus", "bonusWild" });
            }

            // Free-spins info from the server wins over anything ProcessBonusResults built.
            if(BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo; 
            }

            StateMachine.Resume();
            
        }

        /// <summary>
        /// Does nothing unless a selected button's type is one of _fsTypes; only the first such
        /// button counts.
        /// </summary>
        protected override void ProcessBonusResults()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (selectedButtons != null)
            {
                var fsButton = selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.type));

                if (fsButton != null)
                {
                    // A response without free spins starts a new session from the base game; an
                    // existing session is marked "added".
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo()
                        {
                            Event = "started",
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }

                    // A new group starts at count 0, so the addition below gives its first count.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new FreeSpinsGroup()
                        {
                            Name = "free",
                            Marker = fsButton.type,
                            Count = 0
                        };
                    }

                    // totalValue is truncated to int. E.g. an existing count of 5 and a button
                    // value of 10 give FreeSpinsAdded 10 and Count 15.
                    StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = (int)fsButton.totalValue;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count += (int)fsButton.totalValue;

                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet = BonusGame.BonusResponse.result.bet;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Lines = BonusGame.BonusResponse.result.lines;
                    // The button's view becomes the free-spins name, alongside the bet and lines
                    // taken from the bonus result.
                    StateMachine.CurrentResponse.FreeSpinsInfo.Name = fsButton.view;
                   

                }
            }
        }
        
    }
}
