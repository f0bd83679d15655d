/*
 * A disposable timer that raises TimerIsOver when it runs out.
 */
using System;

namespace Solrivex.Features.SkipAutoSpins
{
    public interface IPopupSkipTimer : IDisposable
    {
        event Action TimerIsOver;
    }
}
