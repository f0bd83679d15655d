/*
 * Animates boosters flying from source nodes into the feature's inbox holder on the race roulette
 * view. The base animator drives the sequence and calls these overrides. Source and target
 * positions are both taken in world coordinates, so the flight path is computed in one shared
 * space.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.BalanceController;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceBalanceControllerBoosterAnimator : BalanceControllerBoostersAnimator<FantasticRaceRouletteViewBase>
    {
        public FantasticRaceBalanceControllerBoosterAnimator(IViewFactory viewFactory, FantasticRaceRouletteViewBase mainView, List<Node> sourceNodes, List<Node> boosterItems) 
            : base(viewFactory, mainView, sourceNodes, boosterItems)
        {
        }

        protected override Vector2D GetTargetPosition()
        {
            // The target is the inbox controller's feature holder, so boosters land on that holder
            // rather than on the inbox origin.
            return InboxController.FeatureHolder.GetWorldPosition();
        }

        protected override void AddViews()
        {
            View.InboxHolder.AddChild(InboxController);
            // The inbox is offset by the negative of the holder's position relative to the view's
            // parent. For example, a holder at (120, 40) gives the inbox a position of (-120,
            // -40), which lines the inbox's origin up with the parent's origin.
            var viewPositionInMainHolder = View.InboxHolder.PositionToParent(View.Parent);
            InboxController.TransformModel.Position = new Vector2D(-viewPositionInMainHolder.X, -viewPositionInMainHolder.Y);
        }

        protected override async Task OnAnimationStart()
        {
            await base.OnAnimationStart().ConfigureAwait(false);
        }

        protected override void OnFlyAnimationEnded(Node boosterNode)
        {
            // The booster node is hidden when its flight ends, not removed, so it stays in the
            // tree.
            boosterNode.Hidden = true;
        }

        protected override Vector2D GetSourcePosition(Node sourceNode)
        {
            return sourceNode.GetWorldPosition();
        }

        /// <summary>
        /// Expects each booster item to sit two levels below the boost node; the first non-sprite
        /// sibling of the booster item, if any, is disposed, and the boost node gets an "inactive"
        /// event.
        /// </summary>
        protected override void OnStartFlying(Node boosterItem)
        {
            base.OnStartFlying(boosterItem);
            
            var parent = boosterItem.Parent as Node;
            var boostNode = parent.Parent.Parent as Node;
            var bigNode = parent.Children.FirstOrDefault(p => p != boosterItem && !(p is SpriteNode));
            boostNode.SendEventIfNeeded("inactive");
            parent.RemoveChild(bigNode, ComponentRemoveMode.Dispose);
        }
    }
}
