/*
 * Counts how long the piggy bank popup has been open for a continuous purchase offer, and raises
 * TimerIsFinished once that time reaches a configured number of minutes. A GameTimer set to 500 ms
 * drives CheckToShowPiggyBankTooltip, which adds to the accumulated span. Start begins or resumes
 * counting, Close pauses without clearing the span, and Restart zeroes it without starting the
 * timer. Start and Restart both do nothing unless the current piggy bank has continuous purchase
 * data.
 */
using System;
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Features.PiggyBank.Services
{
    public class PiggyBankPurchaseContinueTimer : IPiggyBankPurchaseContinueTimer
    {
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly IClientProperties _clientProperties;
        private GameTimer _piggyTooltipTimer;
        /// <summary>
        /// Null means not counting. Start or Restart sets it to zero, and it goes back to null when
        /// the event fires, so any tick after that adds nothing.
        /// </summary>
        private TimeSpan? _openedAnySlot;

        public PiggyBankPurchaseContinueTimer(IPiggyBankManager piggyBankManager, IClientProperties clientProperties)
        {
            this._piggyBankManager = piggyBankManager;
            this._clientProperties = clientProperties;
            this._piggyTooltipTimer = new GameTimer(500.0f, 500.0f);
            this._piggyTooltipTimer.Stop();
            this._piggyTooltipTimer.Elapsed += this.CheckToShowPiggyBankTooltip;
        }

        private void CheckToShowPiggyBankTooltip()
        {
            if (this._openedAnySlot != null)
            {
                this._openedAnySlot += TimeSpan.FromMilliseconds((double) this._piggyTooltipTimer.Left);
                var beforeStartTooltipMinutes = this._clientProperties.Get<int>("piggyBank.beforeStartTooltipMinutes", 5);
                // With the default of 5, the event fires once the accumulated span reaches 5.0
                // minutes, that is 300000 ms.
                if (this._openedAnySlot.Value.TotalMinutes >= beforeStartTooltipMinutes)
                {
                    this._openedAnySlot = null;
                    this.TimerIsFinished?.Invoke();
                }
            }
        }

        public event Action TimerIsFinished;

        public void Start()
        {
            if (this._piggyBankManager.PiggyBank?.PiggyBankContinuousPurchase != null)
            {
                if (this._openedAnySlot == null)
                {
                    this._openedAnySlot = TimeSpan.Zero;
                }

                this._piggyTooltipTimer.Start();
            }
        }

        public void Close()
        {
            this._piggyTooltipTimer.Stop();
        }

        public void Restart()
        {
            if (this._piggyBankManager.PiggyBank?.PiggyBankContinuousPurchase != null)
            {
                this._openedAnySlot = TimeSpan.Zero;
            }
        }
    }
}
