/*
 * Slot-screen view for the three challenge hint tooltips. It registers itself with the shared
 * tooltip queue and relays each frame pulse of its parent node as OnUpdated. It maps each tooltip
 * type to a tip node whose state machine plays the show and hide animations. The bet-size tip
 * shows the bet last passed to SetBetToDisplay. Dispose unsubscribes from the frame pulse and
 * unregisters from the queue before the base disposal.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using Solrivex.Features.TooltipQueue;
using Solrivex.Common.Util;
using Pulse.Fsm;

namespace Solrivex.FeaturePlugins.Challenge.UI
{
    public class ToastChallengesView : BaseSlotView<ChallengesSlotController>, ITooltipView
    {
        /// <summary>
        /// Starts as an empty delegate, so OnUpdate can raise it without a null check even when
        /// nothing is subscribed.
        /// </summary>
        public event Action OnUpdated = () => { };
        private readonly IExtendedTooltipQueue _tooltipQueue;
        private double _bet;

        public ToastChallengesView(Node parent, IExtendedTooltipQueue tooltipQueue) : base(parent)
        {
            _tooltipQueue = tooltipQueue;
            _tooltipQueue.RegisterView(this);
            parent.FramePulse.FramePulsate += OnUpdate;
            // These are the types this view claims from the queue, the same three strings the
            // controller passes to ShowTooltip. HideToasts hides all of them at once.
            TooltipTypes = new HashSet<string>
            {
                "challenge_tooltip_maxBet",
                "challenge_tooltip_fastSpins",
                "challenge_tooltip_betSize"
            };
        }

        /// <summary>
        /// No placeholder node is offered; the tips are found by id inside the view's own
        /// container.
        /// </summary>
        public Node TooltipPlaceholder => null;
        public HashSet<string> TooltipTypes { get; }

        public override void Dispose()
        {
            _viewContainer.FramePulse.FramePulsate -= OnUpdate;
            _tooltipQueue.UnregisterView(this);
            base.Dispose();
        }

        private void OnUpdate(float obj)
        {
            OnUpdated();
        }

        /// <summary>
        /// Only stores the value; the text node is updated when the bet-size tip is shown or
        /// hidden.
        /// </summary>
        public void SetBetToDisplay(double bet)
        {
            _bet = bet;
        }

        /// <summary>
        /// Returns the tip's hide_tip_anim state, or null for an unknown type or a node that cannot
        /// be found.
        /// </summary>
        public AbstractState GetHideState(string tooltipType)
        {
            Node tooltipNode = null;

            switch (tooltipType)
            {
                case "challenge_tooltip_betSize":
                    tooltipNode = _viewContainer.FindById<Node>("BetChallengeTip");
                    break;
                case "challenge_tooltip_fastSpins":
                    tooltipNode = _viewContainer.FindById<Node>("FastSpinChallengeTip");
                    break;
                case "challenge_tooltip_maxBet":
                    tooltipNode = _viewContainer.FindById<Node>("MaxBetChallengeTip");
                    break;
            }

            return tooltipNode?.StateMachine.FindStateById("hide_tip_anim");
        }

        public void ShowTooltip(string tooltipType, object tooltipParams)
        {
            Node tooltipNode = null;

            switch (tooltipType)
            {
                case "challenge_tooltip_betSize":
                    tooltipNode = _viewContainer.FindById<Node>("BetChallengeTip");
                    // The bet text is written from _bet before the tip animates in, so it matches
                    // the latest SetBetToDisplay value.
                    _viewContainer.FindById<TextRendererNode>("BetSizeChallengeText").Text =
                        NumberFormatter.Format(_bet, 2);
                    break;
                case "challenge_tooltip_fastSpins":
                    tooltipNode = _viewContainer.FindById<Node>("FastSpinChallengeTip");
                    break;
                case "challenge_tooltip_maxBet":
                    tooltipNode = _viewContainer.FindById<Node>("MaxBetChallengeTip");
                    break;
            }

            // An unknown tooltip type leaves the node null, and the method ends without sending
            // any event.
            if (tooltipNode == null) return;

            tooltipNode.SendEventIfNeeded("show_tip_anim");
        }

        public void HideTooltip(string tooltipType)
        {
            Node tooltipNode = null;

            switch (tooltipType)
            {
                case "challenge_tooltip_betSize":
                    tooltipNode = _viewContainer.FindById<Node>("BetChallengeTip");
                    // The bet text is refreshed on hide as well as on show.
                    _viewContainer.FindById<TextRendererNode>("BetSizeChallengeText").Text =
                        NumberFormatter.Format(_bet, 2);
                    break;
                case "challenge_tooltip_fastSpins":
                    tooltipNode = _viewContainer.FindById<Node>("FastSpinChallengeTip");
                    break;
                case "challenge_tooltip_maxBet":
                    tooltipNode = _viewContainer.FindById<Node>("MaxBetChallengeTip");
                    break;
            }

            if (tooltipNode == null) return;

            tooltipNode.SendEventIfNeeded("hide_tip_anim");
        }

        /// <summary>
        /// Nothing to do after hiding, because the tip nodes stay in the view's scene.
        /// </summary>
        public void AfterHide()
        {
        }

        public void HideToasts()
        {
            // Hides every type this view registered, whichever one is currently showing.
            _tooltipQueue.HideTooltips(TooltipTypes);
        }
    }
}
