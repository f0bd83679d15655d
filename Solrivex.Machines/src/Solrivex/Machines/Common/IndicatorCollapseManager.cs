/*
 * Decides whether a feature's indicator in the current slot should be collapsed, and collapses it
 * if so. A client property holds a comma-separated list of game ids. The indicator collapses only
 * when the slot's game id is in that list and the feature's own notCollapseIndicator property is
 * not true.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using MetroLog;

namespace Solrivex.Machines.Common
{
    public class IndicatorCollapseManager : IIndicatorCollapseManager
    {
        public string CollapsibleFeaturesInSlots => _clientProperties.Get("features.collapsibleFeaturesInSlots", string.Empty);

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<IndicatorCollapseManager>();

        private readonly IClientProperties _clientProperties;

        public IndicatorCollapseManager(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        public void TryToCollapseIndicator(IIndicatorCollapseBehavior indicatorCollapseBehavior)
        {
            // Without a game id there is nothing to match against the list, so the call logs a
            // warning and returns.
            if (indicatorCollapseBehavior.SlotGame == null || string.IsNullOrEmpty(indicatorCollapseBehavior.SlotGame.GameParams?.GameId))
            {
                Log.Warn("SlotGame or GameId can not be null");
                return;
            }

            // Entries are compared exactly as written: "g1,g2" matches GameId "g2", but an entry "
            // g2" with a leading space would not. An empty property splits into one empty entry,
            // which a non-empty GameId never matches.
            var slots = CollapsibleFeaturesInSlots.Split(',');
            if (slots.Length == 0 || !slots.Contains(indicatorCollapseBehavior.SlotGame.GameParams.GameId)) return;

            // For ClientPropertyFeatureName "X" the key is "features.X.notCollapseIndicator". A
            // missing key reads as false, so the collapse goes ahead.
            var propertyName = "features." + indicatorCollapseBehavior.ClientPropertyFeatureName + ".notCollapseIndicator";
            var notCollapseIndicator = _clientProperties.Get(propertyName, false); 
            if (notCollapseIndicator) return;

            indicatorCollapseBehavior.CollapseIndicator();
            Log.Info("Indicator of " + indicatorCollapseBehavior.ClientPropertyFeatureName + " is collapsed");
        }
    }
}
