/*
 * Holds the view for map 1, which works like the other map views. It has a lazily built table of
 * tooltip directions keyed by challenge number. It forwards each click on the base view's
 * challenge chip as ChallengeChipClicked with the constant 1. The forwarding handler is attached
 * in OnInitialize and detached in OnDeinitialize.
 */
using Solrivex.Common;
using Solrivex.FeaturePlugins.Halloween.BaseViews;
using System.Collections.Generic;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenMap1View : HalloweenHlMapmap_1ViewBase, IHalloweenMapView
    {
        /// <summary>
        /// The default empty handler lets OnChallengeClicked raise the event safely when there are
        /// no subscribers.
        /// </summary>
        public event Action<int> ChallengeChipClicked = a => { };

        private Dictionary<int, HalloweenChallengeTooltipDirection> _challengeTooltipDirections;
        public Dictionary<int, HalloweenChallengeTooltipDirection> ChallengeTooltipDirections
        {
            get
            {
                // The table is created once on first access. Its keys run from 2 to 8 and key 1 is
                // absent. Unlike map 0, key 2 points Right and keys 7 and 8 point Down.
                if (_challengeTooltipDirections == null)
                {
                    _challengeTooltipDirections = new Dictionary<int, HalloweenChallengeTooltipDirection>
                    {
                        { 2, HalloweenChallengeTooltipDirection.Right },
                        { 3, HalloweenChallengeTooltipDirection.Up },
                        { 4, HalloweenChallengeTooltipDirection.Up },
                        { 5, HalloweenChallengeTooltipDirection.Up },
                        { 6, HalloweenChallengeTooltipDirection.Down },
                        { 7, HalloweenChallengeTooltipDirection.Down },
                        { 8, HalloweenChallengeTooltipDirection.Down },
                    };
                }
                return _challengeTooltipDirections;
            }
        }

        public HalloweenMap1View(Node root) : base(root)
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

            // Detaching here keeps a repeated initialize and deinitialize cycle from stacking
            // duplicate handlers.
            challengeChipAnimStatesClicked -= OnChallengeClicked;
        }

        /// <summary>
        /// Chip clicks carry no index of their own, so this view always reports 1.
        /// </summary>
        private void OnChallengeClicked() => ChallengeChipClicked(1);
    }
}
