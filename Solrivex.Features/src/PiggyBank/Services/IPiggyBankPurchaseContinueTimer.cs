/*
 * Declares a timer with start, close and restart calls that raises TimerIsFinished when it ends.
 */
using System;

namespace Solrivex.Features.PiggyBank.Services
{
    public interface IPiggyBankPurchaseContinueTimer
    {
        event Action TimerIsFinished;

        void Start();
        void Close();
        void Restart();
    }
}
