/*
 * Draws up to three campaign tasks onto nodes found by id in the view: holderController_i,
 * headTitleController_i, taskDis_i and prize. For each slot it sends title and state events and
 * turns the task into digit scene names through ShownNumber. Each scene is loaded through the
 * view's ContentManager and added under the numberHolder nodes. The placed scenes are remembered
 * in _shown so the next draw removes them first. _shownDigits keeps each slot's last digit count,
 * so an animated change from two digits to one plays its own transition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// Draws the campaign's three tasks on a banner or panel scene: slot i shows task i's title
    /// (the task type is the title node's event), and its number in one or two digit scenes
    /// ("n0".."n9", loaded beside the scene, each filled by the task's progress) or the "done"
    /// scene once the goal is reached. The number follows the progress show method.
    /// </summary>
    public class SpinnerWinnerTaskViewHelper : IDisposable
    {
        public const int TasksCount = 3;
        /// <summary>
        /// Only two digit holders exist, so larger numbers are capped. For example, 150 left to the
        /// goal shows 99.
        /// </summary>
        private const int MaxShownNumber = 99;

        private readonly Node _view;
        private readonly SpinnerWinnerProgressShowMethod _progressShowMethod;
        private readonly string _scenePrefix;
        /// <summary>
        /// Maps each number holder to the digit scene currently under it, so a holder has at most
        /// one placed digit.
        /// </summary>
        private readonly Dictionary<Node, Node> _shown = new Dictionary<Node, Node>();
        /// <summary>
        /// Last digit count per slot. It starts at 0, so the first animated draw never plays the
        /// two-to-one transition.
        /// </summary>
        private readonly int[] _shownDigits = new int[TasksCount];

        public SpinnerWinnerTaskViewHelper(Node view, SpinnerWinnerProgressShowMethod progressShowMethod, string scenePrefix = "")
        {
            _view = view;
            _progressShowMethod = progressShowMethod;
            _scenePrefix = scenePrefix;
        }

        /// <summary>
        /// With animate, a changed number plays the holder's animation into its new digits.
        /// </summary>
        public Task SetupTasksProgress(SpinnerWinnerCRMCampaignStateDTO state, bool animate)
        {
            var tasks = state?.Tasks;
            if (tasks == null)
                return Task.CompletedTask;

            for (int i = 0; i < TasksCount; i++)
            {
                // With fewer than three tasks, the missing slots are skipped and keep whatever
                // they showed.
                var task = tasks.ElementAtOrDefault(i);
                var holder = _view.FindById("holderController_" + i);
                var title = _view.FindById("headTitleController_" + i);
                // A slot missing its holder or title node is skipped entirely, including its digit
                // count.
                if (task == null || holder == null || title == null)
                    continue;

                var done = IsDone(task);
                _view.FindById("taskDis_" + i)?.SendEventIfNeeded(done ? "taskDis_show" : "taskDis_empty");
                title.SendEventIfNeeded(done ? "headTitleController_dis" : "headTitleController_default");
                if (task.TaskType != null)
                    title.FindById("headTitle")?.SendEventIfNeeded(task.TaskType);
                ShowNumber(i, holder, task, done, animate);
            }

            // Count is checked because All is true on an empty list. The prize needs at least one
            // task and every task in the list done, including any beyond the third.
            _view.FindById("prize")?.SendEventIfNeeded(tasks.Count > 0 && tasks.All(IsDone) ? "prize_show" : "prize_hide");
            return Task.CompletedTask;
        }

        /// <summary>
        /// Missing progress and goal count as 0, so a task without a goal is already done.
        /// </summary>
        internal static bool IsDone(CRMCampaignTaskStateResponse task) =>
            task.Progress.GetValueOrDefault() >= task.Goal.GetValueOrDefault();

        /// <summary>
        /// The number a task shows: what is left to its goal, the goal, or the progress made.
        /// </summary>
        internal static int ShownNumber(CRMCampaignTaskStateResponse task, SpinnerWinnerProgressShowMethod method)
        {
            // Worked example with goal 10 and progress 3: CountDownFromGoal (and any unlisted
            // method) gives 7, ShowGoal gives 10, ShowProgress gives 3. Results are rounded up and
            // clamped to 0..99.
            var goal = task.Goal.GetValueOrDefault();
            var progress = task.Progress.GetValueOrDefault();
            double value;
            switch (method)
            {
                case SpinnerWinnerProgressShowMethod.ShowGoal: value = goal; break;
                case SpinnerWinnerProgressShowMethod.ShowProgress: value = Math.Min(progress, goal); break;
                default: value = goal - progress; break;
            }
            return (int)Math.Max(0, Math.Min(MaxShownNumber, Math.Ceiling(value)));
        }

        private void ShowNumber(int index, Node holder, CRMCampaignTaskStateResponse task, bool done, bool animate)
        {
            var number = ShownNumber(task, _progressShowMethod);
            // A finished task shows the single "done" scene. Otherwise each character becomes a
            // scene name: 7 gives "n7", 12 gives "n1" and "n2".
            var digits = done ? new[] { "done" } : number.ToString().Select(c => "n" + c).ToArray();
            // The digit's fill is progress over goal, capped at 1. A missing or non-positive goal
            // shows a full fill.
            var share = task.Goal > 0 ? (float)Math.Min(1, task.Progress.GetValueOrDefault() / task.Goal.Value) : 1f;

            // Animation needs a second set of holders. A holder without numberHolderNew_0 falls
            // back to the static event even when animate is true.
            var newHolders = animate && holder.FindById("numberHolderNew_0") != null;
            // Both holders are visited every time, so a one-digit number clears the second holder
            // by placing null there.
            for (int d = 0; d < 2; d++)
            {
                var scene = d < digits.Length ? digits[d] : null;
                Place(holder.FindById("numberHolder_" + d), scene, share);
                if (newHolders)
                    Place(holder.FindById("numberHolderNew_" + d), scene, share);
            }

            var mode = digits.Length > 1 ? "two" : "one";
            if (newHolders)
                holder.SendEvent(_shownDigits[index] > 1 && digits.Length == 1 ? "holderControllerAnim_two_one" : "holderControllerAnim_" + mode);
            else
                holder.SendEventIfNeeded("holderController_" + mode);
            // Stored after the event, so the next draw compares against this count.
            _shownDigits[index] = digits.Length;
        }

        private void Place(Node numberHolder, string scene, float share)
        {
            if (numberHolder == null)
                return;

            // The previous digit is removed first, so a holder never carries two digit scenes.
            if (_shown.TryGetValue(numberHolder, out var old))
            {
                numberHolder.RemoveChild(old);
                _shown.Remove(numberHolder);
            }

            if (scene == null)
                return;

            // A scene that fails to load leaves the holder empty after the removal above.
            var digit = _view.ContentManager.Load<Node>(_scenePrefix + scene + ".scene");
            if (digit == null)
                return;

            // Only digit scenes with a valueProgress bar get the fill.
            var fill = digit.FindById<ProgressBarNode>("valueProgress");
            if (fill != null)
                fill.Numeric.Value = share;
            numberHolder.AddChild(digit);
            _shown[numberHolder] = digit;
        }

        public void Dispose()
        {
            // Only forgets the mapping. Digits already placed stay under their holders.
            _shown.Clear();
        }
    }
}
