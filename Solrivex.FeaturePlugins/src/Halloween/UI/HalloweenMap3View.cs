/*
 * Holds the view for map 3. It exposes the same tooltip-direction table as map 2, keyed 1 to 7,
 * built the first time it is read. Each click on the base view's challenge chip is forwarded as
 * ChallengeChipClicked with the constant 3, but only between OnInitialize and OnDeinitialize.
 */
using Solrivex.Common;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using System.Collections.Generic;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMap3View : HalloweenHlMapmap_3ViewBase, IHalloweenMapView
    {
        /// <summary>
        /// The empty initial handler keeps the invocation in OnChallengeClicked from failing when
        /// nobody listens.
        /// </summary>
        public event Action<int> ChallengeChipClicked = a => { };

        private Dictionary<int, HalloweenChallengeTooltipDirection> _challengeTooltipDirections;
        public Dictionary<int, HalloweenChallengeTooltipDirection> ChallengeTooltipDirections
        {
            get
            {
                // The table is lazily created and then reused. Keys 1 and 2 point Right, 3 to 5 Up
                // and 6 and 7 Down; any other key is missing.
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

        public HalloweenMap3View(Node root) : base(root)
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

            // Unsubscribing here pairs with OnInitialize, so handlers never accumulate across
            // re-initialization.
            challengeChipAnimStatesClicked -= OnChallengeClicked;
        }

        /// <summary>
        /// The chip event has no payload, so this view always reports 3.
        /// </summary>
        private void OnChallengeClicked() => ChallengeChipClicked(3);
    }
}
