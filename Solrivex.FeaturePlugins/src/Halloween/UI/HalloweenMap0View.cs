/*
 * Holds the view for map 0. It exposes a fixed table of tooltip directions keyed by challenge
 * number, and it turns a click on the base view's challenge chip into a ChallengeChipClicked event
 * carrying 0. The click subscription is added in OnInitialize and removed in OnDeinitialize, so
 * the event fires only between those two calls.
 */
using Solrivex.Common;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using System.Collections.Generic;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMap0View : HalloweenHlMapmap_0ViewBase, IHalloweenMapView
    {
        /// <summary>
        /// Starts with an empty handler, so raising the event never meets a null delegate, even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<int> ChallengeChipClicked = a => { };

        private Dictionary<int, HalloweenChallengeTooltipDirection> _challengeTooltipDirections;
        public Dictionary<int, HalloweenChallengeTooltipDirection> ChallengeTooltipDirections
        {
            get
            {
                // The table is built on first read and kept after that. It holds keys 2 to 8 only,
                // so an indexer lookup for key 1 or any other key throws KeyNotFoundException.
                if (_challengeTooltipDirections == null)
                {
                    _challengeTooltipDirections = new Dictionary<int, HalloweenChallengeTooltipDirection>
                    {
                        { 2, HalloweenChallengeTooltipDirection.Up },
                        { 3, HalloweenChallengeTooltipDirection.Up },
                        { 4, HalloweenChallengeTooltipDirection.Up },
                        { 5, HalloweenChallengeTooltipDirection.Up },
                        { 6, HalloweenChallengeTooltipDirection.Down },
                        { 7, HalloweenChallengeTooltipDirection.Left },
                        { 8, HalloweenChallengeTooltipDirection.Left },
                    };
                }
                return _challengeTooltipDirections;
            }
        }

        public HalloweenMap0View(Node root) : base(root)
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

            // Removing the handler here pairs with the += in OnInitialize, so a re-initialized
            // view does not raise the event twice per click.
            challengeChipAnimStatesClicked -= OnChallengeClicked;
        }

        /// <summary>
        /// The base event carries no arguments, so every chip click reports the same constant 0.
        /// </summary>
        private void OnChallengeClicked() => ChallengeChipClicked(0);
    }
}
