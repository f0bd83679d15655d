/*
 * Adapts the generated map 1 base view to ICashInVegasMapView. It keeps a table, built on first
 * use, that gives for each challenge key from 1 to 16 the side on which that challenge's tooltip
 * opens. It also turns the base view's parameterless challengeChipAnimStatesClicked event into
 * ChallengeChipClicked, which carries this map's index. The relay is attached in OnInitialize
 * after the base initializes and detached in OnDeinitialize, so subscribers only get clicks
 * between those two calls.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasMap1View : CIVMapmap_1ViewBase, ICashInVegasMapView
    {
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event Action<int> ChallengeChipClicked = (a) => { };

        private Dictionary<int, CashInVegasChallengeTooltipDirection> _challengeTooltipDirections;
        /// <summary>
        /// Cached after the first read; compared with map 0, keys 2, 12, 13, 15 and 16 open to a
        /// different side.
        /// </summary>
        public Dictionary<int, CashInVegasChallengeTooltipDirection> ChallengeTooltipDirections => _challengeTooltipDirections ??= new Dictionary<int, CashInVegasChallengeTooltipDirection>{
            {1, CashInVegasChallengeTooltipDirection.Right},
            {2, CashInVegasChallengeTooltipDirection.Right},
            {3, CashInVegasChallengeTooltipDirection.Up},
            {4, CashInVegasChallengeTooltipDirection.Up},
            {5, CashInVegasChallengeTooltipDirection.Up},
            {6, CashInVegasChallengeTooltipDirection.Down},
            {7, CashInVegasChallengeTooltipDirection.Down},
            {8, CashInVegasChallengeTooltipDirection.Down},
            {9, CashInVegasChallengeTooltipDirection.Down},
            {10, CashInVegasChallengeTooltipDirection.Up},
            {11, CashInVegasChallengeTooltipDirection.Up},
            {12, CashInVegasChallengeTooltipDirection.Up},
            {13, CashInVegasChallengeTooltipDirection.Up},
            {14, CashInVegasChallengeTooltipDirection.Left},
            {15, CashInVegasChallengeTooltipDirection.Left},
            {16, CashInVegasChallengeTooltipDirection.Left},
        };

        public CashInVegasMap1View(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            challengeChipAnimStatesClicked += OnChallengeClicked;
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            challengeChipAnimStatesClicked -= OnChallengeClicked;
        }

        private void OnChallengeClicked()
        {
            // The argument is fixed at 1, this map's index, so a shared subscriber can tell which
            // map view raised it.
            ChallengeChipClicked(1);
        }
    }
}
