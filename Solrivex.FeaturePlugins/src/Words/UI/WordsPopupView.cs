/*
 * Renders the main Words popup. Each frame it refreshes the countdown and rotates the terminal
 * display through the unrewarded words of the first unrewarded board, paced by the manager's
 * TerminalWordDuration. The other public methods play tooltip, bag, navigation and progress
 * animations by sending named state events to nodes of the generated base view. Progress fills
 * share one ActionActivator, so a new fill stops any fill still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.Services;
using Solrivex.FeaturePlugins.Words.Slots;
using Solrivex.Network.Api.Words.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsPopupView : WildWordsViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<WordsPopupView>();
        private readonly IWordsManager _featureManager;

        private readonly ActionActivator _actionActivator;

        /// <summary>
        /// Guards ShowProgressTooltip so that overlapping calls do not restart the expand and
        /// constrict cycle.
        /// </summary>
        private bool _progressShown;

        public WordsPopupView(Node root, IWordsManager featureManager) : base(root)
        {
            _featureManager = featureManager;
            _actionActivator = new ActionActivator(FramePulse);
        }

        /// <summary>
        /// These hold the time of the last rotation check and the word shown then. Both start
        /// empty, so the first word appears once total time passes one TerminalWordDuration.
        /// </summary>
        private TimeSpan _lastShownWordTime;
        private WordDTO _lastShownWord;

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            var state = _featureManager.State;

            if (state == null)
                return;

            var remainingTime = _featureManager.TimeToEnd;
            FillRemainingTime(remainingTime);

            TryToShowNextTerminalWord(time.TotalTime);
        }

        private void TryToShowNextTerminalWord(TimeSpan totalTime)
        {
            var state = _featureManager.State;
            // A Rewarded value of null counts as unrewarded, so the active board is the first one
            // not marked true.
            var currentBoard = state?.Boards.FirstOrDefault(p => p.Rewarded != true);

            if (currentBoard == null)
                return;

            // The comparison is strict. With a duration of 3 and the last check at 10 s, nothing
            // changes at exactly 13 s, and the next word shows on the first frame after that.
            var showNextWord = _lastShownWordTime.TotalSeconds + _featureManager.TerminalWordDuration <
                               totalTime.TotalSeconds;

            if (!showNextWord)
                return;

            // The timestamp moves even when no new word is shown below, so rotation runs at most
            // once per duration.
            _lastShownWordTime = totalTime;

            var nextWord = GetNextWord(currentBoard, _lastShownWord);

            // When only one unrewarded word is left, it comes back as the next word and its
            // animation is not replayed.
            if (nextWord == null || _lastShownWord?.Word == nextWord.Word)
                return;

            ShowNextWord(nextWord.Word.ToUpper(), nextWord.Reward.GetValueOrDefault());

            _lastShownWord = nextWord;
        }

        private WordDTO GetNextWord(WordsBoardDTO board, WordDTO currentWord)
        {
            var words = board.Words.Where(p => p.Rewarded != true).ToList();

            if (currentWord == null)
                return words.FirstOrDefault();

            // FindIndex gives -1 when the current word is no longer in the list, for example after
            // it was rewarded, so the cycle restarts at index 0.
            var nextIndex = words.FindIndex(p => p.Word == currentWord.Word) + 1;

            // This wraps the index around. With words A, B and C and current word C, the index
            // becomes 3 and resets to 0, giving A.
            if (nextIndex >= words.Count)
                nextIndex = 0;

            if(words.Count == 0) return null;
            
            return words[nextIndex];
        }

        private void ShowNextWord(string word, double prize)
        {
            WordRewardStates.SendEventIfNeeded("anim_out");
            SetTerminalInformation(word, prize);
            WordRewardStates.SendEventIfNeeded("anim_in");
        }

        public void SetTerminalInformation(string word, double prize)
        {
            TerminalText.Text = word;
            TerminalWinText.Text = NumberFormatter.Format(prize);
        }

        public void ShowGrandPrizeTooltip()
        {
            tooltip_tooltips_grandPrize();
        }

        public void ShowTerminalTooltip()
        {
            tooltip_tooltips_terminalReward();
        }

        public void ShowBoardTooltip()
        {
            tooltip_tooltips_boardReward();
        }

        public async Task ShowProgressTooltip()
        {
            if (_progressShown)
                return;

            _progressShown = true;

            // The progress display expands for three seconds, then constricts and clears the
            // guard.
            progressStates_expand_progress();
            await Task.Delay(3000);
            progressStates_constrict_progress();

            _progressShown = false;
        }

        public void ChangeBagsVisibility(bool isVisible)
        {
            var action = isVisible ? "show_bag" : "hide_bag";

            for (var i = 1; i <= 5; i++)
            {
                var bagBtn = FindById($"bag_{i}_btn");

                // When showing, bags already in the up state are skipped, including their touch
                // setting; hiding applies to all five bags.
                if (isVisible && bagBtn.AnyActiveState("up"))
                    continue;

                bagBtn.SendEventIfNeeded(action);
                bagBtn.IsTouchable = isVisible;
            }
        }

        public void ShakeAllBags()
        {
            for (var i = 1; i <= 5; i++)
            {
                var bagBtn = FindById($"bag_{i}_btn");
                bagBtn.SendEventIfNeeded("up");
                bagBtn.SendEventIfNeeded("shake");
            }
        }

        public async Task ShowBagTooltip(int bagRank)
        {
            var bagNode = FindById($"bag_{bagRank}_btn");

            // bagRank selects both the bag_N_btn node and the tooltips_bag_N state; the bag
            // returns to up after 500 ms.
            bagNode.SendEventIfNeeded("shake");
            Tooltip.SendEventIfNeeded($"tooltips_bag_{bagRank}");

            await Task.Delay(500);

            bagNode.SendEventIfNeeded("up");
        }

        public void ShowLockTooltip()
        {
            Tooltip.SendEventIfNeeded("tooltips_default");
            Tooltip.SendEventIfNeeded("tooltips_closeTable");
        }

        public void DisableNavigationBoardButtons(bool back, bool forward)
        {
            // A true flag disables that button with dis, and false returns it to up.
            BackBoardBtn.SendEventIfNeeded(back ? "dis" : "up");
            NextBoardBtn.SendEventIfNeeded(forward ? "dis" : "up");
        }

        public void FillRemainingTime(TimeSpan remainingTime)
        {
            // With the timer switched off, it is hidden on every call and its text is left
            // unchanged.
            if (!_featureManager.ShowTimer)
            {
                TimerStates.SendEventIfNeeded("hide_timer");
                return;
            }

            TimerText.Text = TimeUtils.FormatFeatureTimer(remainingTime, "");
        }

        public string GetColorByRank(Network.Api.Words.Dto.LetterDTO letter)
        {
            // Opened letters take the description of their rank cast to WordsBagType, with a null
            // rank read as 0; closed letters are black.
            return letter.Opened == true ? ((WordsBagType)letter.Rank.GetValueOrDefault()).GetDescription() : "black";
        }

        public async Task AnimateProgress(double oldProgress, double progress)
        {
            Log.Info("Animate progress " + oldProgress + " -> " + progress);

            // A drop is treated as a refill, so going from 0.8 to 0.2 animates from 0 up to 0.2.
            if (oldProgress > progress)
            {
                oldProgress = 0;
            }

            if(oldProgress == progress)
            {
                Progress_fill.Numeric.Value = (float)progress;
                return;
            }

            await AnimateProgressBar(oldProgress, progress, 500).ConfigureAwait(false);
        }

        private async Task AnimateProgressBar(double oldProgress, double progress, int duration)
        {
            // The interpolation is linear: from 0.2 to 0.6 at amount 0.5, the bar shows 0.4.
            var progressAnimateAction = new InterpolateIntervalAction<double>
            {
                StartValue = oldProgress,
                EndValue = progress,
                Duration = duration,
                InterpolateFunction = (start, end, amount) => start + (end - start) * amount
            };

            progressAnimateAction.ValueChange += val => { Progress_fill.Numeric.Value = (float) val; };

            _actionActivator.Stop();

            // The Done listener is attached before the action starts, so a fast finish is still
            // caught.
            var task = EventHelper.TaskFromEvent(act => progressAnimateAction.Done += act,
                act => progressAnimateAction.Done -= act);

            _actionActivator.Action = progressAnimateAction;
            ContextMarshaller.Marshal(Game, () => _actionActivator.Start());

            await task.ConfigureAwait(false);

            _actionActivator.Stop();
        }
    }
}
