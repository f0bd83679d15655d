/*
 * Drives the footer's total-win display. The controller works out the lines or ways figure from
 * the session and game parameters and installs a game-specific state-machine listener. That
 * listener reacts to free-spin start and end, short win lines and end animation by calling
 * ShowTotalWin, AddCurrentWin or HideView with a 600 argument. Branches depend on whether
 * session.GameId is "137" and on the free-spin Name and Event strings.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    public class Game134TotalWinController : TotalWinController
    {	
		/// <summary>
		/// Whatever waysCount is passed, the base receives fixed arguments 0, false, true, true;
		/// waysCount is used only for the figure below.
		/// </summary>
		public Game134TotalWinController(ITotalWinView buttonView, ServiceContainer container, int waysCount = default(int)) : base(buttonView, container, 0, false, true, true)
		{
			var session = container.GetService<SlotSession>();
			// A CurrentLine of 1 marks a ways game and selects the "ways_count" label; any other
			// value selects "lines_count".
			string maxWinText = session.CurrentLine == 1 ? "ways_count" : "lines_count";
			var game = container.GetService<ISlotGame>();
			var gameParams = game.GameParams;			
			// If waysCount is 0 the ways total is MaxIconsPerGroup to the power GroupsCount: 3
			// icons over 5 groups gives 243. In a lines game with CurrentLine 20 the figure is 20.
			var cur = session.CurrentLine == 1 ? (waysCount == 0 ? (int)Math.Pow(gameParams.MaxIconsPerGroup, gameParams.GroupsCount) : waysCount) : session.CurrentLine;
			View.SetLinesWays(cur ,maxWinText);
        }
        /// <summary>
        /// Recomputes the same figure as the constructor but updates the view through
        /// SetLinesWaysWithoutState, which receives no label.
        /// </summary>
        public void SetWaysCount(int waysCount)
        {
			var session = Container.GetService<SlotSession>();
			string maxWinText = session.CurrentLine == 1 ? "ways_count" : "lines_count";
			var game = Container.GetService<ISlotGame>();
			var gameParams = game.GameParams;			
			var cur = session.CurrentLine == 1 ? (waysCount == 0 ? (int)Math.Pow(gameParams.MaxIconsPerGroup, gameParams.GroupsCount) : waysCount) : session.CurrentLine;
			View.SetLinesWaysWithoutState(cur);
		}
        /// <summary>
        /// Swaps in the listener below so that its overrides handle the state-machine events.
        /// </summary>
        protected override void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new Game134TotalWinMachineListener(container, this);
        }
    }

    class Game134TotalWinMachineListener : Solrivex.Machines.Slots.Common.Footer.Listeners.TotalWinMachineListener
    {
        public Game134TotalWinMachineListener(Pulse.ServiceContainer container,
            ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        public override void OnEndOfFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previous)
        {
            // The as cast yields null when AdditionalData is missing or of another type.
            var groups =
                current.AdditionalData as ReelEngine.NetAPI.InternalCollapsingSpecGroup;

            var session = Container.GetService<SlotSession>();
            // With no collapsing group, the free-spin total is shown for games other than 137.
            // Game 137 shows it only when Name is not "freeRespin" and Event is not
            // "groupSwitched". FreeSpinsInfo.TotalWin must have a value.
            if (groups == null && (session.GameId != "137" || (
                                           !(current.FreeSpinsInfo.Name == "freeRespin") &&
                                           !(current.FreeSpinsInfo.Name != "freeRespin" &&
                                              current.FreeSpinsInfo.Event == "groupSwitched"))))
            {
                _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
            } 
        }

        public override void OnRegularSpinsEntered(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previous)
        {
            base.OnRegularSpinsEntered(current, previous);
        }

        public override void OnBeginFreeSpinsEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            
            // AddCurrentWin receives the prior accumulated total and this spin's win. For example,
            // a free-spin total of 150 with a spin win of 30 passes 120 and 30.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.AddCurrentWin(
                    current.FreeSpinsInfo.TotalWin.Value - current.TotalWin,current.TotalWin, 600);
            }
            else
            {
                // A free-spin session that has just started with rebuy info hides the view; any
                // other case shows the spin's own win.
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event == "started" && current.FreeSpinReBuyInfo != null)
                {
                    _totalWinController.HideView();
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
               
            }
        }


        public override void OnShortWinLinesExited(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previousResponse)
        {
            var session = Container.GetService<SlotSession>();
            // Game 137 keeps the base behaviour. Other games show the free-spin total during
            // running free spins and the spin win otherwise.
            if (session.GameId == "137")
            {
                base.OnShortWinLinesExited(current, previousResponse);
            }
            else
            {
                if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                {
                    _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
            }
        }
       

        public override void OnShortWinLinesEntered(ReelEngine.NetAPI.ISpinResponse current,
            ReelEngine.NetAPI.ISpinResponse previous)
        {
            var session = Container.GetService<SlotSession>();
            if (session.GameId == "137")
            {
                // For game 137 the base handling is skipped during free spins named "freeRespin"
                // or marked "groupSwitched".
                if (!(session.GameId == "137" && current.IsFreeSpins &&
                    (current.FreeSpinsInfo.Name == "freeRespin" ||
                     current.FreeSpinsInfo.Name != "freeRespin" &&
                     current.FreeSpinsInfo.Event == "groupSwitched")))
                {
                    base.OnShortWinLinesEntered(current, previous);
                }
            }
            else
            {
                var r = current;
                // This branch runs only when a "rewardedPrizes" group exists, so rewardGroup below
                // is non-null.
                if (r.SpecialSymbolGroups != null && r.SpecialSymbolGroups.Count > 0 &&
                    r.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes"))
                {
                    var wildFeatureTriggeredGroup =
                        r.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "wildFeatureTriggered");
                    var rewardGroup = r.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");

                    // Collects non-"free" prize groups whose first position appears among the
                    // reward group's positions.
                    var res = r.SpecialSymbolGroups.Where(x =>
                            x.Type == "prize" && x.SubType != "free" &&
                            rewardGroup.Positions.Contains(x.Positions.FirstOrDefault()))
                        .ToList();

                    var filteredReward = res.Sum(x => x.TotalJackPotWin ?? 0);
                    // In both cases below, the value displayed is the spin's TotalWin.
                    var val = r.TotalWin;

                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
                    {
                        _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin,
                            val, 600);
                    }
                    else
                    {
                        _totalWinController.ShowTotalWin(val, 600);
                    }
                }
                else
                {
                    // Unlike the prize branch, "freeRespin" spins go to ShowTotalWin rather than
                    // accumulating.
                    if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started" &&
                        current.FreeSpinsInfo.Name != "freeRespin")
                    {
                        _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin,
                            current.TotalWin, 600);
                    }
                    else
                    {
                        _totalWinController.ShowTotalWin(current.TotalWin, 600);
                    }
                }
            }
        }

        protected override void OnEndAnimationEntered(ReelEngine.NetAPI.ISpinResponse curResponse,
            ReelEngine.NetAPI.ISpinResponse prevResponse)
        {
            // Jackpot totals are applied only in free spins.
            if (curResponse.IsFreeSpins ==
                false) return;
            // The result is null only when SpecialSymbolGroups is null; otherwise it sums
            // TotalJackPotWin over the "JackPotWin" groups.
            var jackPotSum = curResponse.SpecialSymbolGroups?.Where((arg) => arg.Type == "JackPotWin")
                .Sum((arg) => arg.TotalJackPotWin);
            // Returns when there are no groups or the jackpot sum is under 0.1 in magnitude, which
            // ensures jackPotSum.Value below has a value.
            if (Math.Abs(jackPotSum ?? 0) < 0.1) return;

            if (curResponse.IsFreeSpins && curResponse.FreeSpinsInfo.Event != "started")
            {
                // Adds the jackpot sum on top of the free-spin total minus this spin's win.
                _totalWinController.AddCurrentWin(
                    curResponse.FreeSpinsInfo.TotalWin.Value - curResponse.TotalWin, jackPotSum.Value, 600);
            }
            else
            {
                _totalWinController.ShowTotalWin(jackPotSum.Value, 600);
            }
        }
    }
}
