/*
 * Holds the view for map 2. It keeps a lazily created table of tooltip directions per challenge
 * number and re-raises the base view's challenge-chip click as ChallengeChipClicked with the
 * constant 2. The click handler is subscribed in OnInitialize and unsubscribed in OnDeinitialize.
 */
using Solrivex.Common;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using System.Collections.Generic;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMap2View : HalloweenHlMapmap_2ViewBase, IHalloweenMapView
    {
        /// <summary>
        /// The no-op default means the event can be invoked without a null check.
        /// </summary>
        public event Action<int> ChallengeChipClicked = a => { };

        private Dictionary<int, HalloweenChallengeTooltipDirection> _challengeTooltipDirections;
        public Dictionary<int, HalloweenChallengeTooltipDirection> ChallengeTooltipDirections
        {
            get
            {
                // The table is built on first read. Its keys run from 1 to 7, not 2 to 8 as on
                // maps 0 and 1, so looking up key 8 with the indexer throws KeyNotFoundException.
                if (_challengeTooltipDirections == null)
                {
                    _challengeTooltipDirections = new Dictionary<int, HalloweenChallengeTooltipDirection>
                    {
                        { 1, HalloweenChallengeTooltipDirection.Right },
                        { 2, HalloweenChallengeTooltipDirection.Right },
                        { 3, HalloweenChallengeTooltipDirection.Up },
                        { 4, HalloweenChallengeTooltipDirection.Up },
                        { 5, HalloweenChallengeTooltipDirection.Up },
                        { 6, HalloweenChallengeTooltipDirection.Down },
                        { 7, HalloweenChallengeTooltipDirection.Down },
                    };
                }
                return _challengeTooltipDirections;
            }
        }

        public HalloweenMap2View(Node root) : base(root)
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

            // Matches the subscription in OnInitialize, so clicks stop being forwarded after
            // deinitialization.
            challengeChipAnimStatesClicked -= OnChallengeClicked;
        }

        /// <summary>
        /// Every click on this view's chip is reported as 2.
        /// </summary>
        private void OnChallengeClicked() => ChallengeChipClicked(2);
    }
}
