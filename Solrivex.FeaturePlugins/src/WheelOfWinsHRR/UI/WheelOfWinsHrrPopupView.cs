/*
 * Provides the popup view. On every frame it runs the base update, then reads the manager's
 * remaining time and raises TimeEnded when that time is zero or less. It writes the formatted time
 * into the timer text. Below the configured flashing period (default 5 minutes) it switches the
 * timer to the blink state.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.WheelOfWins.UI;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using static Solrivex.FeaturePlugins.WheelOfWinsHrr.WheelOfWinsHrrConstants.ClientProperties;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.UI
{
	public class WheelOfWinsHrrPopupView : FeaturePlugins.WheelOfWinsHRR.BaseViews.WheelOfWinsViewBase, IWheelOfWinsView
	{
		readonly IWheelOfWinsHrrManager _featureManager;
		readonly IClientProperties _clientProperties;
		/// <summary>
		/// Starts as an empty delegate, so it can be raised without a null check. It is raised on
		/// every frame while the remaining time stays at or below zero, not only once.
		/// </summary>
		public event Action TimeEnded = () => { };

		public WheelOfWinsHrrPopupView(
			Node root,
			IWheelOfWinsHrrManager featureManager,
			IClientProperties clientProperties
		) : base(root)
		{
			_featureManager = featureManager;
			_clientProperties = clientProperties;
		}

		public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
		{
			base.Update(time, transformModel, customModels);
			
			var timeToEnd = _featureManager.TimeToEnd;
			if (timeToEnd.TotalMilliseconds <= 0)
			{
				TimeEnded();
			}
			
			TimerTxt.Text = TimeUtils.FormatFeatureTimer(timeToEnd);

			// Read again on each frame, so a changed client property takes effect without
			// reopening the popup.
			var flashingPeriod = _clientProperties.Get<int>(FlashingTimerPeriod, 5);

			// With the default period of 5, a remaining time of 4.5 minutes gives 4.5 < 5, so the
			// timer blinks. A remaining time of 6 minutes keeps the default state.
			var timerState = timeToEnd.TotalMinutes < flashingPeriod ? "timerStates_blink" : "timerStates_default";
			
			TimerStates.SendEventIfNeeded(timerState);
		}

		/// <summary>
		/// The setter is internal, so only code in this assembly can switch event blocking. The
		/// popup operation reads it on back presses.
		/// </summary>
		public bool BlockEvents { get; internal set; }
	}
}
