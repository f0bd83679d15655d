/*
 * Lobby tile view that rotates through several feature icons using two alternating place nodes.
 * Each frame, Update adds the elapsed time. If no icon is active yet, it shows the first non-null
 * child icon. Once the configured delay has passed, it first lets the current icon switch
 * internally; otherwise it moves to the next non-null icon in the other place and fires a
 * state-machine transition between the places. _currentIcon, _currentIconIndex, _currentPlace and
 * the timer change together through UpdateActiveIcon.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using JetBrains.Annotations;
using Pulse;
using Pulse.Scene;

using Solrivex.BaseViews.Places;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.FeaturePlugins.MultiFeatureLobbyBanner.UI
{
    public class MultiFeatureBannerIcon : PlacesRoom_placesfeature_placeViewBase, IUpdateableScrollIcon
    {
        private Node _currentIcon;
        private int _currentIconIndex = 0;
        private TimeSpan _elapsedTime = TimeSpan.Zero;
        private List<Node> _childIcons = new List<Node>();
        /// <summary>
        /// Milliseconds between switches, read once from client properties with a default of 5000.
        /// </summary>
        private readonly int _switchDelay;
        /// <summary>
        /// Place slot, 0 or 1, that holds the current icon; the next icon goes into the other slot.
        /// </summary>
        private int _currentPlace = 0;

        public int Page { get; set; }

        [UsedImplicitly]
        public List<Node> ChildIcons
        {
            get => _childIcons;
            set
            {
                _childIcons = value;
                if (_childIcons == null)
                {
                    _childIcons = new List<Node>();
                }
                else
                {
                    // Icons that manage their own internal rotation have it turned off and their
                    // order reset, so this banner drives their switching.
                    foreach (var child in _childIcons.Where((x) => x is IMultiIconView))
                    {
                        var v = (IMultiIconView)child;
                        v.NeedInternalUpdateIcons = false;
                        v.ResetOrder();
                    }
                }
            }
        }

        public MultiFeatureBannerIcon(Node root, IClientProperties clientProperties) 
            : base(root)
        {
            _switchDelay = clientProperties.Get<int>("multiFeatureLobbyBanner.featureSwitchDelay", 5000);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            CheckIcon(time);
            base.Update(time, transformModel, customModels);
        }

        private void CheckIcon(GameTime time)
        {
            _elapsedTime += time.ElapsedTime;
            // While no icon is active, ShowFirstIcon is retried every frame, for example when
            // every child is null.
            if (_currentIcon == null)
            {
                ShowFirstIcon(ChildIcons);
            }
            else
            {
                SwitchIcon(ChildIcons);
            }
        }

        /// <summary>
        /// Returns the first non-null node after currentIcon, wrapping around, or -1 if every node
        /// is null. Example: with 3 nodes and currentIcon 2, the index becomes 3, is reset to 0,
        /// and the scan starts at 0. Passing -1 also starts the scan at 0.
        /// </summary>
        private int GetNextIconIndex(int currentIcon, List<Node> nodes)
        {
            currentIcon++;
            if (currentIcon < 0 || currentIcon >= nodes.Count)
            {
                currentIcon = 0;
            }

            for (int i = currentIcon; i < nodes.Count; ++i)
            {
                if (nodes[i] != null)
                    return i;
            }
            for (int i = 0; i < currentIcon; ++i)
            {
                if (nodes[i] != null)
                    return i;
            }

            return -1;
        }

        private void SwitchIcon(List<Node> nodes)
        {
            if (_elapsedTime.TotalMilliseconds > _switchDelay)
            {
                //check icons controllable switching & attempt to switch
                if (_currentIcon is IMultiIconView multiView)
                {
                    // An icon that can switch itself gets the first turn. A successful internal
                    // switch restarts the timer and keeps the banner on the same place.
                    if (multiView.CanSwitch && multiView.SwitchIcon())
                    {
                        _elapsedTime = TimeSpan.Zero;
                        return;
                    }

                    // Otherwise the icon's order is reset before the banner moves on.
                    multiView.ResetOrder();
                }

                int nextIconIndex = GetNextIconIndex(_currentIconIndex, nodes);

                // With only one non-null icon, the next index equals the current one, so only the
                // timer restarts.
                if (nextIconIndex != _currentIconIndex && nextIconIndex != -1)
                {
                    // XOR with 1 flips between places 0 and 1. For example, moving from 0 gives
                    // the transition banner_0_1_nobtn.
                    int nextPlace = _currentPlace ^ 1;

                    var nextIcon = nodes[nextIconIndex];
                    Node nextPlaceNode = (nextPlace == 0 ? _place_0 : _place_1);

                    ReplaceChild(nextPlaceNode, nextIcon, nodes);

                    string transition = $"banner_{_currentPlace}_{nextPlace}_nobtn";

                    ContextMarshaller.MarshalAsync(Game, () =>
                            _place_states.StateMachine.ActivateStateIfNeeded(transition));

                    UpdateActiveIcon(nextIcon, nextIconIndex, nextPlace);
                }
                else
                {
                    _elapsedTime = TimeSpan.Zero;
                }
            }
        }

        private void ShowFirstIcon(List<Node> nodes)
        {
            var nextIconIndex = GetNextIconIndex(-1, nodes);

            if (nextIconIndex != -1)
            {
                var icon = nodes[nextIconIndex];
                // Only an icon without a parent is attached to place 0 under the static state, but
                // the active index is recorded either way.
                if (icon != null && icon.Parent == null)
                {
                    _place_states.StateMachine.ActivateStateIfNeeded("static");
                    _place_0.AddChild(icon);
                }

                UpdateActiveIcon(icon, nextIconIndex, 0);

                //reset orders when newly created
                if (icon is IMultiIconView multiView)
                {
                    multiView.ResetOrder();
                }
            }
        }

        private void ReplaceChild(Node parentNode, Node node, List<Node> nodes)
        {
            //remove old icon
            for (int i = 0; i < nodes.Count; ++i)
            {
                // Detaches every icon except the current one, which stays in its place for the
                // transition. The target place is then cleared before the new icon is added.
                if (i != _currentIconIndex)
                { 
                    var icon = nodes[i]; 
                    icon?.Parent?.RemoveChild(icon); 
                }
            }

            if (parentNode.Children.Count > 0)
            {
                parentNode.RemoveAllChildren();
            }

            //add new icon
            node.Parent?.RemoveChild(node);
            parentNode.AddChild(node);
        }

        private void UpdateActiveIcon(Node iconNode, int nextIconIndex, int iconPlace)
        {
            _currentIcon = iconNode;
            _currentIconIndex = nextIconIndex;
            _elapsedTime = TimeSpan.Zero;
            _currentPlace = iconPlace;
        }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            // Two banners are interchangeable when they are on the same page.
            return updateCandidate is MultiFeatureBannerIcon feature
                   && feature.Page == Page;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
