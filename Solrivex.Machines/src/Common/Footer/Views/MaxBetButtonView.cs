/*
 * Presents the max-bet, xtreme-bet and max-bet-plus buttons together with indicator, animation and
 * tooltip nodes found under a parent node. Clicks on max-bet and max-bet-plus both raise
 * MaxBetClicked, and xtreme raises XtremeBetClicked, leaving bet logic to subscribers. The view
 * registers with the tooltip queue when it is built and unregisters in Dispose. Each of the three
 * tooltip types maps to show and hide event names on one shared tooltip node. HasActiveTooltip is
 * true from a successful ShowTooltip until AfterHide.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.TooltipQueue;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class MaxBetButtonView : BaseSlotView<MaxBetButtonController>, ITooltipView
    {
        /// <summary>
        /// Both events start with empty delegates, so raising them with no subscribers does not
        /// throw.
        /// </summary>
        public event Action MaxBetClicked = () => {};

        public event Action XtremeBetClicked = () => {};

        /// <summary>
        /// State event names that EnableButton and DisableButton send to all three buttons alike.
        /// </summary>
        public const string Show = "up";
        public const string Disable = "dis";

        private readonly Node _maxBetAnim;

        private readonly ButtonNode _maxBetButton;
        private readonly ButtonNode _xtremeBetButton;
        private readonly ButtonNode _maxBetPlusButton;

        private readonly Node _maxBetTooltip;

        private readonly Node _maxBetIndicator;
        private readonly Node _xtremeBetIndicator;
        private readonly Node _maxBetPlusIndicator;

        /// <summary>
        /// Node that receives the "xtreme" or "maxBetPlus" event from EnableXtremeBet or
        /// EnableMaxBetPlus.
        /// </summary>
        private readonly Node _switchMaxBet;
        private readonly IExtendedTooltipQueue _tooltipQueue;
        private const string MaxBetTooltipType = "hud_tooltip_maxBet";
        private const string XtremeBetTooltipType = "hud_tooltip_xBet";
        private const string MaxBetPlusTooltipType = "hud_tooltip_maxBetPlus";
        private const float _tooltipDuration = 5000f;

        public bool HasActiveTooltip { get; private set; }

        public MaxBetButtonView(Node parent, IExtendedTooltipQueue tooltipQueue)
            : base(parent)
        {
            // The three buttons must be found, because the subscriptions below dereference them.
            // The other nodes are reached only through null checks or "?.".
            _maxBetButton = parent.FindById("maxbetBtn") as ButtonNode;
            _xtremeBetButton = parent.FindById("xtremeBtn") as ButtonNode;
            _maxBetPlusButton = parent.FindById("maxbetPlusBtn") as ButtonNode;
            _maxBetTooltip = parent.FindById("MaxBetTooltip");
            _maxBetAnim = parent.FindById("MaxBetAnim");
            _maxBetIndicator = parent.FindById("MaxBetIndicator");
            _xtremeBetIndicator = parent.FindById("XtremeBetIndicator");
            _maxBetPlusIndicator = parent.FindById("MaxBetPlusIndicator");
            _switchMaxBet = parent.FindById("switchMaxXtreme");

            _maxBetButton.Clicked += OnMaxBetButtonClicked;
            _xtremeBetButton.Clicked += OnXtremeBetButtonClicked;
            // Max-bet-plus shares the max-bet handler, so both buttons raise MaxBetClicked.
            _maxBetPlusButton.Clicked += OnMaxBetButtonClicked;
            _tooltipQueue = tooltipQueue;
            // These are the three types this view answers for, and they are the only values that
            // the switches in GetHideState, ShowTooltip and HideTooltip recognise.
            TooltipTypes = new HashSet<string>{ MaxBetTooltipType, XtremeBetTooltipType, MaxBetPlusTooltipType };
            HasActiveTooltip = false;

            _tooltipQueue.RegisterView(this);
        }

        public override void Dispose()
        {
            // Removes the registration made in the constructor before the base view is disposed.
            _tooltipQueue.UnregisterView(this);
            base.Dispose();
        }

        public HashSet<string> TooltipTypes { get; }

        private void OnMaxBetButtonClicked() => MaxBetClicked();

        private void OnXtremeBetButtonClicked() => XtremeBetClicked();

        public void DisableButton()
        {
            _maxBetButton.StateMachine.SendEvent(new ParamEvent<string>(Disable));
            _maxBetButton.IsTouchable = false;
            _xtremeBetButton.StateMachine.SendEvent(new ParamEvent<string>(Disable));
            _xtremeBetButton.IsTouchable = false;
            _maxBetPlusButton.StateMachine.SendEvent(new ParamEvent<string>(Disable));
            _maxBetPlusButton.IsTouchable = false;
        }

        public void EnableButton()
        {
            _maxBetButton.StateMachine.SendEvent(new ParamEvent<string>(Show));
            _maxBetButton.IsTouchable = true;
            _xtremeBetButton.StateMachine.SendEvent(new ParamEvent<string>(Show));
            _xtremeBetButton.IsTouchable = true;
            _maxBetPlusButton.StateMachine.SendEvent(new ParamEvent<string>(Show));
            _maxBetPlusButton.IsTouchable = true;
        }

        /// <summary>
        /// These pass the type and duration to the queue rather than sending node events; the node
        /// changes themselves happen in ShowTooltip and HideTooltip.
        /// </summary>
        public void ShowMaxBetTooltip() => _tooltipQueue.ShowTooltip(MaxBetTooltipType, _tooltipDuration);
        public void ShowXtremeBetTooltip() => _tooltipQueue.ShowTooltip(XtremeBetTooltipType, _tooltipDuration);
        public void ShowMaxBetPlusTooltip() => _tooltipQueue.ShowTooltip(MaxBetPlusTooltipType, _tooltipDuration);

        public void ShowMaxBetAnim()
        {
            // "default" is sent before "max_bet_anim", so each call enters the animation from the
            // default state.
            _maxBetAnim?.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _maxBetAnim?.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim"));
        }

        public void HideMaxBetAnim() => _maxBetAnim?.StateMachine.SendEvent(new ParamEvent<string>("default"));

        public void UpdateMaxBetIndicator(bool maxBetEnable, bool extremeMaxBetEnable)
        {
            // The max-bet-plus indicator follows maxBetEnable just as max-bet does; only the
            // xtreme indicator reads extremeMaxBetEnable.
            _maxBetIndicator?.StateMachine.SendEvent(new ParamEvent<string>(maxBetEnable ? "indicatorShow" : "indicatorHide"));
            _xtremeBetIndicator?.StateMachine.SendEvent(new ParamEvent<string>(extremeMaxBetEnable ? "indicatorShow" : "indicatorHide"));
            _maxBetPlusIndicator?.StateMachine.SendEvent(new ParamEvent<string>(maxBetEnable ? "indicatorShow" : "indicatorHide"));
        }

        public void EnableXtremeBet() => _switchMaxBet?.StateMachine.SendEvent(new ParamEvent<string>("xtreme"));

        public void EnableMaxBetPlus() => _switchMaxBet?.StateMachine.SendEvent(new ParamEvent<string>("maxBetPlus"));

        /// <summary>
        /// Returns the tooltip node's state for the type's hide event. It returns null when the
        /// node is missing or not initialised, or when the type is not one of the three. For
        /// example, "hud_tooltip_xBet" maps to the state "tooltip_xtreme_hide".
        /// </summary>
        public AbstractState GetHideState(string type)
        {
            if (_maxBetTooltip == null || !_maxBetTooltip.IsInitialized)
                return null;

            string tooltipHideEvent = "";
            switch (type)
            {
                case MaxBetTooltipType:
                    tooltipHideEvent = "hide";
                    break;
                case MaxBetPlusTooltipType:
                    tooltipHideEvent = "tooltip_maxbetPlus_hide";
                    break;
                case XtremeBetTooltipType:
                    tooltipHideEvent = "tooltip_xtreme_hide";
                    break;
            }

            if (tooltipHideEvent == "")
                return null;
            return _maxBetTooltip.StateMachine.FindStateById(tooltipHideEvent);
        }

        /// <summary>
        /// Maps the type to its show event; for example, MaxBetTooltipType sends "show".
        /// HasActiveTooltip becomes true only when an event is actually sent, not for an unknown
        /// type or an uninitialised node.
        /// </summary>
        public void ShowTooltip(string type, object tooltipParams)
        {
            if (_maxBetTooltip == null || !_maxBetTooltip.IsInitialized)
                return;

            string tooltipShowEvent = "";
            switch (type)
            {
                case MaxBetTooltipType:
                    tooltipShowEvent = "show";
                    break;
                case MaxBetPlusTooltipType:
                    tooltipShowEvent = "tooltip_maxbetPlus_show";
                    break;
                case XtremeBetTooltipType:
                    tooltipShowEvent = "tooltip_xtreme_show";
                    break;
            }

            if (tooltipShowEvent == "")
                return;

            _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>(tooltipShowEvent));
            HasActiveTooltip = true;
        }

        /// <summary>
        /// Sends the hide event but leaves HasActiveTooltip set; only AfterHide clears it.
        /// </summary>
        public void HideTooltip(string type)
        {
            if (_maxBetTooltip == null || !_maxBetTooltip.IsInitialized)
                return;

            string tooltipHideEvent = "";
            switch (type)
            {
                case MaxBetTooltipType:
                    tooltipHideEvent = "hide";
                    break;
                case MaxBetPlusTooltipType:
                    tooltipHideEvent = "tooltip_maxbetPlus_hide";
                    break;
                case XtremeBetTooltipType:
                    tooltipHideEvent = "tooltip_xtreme_hide";
                    break;
            }

            if (tooltipHideEvent == "")
                return;
            _maxBetTooltip.StateMachine.SendEvent(new ParamEvent<string>(tooltipHideEvent));
        }

        /// <summary>
        /// Clears the flag that ShowTooltip set.
        /// </summary>
        public void AfterHide() => HasActiveTooltip = false;
    }
}
