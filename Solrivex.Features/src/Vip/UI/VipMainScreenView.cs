/*
 * Shows the player's contribution points and the progress bar toward the tier target, optionally
 * animating from the last shown value. SetContributionProgress fills the texts, clamps the
 * starting value and, when the value changed, attaches a points interpolation to the enter action
 * of the light's "anim" state and sets _needAnim. StartAnimIfNeeded later sends "anim" to play it,
 * and StopAnim sends "default". Every displayed value goes through SetPoints, and scene events are
 * marshalled to the game context.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Contribution.Dto;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Renderers;
using Pulse.Scene;
using Size = Pulse.Size;

namespace Solrivex.Features.Vip.UI
{
	public class VipMainScreenView : VIPMainVIPViewBase
	{
	    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VipMainScreenView");

		public VipMainScreenView(Node root) : base(root)
		{
		}

	    /// <summary>
	    /// Set when SetContributionProgress has attached a points animation; StartAnimIfNeeded
	    /// reads it to decide whether to play the "anim" state.
	    /// </summary>
	    private bool _needAnim;
	    public void SetContributionProgress(double points, UserTierPointsRangeDTO curTierPoints, UserTierPointsRangeDTO nextTierPoints, double lastShownPoints, bool unlockAvailable)
	    {
            var start = curTierPoints.Start.GetValueOrDefault();
            // The target is the next tier's start, or the current tier's end when there is no next
            // tier; a missing value becomes 0.
            var end = nextTierPoints?.Start.GetValueOrDefault() ?? curTierPoints.End.GetValueOrDefault();
	        _loyaltyPointsText.Text = NumberFormatter.Format(points);
	        _pointsText.Text = NumberFormatter.Format(end);
	        Log.Info("SetContributionProgress points {0}, lastShowPoints{1} start {2} end {3})", points, lastShownPoints, start, end);
	        // The starting value is clamped to the range [start, points], so the animation never
	        // runs backwards or begins below the tier.
	        lastShownPoints = Math.Max(start, lastShownPoints);
	        // For example, with start 1000 and points 1500, a last shown value of 800 becomes 1000
	        // and one of 1700 becomes 1500.
	        lastShownPoints = Math.Min(points, lastShownPoints);
	        // Differences of 0.01 or less are treated as no change, and the value is set directly
	        // without animating.
	        if (Math.Abs(lastShownPoints - points) > 0.01)
	        {
                // The bar is first drawn at the clamped old value, so the animation visibly starts
                // from there.
                SetPoints(lastShownPoints, start, end);
	            var d = _light.StateMachine.GetChildState("anim");
	            // The cast expects the state's enter action to be an interval action, since its
	            // Duration sets the length of the points animation.
	            var waitAction = (AbstractIntervalAction) d.EnterAction;
	            // The points animation runs alongside the state's existing enter action and takes
	            // that action's duration, so both end together.
	            var lastState = new ParallelIntervalAction(waitAction,CreatePointsAnimationAction(waitAction.Duration, lastShownPoints, points, start, end));
	            d.EnterAction = lastState;
	            _needAnim = true;
	        }
	        else
	        {
                Log.Info("Display points without action");
                SetPoints(points, start, end);
	        }

            if (unlockAvailable)
            {
                // Unlock button events are marshalled to the game context like the other scene
                // events in this view.
                ContextMarshaller.Marshal(Game, () =>
                {
                    Log.Info("Display Unlock button");
                    _unlockForBtn.SendEvent("up");
                });
            }
            else
            {
                ContextMarshaller.Marshal(Game, () =>
                {
                    Log.Info("Hide Unlock button");
                    _unlockForBtn.SendEvent("hide");
                });
            }
	    }

        /// <summary>
        /// Only plays the animation prepared by SetContributionProgress; without an animated change
        /// nothing is sent.
        /// </summary>
        public void StartAnimIfNeeded()
	    {
	        if (_needAnim)
	        {
	            ContextMarshaller.Marshal(Game, () =>
	            {
                    Log.Info("Start animation");
                    _light.SendEvent("anim");
                });
	        }
	    }

        public void StopAnim()
        {
            ContextMarshaller.Marshal(Game, () =>
                {
                    Log.Info("Stop animation");
                    // Sending "default" leaves the "anim" state, which ends the light and points
                    // animation.
                    _light.SendEvent("default");
                });
        }

	    private AbstractIntervalAction CreatePointsAnimationAction(int duration, double lastShownPoints, double points, double start, double end)
	    {
	        Log.Info("CreatePointsAnimationAction duration {0}, start {1}, end {2}, tierStart {3}, tierEnd{4}", duration, lastShownPoints, points, start, end);
	        var res = new InterpolateIntervalAction<double>
	        {
	            Duration = duration,
	            StartValue = lastShownPoints,
	            EndValue = points,
	            InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
	        };
            
	        // Each interpolated value redraws the bar and percentage with the same tier bounds
	        // captured here.
	        res.ValueChange += val => SetPoints(val, start, end);
	        return res;
	    }

        private void SetPoints(double points, double start, double end)
        {
            // The bar runs from 0 to end, with points as its current value.
            _tierProgress.Numeric.SetValues(0, (float)points, (float)end);
            // The percentage is measured from zero to end, not from the tier start. For example,
            // 1500 of 2000 shows 75.
            _progressPercentText.Text = NumberFormatter.Format(Math.Floor(points / end * 100));
        }

        public void SetCurrentTier(int tierIndex)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Log.Info("Set current tier {0}, tierIndex", tierIndex);
                // The tier index selects the scene event by name, for example index 2 sends
                // "tier_2".
                _tiersStates.SendEventIfNeeded("tier_" + tierIndex);
            });
        }
    }
}
