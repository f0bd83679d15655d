/*
 * Acts as one composite IBalanceUpdater that fans each balance call out to every registered
 * updater. The most recently registered updater gets the main call, which often carries animation
 * or a coin effect. The others, from newest to oldest, get a secondary call, usually a
 * non-animated ResumeUpdate. The registry is locked only while it is copied, so each call runs
 * against a snapshot. TopButtons returns the newest updater that also implements
 * ITopButtonsController, or a no-op EmptyTopButtons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Features.Common
{
    public class BalanceUpdateService : IBalanceUpdater, ITopButtonsProvider, IBalanceUpdaterRegistrator
    {
        private readonly List<IBalanceUpdater> _updaters = new List<IBalanceUpdater>();

        public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
        {
            ExecUpdate(updater => updater.DecreaseBalanceAndStopUpdate(decreaseAmount),
                updater => updater.DecreaseBalanceAndStopUpdate(decreaseAmount));
        }

        /// <summary>
        /// With updaters registered as A, B, C, C receives mainUpdateFunc, then B and then A
        /// receive secondaryUpdateFunc, or mainUpdateFunc when no secondary is given; an empty list
        /// does nothing.
        /// </summary>
        private void ExecUpdate(Action<IBalanceUpdater> mainUpdateFunc, Action<IBalanceUpdater> secondaryUpdateFunc = null)
        {
            var updaters = GetUpdaters();
        
            if(updaters.Count <= 0)
                return;

            mainUpdateFunc.Invoke(updaters[updaters.Count - 1]);
            for (var i = updaters.Count - 2; i >= 0; i--)
            {
                (secondaryUpdateFunc ?? mainUpdateFunc).Invoke(updaters[i]);
            }
        }

        private List<IBalanceUpdater> GetUpdaters()
        {
            lock (_updaters)
                return _updaters.ToList();
        }

        public void ResumeUpdate(bool animate = true)
        {
            // Only the newest updater animates; the older ones resume silently.
            ExecUpdate(updater => updater.ResumeUpdate(animate), updater => updater.ResumeUpdate(false));
        }

        public void PiggyBankAnim(double newPercent, bool animate = false)
        {
            ExecUpdate(updater => updater.PiggyBankAnim(newPercent, animate),
                updater => updater.PiggyBankAnim(newPercent, false));
        }

        public void ResumeUpdateWithDisplayed(bool animate = true)
        {
            // The older updaters get a plain ResumeUpdate(false) rather than
            // ResumeUpdateWithDisplayed.
            ExecUpdate(updater => updater.ResumeUpdateWithDisplayed(animate), updater => updater.ResumeUpdate(false));
        }

        public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral)
        {
            ExecUpdate(updater => updater.ResumeUpdateWithCoin(startPosition, coinType),
                updater => updater.ResumeUpdate(false));
        }

        public void AddBalanceToShown(double sumToAdd)
        {
            // No secondary is given, so every updater adds the same amount.
            ExecUpdate(updater => updater.AddBalanceToShown(sumToAdd));
        }

        public bool IsBalanceEnough(double sum)
        {
            // TrueForAll on an empty list returns true, so with no updaters registered any sum
            // counts as enough.
            return GetUpdaters().TrueForAll(up => up.IsBalanceEnough(sum));
        }

        public void LockBalance(double lockAmount)
        {
            ExecUpdate(updater => updater.LockBalance(lockAmount));
        }

        public void UnlockBalance()
        {
            ExecUpdate(updater => updater.UnlockBalance());
        }

        #region IBalanceUpdaterRegistrator

        /// <summary>
        /// Duplicates are not checked, so an updater registered twice is called twice and needs two
        /// Unregister calls.
        /// </summary>
        public void Register(IBalanceUpdater updater)
        {
            lock (_updaters)
            {
                _updaters.Add(updater);
            }
        }

        public void Unregister(IBalanceUpdater updater)
        {
            lock (_updaters)
            {
                _updaters.Remove(updater);
            }
        }

        #endregion

        #region ITopButtonsProvider
        public ITopButtonsController TopButtons
        {
            get
            {
                var updaters = GetUpdaters();
                // LastOrDefault picks the most recently registered matching updater.
                return updaters.OfType<ITopButtonsController>().LastOrDefault() ?? new EmptyTopButtons();
            }
        }
        #endregion
    }
}
