/*
 * Drives the Wheel of Wins lobby scroll icon each frame from the manager's state and time left.
 * While the feature is live it picks the banner mode, timer blink state, spin button mode and
 * texts. It also shows a before-end tooltip once per session and keeps that tooltip's timer
 * current. When the state is gone or the timer has run out, Update removes the tooltip and skips
 * the base update. Both buttons report a banner click and start the "wheelOfWins.popup" flow
 * action.
 */
using System;
using System.Linq;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Features.Banners.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class WheelOfWinsIcon : WheelOfWinsInLobbyLobbyBannerViewBase, IUpdateableScrollIcon
    {
        private readonly IWheelOfWinsManager _featureManager;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IWheelOfWinsClientEvents _featureClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Null until ShowEndTooltip creates it, and set back to null only when the marshalled
        /// removal actually detaches it.
        /// </summary>
        private WheelOfWins_panelTooltipEndViewBase _beforeEndTooltip;

        public WheelOfWinsIcon(
            Node root, 
            IWheelOfWinsManager featureManager, 
            IFlowCoordinator flowCoordinator, 
            IWheelOfWinsClientEvents featureClientEvents, 
            IClientProperties clientProperties, 
            IViewFactory viewFactory,
            IUserInfoHolder userInfoHolder) : base(root)
        {
            _featureManager = featureManager;
            _flowCoordinator = flowCoordinator;
            _featureClientEvents = featureClientEvents;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _userInfoHolder = userInfoHolder;
        }

        /// <summary>
        /// A null State makes the comparison null == 0, which is false, so a missing state always
        /// gets "default" rather than "marketing".
        /// </summary>
        private void UpdatedBannerState()
        {
            bool noneProgress = 
                _featureManager.State?.Progress == 0 &&
                !_userInfoHolder.SessionStoredProperties.ContainsKey(WheelOfWinsManager.GameOpened);
            if (noneProgress) 
            {
                Modes.SendEventIfNeeded("marketing");
            }
            else
            {
                Modes.SendEventIfNeeded("default");
            }
        }

        /// <summary>
        /// Read by CanBeUpdated to match this icon against icons built for the same page.
        /// </summary>
        public int Page { get; set; }
        
        /// <summary>
        /// An existing icon can stand in for a candidate only when the candidate is also a
        /// WheelOfWinsIcon on the same page.
        /// </summary>
        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is WheelOfWinsIcon && (updateCandidate as WheelOfWinsIcon).Page == Page;
        }

        /// <summary>
        /// Nothing is copied because every displayed value is read from the manager on each Update.
        /// </summary>
        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        { }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            var left = _featureManager.TimeToEnd;
            var state = _featureManager.State;
            // Returning before base.Update leaves the view without its base per-frame update once
            // the feature has no state or time left.
            if (state == null || left.TotalSeconds <= 0)
            {
                RemoveTooltip();
                return;
            }

            base.Update(time, transformModel, customModels);
            UpdatedBannerState();
            
            // For example, with a flashing period of 5 and 4.5 minutes left, 4.5 < 5 selects
            // "timer_blink"; at 6 minutes it selects "timer_regular".
            var timerState = left.TotalMinutes < _clientProperties.Get("features.wheelOfWins.flashing_period", 5)
                ? "timer_blink"
                : "timer_regular";
            TimerStates.SendEventIfNeeded(timerState);
            
            TurboTimer.Text = TimeUtils.FormatFeatureTimer(left);
            
            // The counter is shown while the wins list is missing or has any empty slot; with
            // Progress 3 and Goal 10 the text reads "3/10".
            if (state.Wins == null || state.Wins.Any(e => e == null))
            {
                SpinBtn.SendEventIfNeeded("counter");
                CounterValue.Text = $"{state.Progress}/{state.Goal}";
            }
            else
            {
                SpinBtn.SendEventIfNeeded("up");
            }
            
	        // The session property works as a once-per-session flag and is set before showing, so
	        // later frames skip this block. With a threshold of 10 and 9 minutes left, the tooltip
	        // appears once.
	        if (!_userInfoHolder.SessionStoredProperties.ContainsKey("wheelOfWins.beforeEndToast.minutes") && left.TotalMinutes < _clientProperties.Get("wheelOfWins.beforeEndToast.minutes", 10))
	        {
		        _userInfoHolder.SessionStoredProperties["wheelOfWins.beforeEndToast.minutes"] = "true";
		        ShowEndTooltip();
	        }

            // Refreshes the tooltip countdown on every frame after it has been shown.
            if (_beforeEndTooltip != null)
	        {
		        _beforeEndTooltip.TimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
	        }
        }

        private void ShowEndTooltip()
	    {
		    _beforeEndTooltip = _viewFactory.CreateView<WheelOfWins_panelTooltipEndViewBase>();
		    _beforeEndTooltip.Initialize();
		    // The maximum draw order puts the tooltip above its siblings.
		    _beforeEndTooltip.DrawOrder = int.MaxValue;
		    // The tooltip is attached five ancestors up; if any ancestor in that chain is null, it
		    // is not added to the scene.
		    Parent?.Parent?.Parent?.Parent?.Parent?.AddChild(_beforeEndTooltip);
		    _beforeEndTooltip.Modes_show();
		    
		    if (_beforeEndTooltip != null)
		    {
			    _beforeEndTooltip.TimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
		    }
	    }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Called after base disposal so the tooltip is also detached when the icon itself goes
            // away.
            RemoveTooltip();
        }
        
        private void RemoveTooltip()
        {
            // Capturing a local lets the marshalled callback act on this exact tooltip, even if
            // the field changes before the callback runs.
            var t = _beforeEndTooltip;
            if (t?.Parent != null)
            {
                ContextMarshaller.Marshal(Game, () =>
                {
                    // Parent is checked again because it can change between scheduling and running
                    // on the game context.
                    if (t.Parent != null)
                    {
                        t.Parent.RemoveChild(t);
                        _beforeEndTooltip = null;
                    }
                });
            }
        }
	    
        /// <summary>
        /// Both buttons share the same click reporting and popup flow.
        /// </summary>
        protected override void OnspinBtnClicked()
	    {
		    base.OnspinBtnClicked();
            _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.BannerClicked);
		    _flowCoordinator.StartAction("wheelOfWins.popup");
        }

	    protected override void OnopenBtnClicked()
	    {
		    base.OnopenBtnClicked();
		    _featureClientEvents.IndicatorEvent(WheelOfWinsPanelEventValue.BannerClicked);
		    _flowCoordinator.StartAction("wheelOfWins.popup");
        }
    }
}
