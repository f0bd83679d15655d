/*
 * Keeps the latest turbo-win booster state, stamped with the UTC time it was stored, and announces
 * each change through TurboWinsBoosterStateChanged. One lock guards reads and writes, so readers
 * get a whole TimedValue snapshot.
 */
using System;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common;

namespace Solrivex.Features.TurboWin
{
    public class TurboWinHolder
    {
        private object m_lock = new object();

        /// <summary>
        /// Starts with a null value, the same form used for a disabled booster.
        /// </summary>
        private TimedValue<TurboWinsBoosterResponse> _turboWinInfo = new TimedValue<TurboWinsBoosterResponse>(DateTime.UtcNow, null);
        public TimedValue<TurboWinsBoosterResponse> TurboWinInfo { get
            {
                lock (m_lock) {
                    return _turboWinInfo;
                }
            }
        }

        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action<TimedValue<TurboWinsBoosterResponse>> TurboWinsBoosterStateChanged = response => { };

        public void UpdateTurboWinInfo(TurboWinsBoosterResponse turboWinInfo)
        {
            lock (m_lock)
            {
                // Null input is dropped without raising the event.
                if (turboWinInfo == null)
                {
                    return;
                }
                // A disabled state is stored as a null value rather than as the response itself.
                if (turboWinInfo.State == TurboWinState.Disabled.GetDescription())
                {
                    _turboWinInfo = new TimedValue<TurboWinsBoosterResponse>(DateTime.UtcNow, null);
                }
                else
                {
                    _turboWinInfo = new TimedValue<TurboWinsBoosterResponse>(DateTime.UtcNow, turboWinInfo);
                }
                // Handlers run while the lock is still held.
                TurboWinsBoosterStateChanged(_turboWinInfo);
            }
        }
    }
}
