/*
 * Holds the latest per-feature qualifying bets reported by spin results and raises
 * QualifyingBetChanged on each update. It registers its own listener with the slot API watcher on
 * construction and unregisters it on Dispose.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;

namespace Solrivex.Machines.Common
{
    public class QualifyingBetService : IQualifyingBetService, IDisposable
    {
        private readonly QualifyingBetSlotListener _slotListener;
        private readonly ISlotApiWatcher _slotApiWatcher;

        /// <summary>
        /// Null until the first update. Each update replaces the whole dictionary.
        /// </summary>
        public Dictionary<string, double> FeatureQualifyingBets { get; private set; }
        public bool QbGaugesLocked { get; set; }

        /// <summary>
        /// The empty delegate makes Invoke work when nothing is subscribed.
        /// </summary>
        public event Action QualifyingBetChanged = delegate {  };

        public QualifyingBetService(ISlotApiWatcher slotApiWatcher)
        {
            _slotApiWatcher = slotApiWatcher;
            _slotListener = new QualifyingBetSlotListener(this);
            slotApiWatcher.RegisterListener(_slotListener);
        }

        public void UpdateQualifyingBets(Dictionary<string, double> bets)
        {
            FeatureQualifyingBets = bets;
            QualifyingBetChanged.Invoke();
        }

        public void Dispose()
        {
            _slotApiWatcher.UnregisterListener(_slotListener);
        }
    }
}
