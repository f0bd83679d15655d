/*
 * Registers a stub balance updater with the balance-updater registrator, so that each ResumeUpdate
 * call on it becomes a signal to try enabling the session's Xtreme bets. Once Xtreme bets are
 * already on, or TryEnableXtremeBets reports success, the stub is unregistered and its event
 * handler removed. Deinitialize runs the same removal, and because the field is nulled the second
 * removal does nothing. The nested listener otherwise ignores the balance calls it receives and
 * reports every balance as enough.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class BalanceListenerProvider : GameComponentProvider
    {
        private readonly IBalanceUpdaterRegistrator _balanceUpdaterRegistrator;
        private readonly SlotSession _slotSession;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Set to null once unregistered; the null value marks that no further balance updates are
        /// wanted.
        /// </summary>
        private SlotBalanceListener _slotBalanceListener;

        public BalanceListenerProvider(ServiceContainer container) : base(container)
        {
            _balanceUpdaterRegistrator = container.GetService<IBalanceUpdaterRegistrator>();
            _slotSession = container.GetService<SlotSession>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            _slotBalanceListener = new SlotBalanceListener();
            _balanceUpdaterRegistrator.Register(_slotBalanceListener);
            // The handler is attached right after registration, so every ResumeUpdate the
            // registrator sends from then on reaches SlotBalanceListenerOnBalanceUpdate.
            _slotBalanceListener.BalanceUpdate += SlotBalanceListenerOnBalanceUpdate;
        }

        private void SlotBalanceListenerOnBalanceUpdate()
        {
            // TryEnableXtremeBets is only called while IsXtremeBetEnable is false; if it returns
            // false the listener stays registered and the next balance update tries again.
            if (_slotSession.IsXtremeBetEnable || _slotSession.TryEnableXtremeBets())
            {
                UnregisterSlotBalanceListener();
            }
        }

        protected override void Deinitialize()
        {
            UnregisterSlotBalanceListener();

            base.Deinitialize();
        }

        private void UnregisterSlotBalanceListener()
        {
            // The null check lets this run from both the update handler and Deinitialize without
            // unregistering or unhooking twice.
            if (_slotBalanceListener != null)
            {
                _balanceUpdaterRegistrator.Unregister(_slotBalanceListener);
                _slotBalanceListener.BalanceUpdate -= SlotBalanceListenerOnBalanceUpdate;
                _slotBalanceListener = null;
            }
        }

        internal class SlotBalanceListener : IBalanceUpdater
        {
            public void DecreaseBalanceAndStopUpdate(double decreaseAmount)
            {
                StopUpdating();
            }

            private void StopUpdating()
            {
            }

            public event System.Action BalanceUpdate;

            public void ResumeUpdate(bool animate = true)
            {
                // Only ResumeUpdate raises BalanceUpdate; ResumeUpdateWithDisplayed,
                // ResumeUpdateWithCoin and the other members leave it silent.
                BalanceUpdate?.Invoke();
            }

            public void ResumeUpdateWithCoin(Vector2D startPosition, CoinType coinType = CoinType.Spiral)
            {
            }

            public void AddBalanceToShown(double sumToAdd)
            {
            }

            /// <summary>
            /// Answers true for any sum, so this listener adds no balance limit of its own.
            /// </summary>
            public bool IsBalanceEnough(double sum)
            {
                return true;
            }

            public void PiggyBankAnim(double newPercent, bool animate)
            {
            }

            public void ResumeUpdateWithDisplayed(bool animate = true)
            {
            }

            public void LockBalance(double lockAmount)
            {
            }

            public void UnlockBalance()
            {

            }
        }
    }
}
