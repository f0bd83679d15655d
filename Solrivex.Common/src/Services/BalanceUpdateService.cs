/*
 * Fans balance operations out to every registered IBalanceUpdater. Register and Unregister change
 * the shared list under a lock on it. Each operation first copies that list under the same lock
 * and then calls the updaters with the lock released. The most recently registered updater
 * receives the main action, and the older ones receive a secondary action. For the resume methods,
 * that secondary action is a plain ResumeUpdate(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;

namespace Solrivex.Common.Services
{
    public class BalanceUpdateService : IBalanceUpdater, IBalanceUpdaterRegistrator
    {

        public BalanceUpdateService()
        {
        }

        public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
        {
            ExecUpdate(
                (IBalanceUpdater updater) => { updater.DecreaseBalanceAndStopUpdate(decreaseAmount); },
                (updater) => { updater.DecreaseBalanceAndStopUpdate(decreaseAmount); }
            );
        }

        /// <summary>
        /// Given updaters [A, B, C] in registration order, C gets mainUpdateFunc, then B and A get
        /// secondaryUpdateFunc, or mainUpdateFunc when none is given. With no updaters nothing
        /// runs.
        /// </summary>
        private void ExecUpdate(Action<IBalanceUpdater> mainUpdateFunc, Action<IBalanceUpdater> secondaryUpdateFunc = null)
        {
            List<IBalanceUpdater> updaters = GetUpdaters();
            if (updaters.Count > 0)
            {
                mainUpdateFunc(updaters[updaters.Count - 1]);

                for (int i = updaters.Count - 2; i >= 0; --i)
                {
                    (secondaryUpdateFunc ?? mainUpdateFunc)(updaters[i]);
                }
            }
        }

        /// <summary>
        /// Returning a copy means a Register or Unregister made during a callback does not alter
        /// the list being walked.
        /// </summary>
        private List<IBalanceUpdater> GetUpdaters()
        {
            lock (_updaters)
            {
                return _updaters.ToList();
            }
        }

        public void ResumeUpdate(bool animate = true)
        {
            ExecUpdate(
                (IBalanceUpdater updater) => { updater.ResumeUpdate(animate); },
                (updater) => { updater.ResumeUpdate(false); }
            );
        }

        public void ResumeUpdateWithDisplayed(bool animate = true)
        {
            ExecUpdate(
                (IBalanceUpdater updater) => { updater.ResumeUpdateWithDisplayed(animate); },
                (updater) => { updater.ResumeUpdate(false); }
            );
        }

        /// <summary>
        /// Only the newest updater starts the coin effect; the older ones resume without animation.
        /// </summary>
        public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral)
        {
            ExecUpdate(
                (IBalanceUpdater updater) => { updater.ResumeUpdateWithCoin(startPosition, coinType); },
                (updater) => { updater.ResumeUpdate(false); }
            );
        }

        public void AddBalanceToShown(double sumToAdd)
        {
            ExecUpdate(
                (IBalanceUpdater updater) => { updater.AddBalanceToShown(sumToAdd); }
            );
        }

        public bool IsBalanceEnough(double sum)
        {
            // Every updater must agree, and with none registered TrueForAll returns true.
            return GetUpdaters().TrueForAll(up => up.IsBalanceEnough(sum));
        }

        public void LockBalance(double lockAmount)
        {
            ExecUpdate((IBalanceUpdater updater) => { updater.LockBalance(lockAmount); });
        }

        public void UnlockBalance()
        {
            ExecUpdate((IBalanceUpdater updater) => { updater.UnlockBalance(); });
        }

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

        /// <summary>
        /// Kept in registration order. Add does not skip duplicates, and Remove drops only the
        /// first match.
        /// </summary>
        private readonly List<IBalanceUpdater> _updaters = new List<IBalanceUpdater>();
    }
}
