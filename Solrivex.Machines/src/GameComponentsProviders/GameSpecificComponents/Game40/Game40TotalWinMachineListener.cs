/*
 * Drives the total-win display for responses carrying respin or collapsing groups. On respin entry
 * it pairs a running total with the current round's win. On short win lines it shows FirstWin
 * before respins start, the collapsing round's win, or the response total. On regular spins it
 * shows TotalWin only when neither free spins nor a respin group apply. In continuing free spins,
 * totals start from FreeSpinsInfo.TotalWin with group wins subtracted.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    using ReelEngine.NetAPI;
    using System.Linq;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;
    using Pulse;

    internal class Game40TotalWinMachineListener : TotalWinMachineListener
    {
        public Game40TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController)
            : base(container, totalWinController) { }

        /// <summary>
        /// The current round is Groups[RespinCounter − 1]. Outside continuing free spins, the total
        /// is FirstWin plus the rounds up to the current one: FirstWin 5, round wins 10, 4, 8 and
        /// counter 2 give 19, shown with round win 4.
        /// </summary>
        protected override void OnRespinEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.AdditionalData is InternalRespinSpecGroup)
            {
                var gameResponse = current.AdditionalData as InternalRespinSpecGroup;
                if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                {
                    double topPart = gameResponse.FirstWin;
                    double bottomPart = gameResponse.Groups[gameResponse.RespinCounter - 1].RoundWin;
                    for (int i = 0; i < gameResponse.RespinCounter; i++)
                    {
                        topPart += gameResponse.Groups[i].RoundWin;
                    }

                    _totalWinController.AddTotalWin(topPart, bottomPart, 600);
                }
                else
                {
                    // In continuing free spins, the total is FreeSpinsInfo.TotalWin minus all
                    // group wins, plus the rounds up to the current one: TotalWin 100, wins 10, 4,
                    // 8 and counter 2 give 100 − 22 + 14 = 92.
                    double getFromGroups = 0;
                    for (int i = 0; i < gameResponse.Groups.Count; i++)
                    {
                        getFromGroups += gameResponse.Groups[i].RoundWin;
                    }

                    double topPart = current.FreeSpinsInfo.TotalWin.GetValueOrDefault() - getFromGroups;

                    double bottomPart = gameResponse.Groups[gameResponse.RespinCounter - 1].RoundWin;
                    for (int i = 0; i < gameResponse.RespinCounter; i++)
                    {
                        topPart += gameResponse.Groups[i].RoundWin;
                    }

                    _totalWinController.AddTotalWin(topPart, bottomPart, 600);
                }
            }
        }

        /// <summary>
        /// The respin group comes from StateMachine.CurrentResponse, while the collapsing group
        /// comes from the current argument.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            var gameState = (StateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup);
            if (gameState != null && !gameState.RespinStarted)
            {
                if (!gameState.RespinStarted)
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(gameState.FirstWin, 600);
                    }
                    else
                    {
                        // Rounds from RespinCounter onward are excluded: TotalWin 100, counter 1
                        // and round wins 10, 4, 8 give 100 − 12 = 88, paired with FirstWin.
                        var totalWinSum = (double)current.FreeSpinsInfo.TotalWin - gameState.Groups.Skip(gameState.RespinCounter).Sum(round => round.RoundWin);
                        _totalWinController.AddTotalWin(totalWinSum, gameState.FirstWin, 600);
                    }
                }
                else if(gameState.RespinCounter < gameState.Groups.Count) 
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {                        
                        _totalWinController.ShowTotalWin(gameState.CurrentRound.RoundWin, 600);
                    }
                }
            }
            
            var gameState2 = (current.AdditionalData as InternalCollapsingSpecGroup);
            if (gameState2 != null)
            {
                if (gameState2.CollapsingCounter == gameState2.Groups.Count)  //This is true only at the last collapsing round
                {
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                             _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
                else
                {
                    // Intermediate collapsing rounds show only that round's win, and only outside
                    // continuing free spins.
                    if (!current.IsFreeSpins || current.FreeSpinsInfo.Event == "started")
                    {
                        _totalWinController.ShowTotalWin(gameState2.CurrentRound.RoundWin, 600);
                    }
                }
            }
               
                
            else if (gameState == null || (gameState.RespinStarted && gameState.RespinCounter == gameState.Groups.Count && _respinShowWinProvider == null))
            {
                // Reached when there is no collapsing group and either no respin group, or a
                // started respin whose RespinCounter equals Groups.Count with no respin show-win
                // provider. Continuing free spins without a respin group add TotalWin to the
                // free-spins total; other spins just show TotalWin.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    if (gameState != null)
                    {
                    }
                    else
                    {
                        _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin, 600);
                    }
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (!current.IsFreeSpins && !(current.AdditionalData is InternalRespinSpecGroup))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnAutoSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnAutoSpinsEntered(currentResponse, previousResponse);
        }
   
    }
}
