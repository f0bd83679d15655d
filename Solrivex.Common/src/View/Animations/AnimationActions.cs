/*
 * Builds a float tween: the value runs from the start value to the end value over the given
 * duration. Each intermediate value is passed to the callback through ValueChange, and an optional
 * time function reshapes the progress.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Actions.Interval;
using static Pulse.Tweeners;
using Pulse.Actions;

namespace Solrivex.Common.View.Animations
{
	public static class AnimationActions
	{
		public static AbstractAction LinearInterpolation(int time, float from, float to, Action<float> action, Func<float, float> timeFunc = null)
		{
			var interpolateAction = new InterpolateIntervalAction<float>
			{
				Duration = time,
				StartValue = from,
				EndValue = to,
				InterpolateFunction = MathHelper.LinearInterpolation
			};
			if (timeFunc != null) interpolateAction.WithTimeFunction(timeFunc);
			interpolateAction.ValueChange += action;
			return interpolateAction;
		}
	}
}
