/*
 * Drives the footer's total-win display. At construction it picks the label and count for lines or
 * ways, then shows an empty win. Its methods pass win amounts and animation durations on to the
 * view, and shorten the durations while fast spins are active. The state machine listener is
 * created during construction and is given this controller.
 */
using System;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Autofac;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
    public class TotalWinController : BaseSlotController<ITotalWinView>, IStateMachineListenerController, ITotalWinController
    {
        /// <summary>
        /// Amount the view shows when the win is cleared, both at construction and in HideView.
        /// </summary>
        protected const double EmptyWin = 0;

        public IStateMachineListener StateMachineListener { get; protected set; }

        private GameTimeAccelerationProvider _fastSpinsProvider;

        public TotalWinController(
			ITotalWinView buttonView,
            ServiceContainer container,
			int waysCount = 0,
            bool isMatch3Game = false,
            bool isNeedLinesText = true,
            bool isNeedWaysCount = true) : base(buttonView, container)
        {
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            // This virtual call runs from the constructor, so an override runs before any subclass
            // constructor body.
            InitStateMachineListener(container);

			var session = container.GetService<SlotSession>();
		    // A single line is shown as match, ways or feature; any other line count is shown as
		    // "lines_count".
		    if (session.CurrentLine == 1)
		    {
                if (isMatch3Game)
                {
                    View.SetLinesWays(session.CurrentLine, "match");
                }
                else
                {
                    if (isNeedWaysCount)
                    {
                        var gameParams = container.GetService<ISlotGame>().GameParams;
                        // When waysCount is 0, the count is MaxIconsPerGroup raised to
                        // GroupsCount; for example, 3 icons over 5 groups gives 243.
                        View.SetLinesWays(waysCount == 0 ? (int)Math.Pow(gameParams.MaxIconsPerGroup, gameParams.GroupsCount) : waysCount, "ways_count");
                    }
                    else
                    {
                        View.SetLinesWays(session.CurrentLine, "feature");
                    }
                }
		    }
		    else
		    {
				View.SetLinesWays(session.CurrentLine, "lines_count");
			}

            // Runs after the branch above, so it replaces whichever label was chosen with
            // "feature".
            if (!isNeedLinesText)
                View.SetLinesWays(session.CurrentLine, "feature");

			int animDuration = 600;
			// Fast spins cut the initial clearing animation from 600 to 300.
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				animDuration = 300;
			}
            View.SetWin(EmptyWin, animDuration);
		}

		public void SetWaysCount(int count)
		{
			View.SetLinesWays(count, "ways_count");
		}

        protected virtual void InitStateMachineListener(ServiceContainer container)
        {
            StateMachineListener = new TotalWinMachineListener(container, this);
        }

		public void AddTotalWin(double totalWin, double currentWin, int duration = 600)
		{
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				// Integer halving: 600 becomes 300, and an odd value such as 25 becomes 12.
				duration /= 2;
			}

			View.AddWin(totalWin, currentWin, duration);
		}

		public void AddCurrentWin(double totalWin, double newCurrentWin, int duration = 600)
		{
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				duration /= 2;
			}

			View.AddCurrentWin(totalWin, newCurrentWin, duration);
		}

		public void AddCurrentWinWithTotalWinUpdate(double totalWin, double newCurrentWin, int duration = 600, int twDuration = 600)
		{
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				// Only duration is halved; twDuration reaches the view unchanged.
				duration /= 2;
			}

			View.AddCurrentWinWithTotalWinUpdate(totalWin, newCurrentWin, duration, twDuration);
		}

		public void ShowTotalWin(double totalWin, int duration = 600)
		{
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				duration /= 2;
			}

			View.SetWin(totalWin, duration);
        }

		public void ResetWinState()
		{
			View.ResetWinState();
		}

		public void HideView()
		{
			// Same clearing as in the constructor, including the shorter duration under fast
			// spins.
			int animDuration = 600;
			if (_fastSpinsProvider.IsFastSpinsActive)
			{
				animDuration = 300;
			}
			View.SetWin(EmptyWin, animDuration);
		}

        public void StopActionsOnAccelerate()
        {
            View.StopActionsOnAccelerate();
        }
    }
}
