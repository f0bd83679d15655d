/*
 * Adapts the generated map 0 base view to ICashInVegasMapView. It keeps a table, built on first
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
    public class CashInVegasMap0View : CIVMapmap_0ViewBase, ICashInVegasMapView
    {
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check even when nobody
        /// has subscribed.
        /// </summary>
        public event Action<int> ChallengeChipClicked = (a) => { };

        private Dictionary<int, CashInVegasChallengeTooltipDirection> _challengeTooltipDirections;
        /// <summary>
        /// Built on first read and cached in the field, so every later read returns the same
        /// dictionary and callers' changes to it persist.
        /// </summary>
        public Dictionary<int, CashInVegasChallengeTooltipDirection> ChallengeTooltipDirections => _challengeTooltipDirections ??= new Dictionary<int, CashInVegasChallengeTooltipDirection>{
            {1, CashInVegasChallengeTooltipDirection.Right},
            {2, CashInVegasChallengeTooltipDirection.Up},
            {3, CashInVegasChallengeTooltipDirection.Up},
            {4, CashInVegasChallengeTooltipDirection.Up},
            {5, CashInVegasChallengeTooltipDirection.Up},
            {6, CashInVegasChallengeTooltipDirection.Down},
            {7, CashInVegasChallengeTooltipDirection.Down},
            {8, CashInVegasChallengeTooltipDirection.Down},
            {9, CashInVegasChallengeTooltipDirection.Down},
            {10, CashInVegasChallengeTooltipDirection.Up},
            {11, CashInVegasChallengeTooltipDirection.Up},
            {12, CashInVegasChallengeTooltipDirection.Down},
            {13, CashInVegasChallengeTooltipDirection.Down},
            {14, CashInVegasChallengeTooltipDirection.Left},
            {15, CashInVegasChallengeTooltipDirection.Down},
            {16, CashInVegasChallengeTooltipDirection.Down},
        };

        public CashInVegasMap0View(Node root) : base(root)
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
            // The argument is fixed at 0, this map's index; the map 1 and map 2 views pass 1 and
            // 2.
            ChallengeChipClicked(0);
        }
    }
}
