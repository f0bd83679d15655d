/*
 * Exposes a progress bar button node and an Updated event.
 */
using System;
using Pulse.Scene;
namespace Solrivex.Features.SkipAutoSpins
{
    public interface IPopupViewTimer
    {
        ProgressBarNode ProgressButton { get; }
        event Action Updated;
    }
}
