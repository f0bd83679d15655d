/*
 * Static formatting helpers for the RubyRush views: a countdown string for missions, and the setup
 * of the ruby progress bar, its fraction text and its level number from the step list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.RubyRush.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    public class RubyRushViewHelper
    {
        /// <summary>
        /// Under an hour it prints minutes and seconds and turns any negative span into "00m 00s";
        /// otherwise it floors TotalHours, so 26h 5m prints "26h 05m" where the Hours component
        /// alone would give 02.
        /// </summary>
        public static string FormatMissionsTimer(TimeSpan time)
        {
            if (time.TotalHours < 1)
            {
                var minutes = time.TotalSeconds >= 0 ? time.Minutes : 0;
                var seconds = time.TotalSeconds >= 0 ? time.Seconds : 0;
                return $"{minutes:D2}m {seconds:D2}s";
            }
            else
            {
                var hours = (int) Math.Floor(time.TotalHours);
                return $"{hours:D2}h {time.Minutes:D2}m";
            }
        }

        /// <summary>
        /// Finds the segment that holds the progress. With goals 20, 40, 60, progress 30 picks the
        /// 40 step, showing "10/20" and level 2; progress 40 sits exactly on a goal and advances to
        /// the 60 step, showing "0/20" and level 3. Progress above the last goal is clamped to it,
        /// null goals count as 0, and an empty list leaves every node untouched.
        /// </summary>
        public static void SetupRubyProgress(List<StepDTO> steps,
            long trailProgress,
            BitmapTextNode valueProgressText,
            ProgressBarNode rubyProgressNode,
            BitmapTextNode valueLevelText)
        {
            var lastStep = steps.LastOrDefault();
            var maxValue = lastStep?.Goal ?? 0;

            if (trailProgress > maxValue)
            {
                trailProgress = maxValue;
            }

            var currentStep = steps.FirstOrDefault(p => (p.Goal ?? 0) >= trailProgress);
            if (currentStep == null)
            {
                return;
            }

            var indexStep = steps.IndexOf(currentStep);

            var goal = currentStep.Goal ?? 0;

            if (steps.Count - 1 != indexStep && goal == trailProgress)
            {
                currentStep = steps[indexStep + 1];
            }

            // Recomputed because currentStep may have moved one step forward above.
            indexStep = steps.IndexOf(currentStep);

            var oldIndex = indexStep - 1;
            long previousProgress = 0;
            if (oldIndex >= 0)
            {
                previousProgress = steps[oldIndex].Goal ?? 0;
            }

            goal = currentStep.Goal ?? 0;

            valueProgressText.Text = FormatProgressText(trailProgress, previousProgress, goal);

            rubyProgressNode.Numeric.SetValues(previousProgress, trailProgress, goal);

            valueLevelText.Text = (indexStep + 1).ToString();

          
        }

        /// <summary>
        /// Rounds val up before subtracting minVal, so 30.2 between 20 and 40 gives "11/20".
        /// </summary>
        public static string FormatProgressText(float val, float minVal, float maxVal)
        {
            var newVal = Math.Ceiling(val) - minVal;
            var newMaxValue = maxVal - minVal;

            return $"{newVal}/{newMaxValue}";
        }
    }
}
