/*
 * Watches spin results for progressive jackpot info. It also acts as a balance updater, so the
 * player's own win announcements wait while balance updates are stopped. Each spin callback passes
 * its results to ProcessResult. Own wins go to the my-win handler at once, or are queued while
 * updates are stopped. Every result goes to the new-wins handler, and any resume call releases the
 * queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;

namespace Solrivex.Features.ProgressiveJackpot.Services
{
	public class ProgressiveJackpotWinListener : SlotsApiListenerBase, IBalanceUpdater
	{
		private readonly Action<ProgressiveJPShortInfoDTO> _myWinHandler;
		private readonly Action<ProgressiveJPShortInfoDTO> _newWinsHandler;
		private bool _updatesStopped;
		/// <summary>
		/// Own wins held while updates are stopped. It is guarded by _syncLock together with
		/// _updatesStopped.
		/// </summary>
		private readonly List<ProgressiveJPShortInfoDTO> _myWins = new List<ProgressiveJPShortInfoDTO>();

		public ProgressiveJackpotWinListener(Action<ProgressiveJPShortInfoDTO> myWinHandler, Action<ProgressiveJPShortInfoDTO> newWinsHandler)	
		{
			_myWinHandler = myWinHandler;
			_newWinsHandler = newWinsHandler;
		}
		public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
		{
			StopUpdates();
		}

		private void StopUpdates()
		{
			lock (_syncLock)
			{
				_updatesStopped = true;
			}
		}

		public void ResumeUpdate(bool animate = true)
		{
			ResumeUpdates();
		}

		private readonly object _syncLock = new object();

		private void ResumeUpdates()
		{
			// Copying and clearing under the lock, then calling the handler outside it, hands each
			// queued win over once, in arrival order.
			var workCopy = new List<ProgressiveJPShortInfoDTO>();
			lock (_syncLock)
			{
				_updatesStopped = false;
				workCopy.AddRange(_myWins);
				_myWins.Clear();
			}
			Diff.DoForEach(workCopy, _myWinHandler);
		}

		public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = default(CoinType))
		{
			ResumeUpdates();
		}

		public void AddBalanceToShown(double sumToAdd)
		{
		}

		/// <summary>
		/// Reports every sum as enough. The balance members here only stop or resume win delivery.
		/// </summary>
		public bool IsBalanceEnough(double sum)
		{
			return true;
		}

		public void PiggyBankAnim(double newPercent, bool animate = true)
		{
		}

		public void ResumeUpdateWithDisplayed(bool animate = true)
		{
			ResumeUpdates();
		}

		public void LockBalance(double lockAmount)
		{
			StopUpdates();
		}

		public void UnlockBalance()
		{
			ResumeUpdates();
		}

		public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			ProcessResult(result.ProgressiveJPShortInfo);
			return Task.FromResult(true);
		}

		public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
		{
			ProcessResult(result.ProgressiveJPShortInfo);
			return Task.FromResult(true);
		}

		public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
		{
			ProcessResult(result.ProgressiveJPShortInfo);
			return Task.FromResult(true);
		}

		private void ProcessResult(List<ProgressiveJPShortInfoDTO> results)
		{
			if (results == null || results.Count == 0)
			{
				return;
			}

			// Own wins (CurrentUserWin above 0) are handled first. Then all entries, including
			// those, go to the new-wins handler.
			Diff.DoForEach(results.Where(jp => jp.CurrentUserWin > 0), NotifyMyWin);
			Diff.DoForEach(results, _newWinsHandler);
		}

		private void NotifyMyWin(ProgressiveJPShortInfoDTO winInfo)
		{
			lock (_syncLock)
			{
				// Checking under the lock keeps a win from slipping between a resume's copy and
				// its flag reset. When updates are not stopped, the handler runs after the lock is
				// released.
				if (_updatesStopped)
				{
					_myWins.Add(winInfo);
					return;
				}
			}
			_myWinHandler(winInfo);
		}
	}
}
