/*
 * Builds one timed action that shows every win line of a spin at once. For each line it asks the
 * shared Game107 provider to rebuild its actions and reads them back straight away, because the
 * next call overwrites them. Animation starts run in parallel, stops run in parallel after them,
 * and movie scenes run in sequence. One start sound and one stop sound are picked across all
 * lines, unless a custom sound provider supplies them. Nothing plays until the reel fade has
 * elapsed.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
    public class Game107AllWinLinesAction : AllWinLinesAction
    {
        public Game107AllWinLinesAction(ServiceContainer container, List<ReelEngine.NetAPI.Line> winLines)
            : base(container, winLines, "anim")
        {
        }

        protected override AbstractIntervalAction CreateAction(ServiceContainer container, List<ReelEngine.NetAPI.Line> winLines)
        {
            // With no lines and no custom sound provider there is nothing to show or play; with a
            // custom provider, the sound steps below still run on an empty list.
            if (winLines.Count == 0 && _customWinLineSoundActionProvider == null)
            {
                return new EmptyIntervalAction(0);
            }

            var allWinLinesAction = new List<AbstractIntervalAction>();
            var winLineStopAnimActionList = new List<AbstractIntervalAction>();
            var winMovieSceneList = new List<AbstractIntervalAction>();

            // Seeded with an empty action so the movie-scene sequence has a member even when no
            // line has a movie scene.
            winMovieSceneList.Add(new EmptyIntervalAction());
            var winLineAnimationDuration = 0;
            var winMoviesceneDurationSum = 0;
            AbstractIntervalAction winLineRegularSoundAction = null;
            AbstractIntervalAction winLineWildSoundAction = null;
            AbstractIntervalAction winLineStopSoundAction = null;

            if (winLines.Any())
            {
                // The as-cast yields null unless the registered provider is the Game107 type, and
                // the first CreateActions call would then throw.
                var winLineActionProvider
                  = container.GetService<IWinLineActionProvider>() as Game107WinLineActionProvider;
                // -1 means no priority has been chosen yet; among set priorities the smaller
                // number wins.
                var winLineSoundPriority = -1;

                // The list is non-empty here, so Max cannot throw.
                int maxMultiplier = winLines.Max(l => l.Multiplier);
                allWinLinesAction.Add(new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(container, maxMultiplier)));


                foreach (var winLine in winLines)
                {
                    winLineActionProvider.CreateActions(winLine, "anim");

                    allWinLinesAction.Add(winLineActionProvider.AllWinLineAnimationAction);
                    winLineStopAnimActionList.Add(winLineActionProvider.WinLineStopAnimationAction);

                    // Lines play in parallel, so only the longest line animation counts toward the
                    // total duration.
                    if (winLineAnimationDuration < winLineActionProvider.AnimationDuration)
                    {
                        winLineAnimationDuration = winLineActionProvider.AnimationDuration;
                    }

                    // Example with priorities -1, 3, 1 in that order: the first line's sound is
                    // taken while the priority stays -1. The second replaces it and sets the
                    // priority to 3. The third replaces it again since 1 < 3. Once a priority is
                    // set, this guard skips unprioritized lines.
                    if ((winLineRegularSoundAction == null || winLineActionProvider.WinLineSoundPriority != -1)
                        && winLineActionProvider.WinLineRegularSoundAction != null)
                    {
                        if ((winLineActionProvider.WinLineSoundPriority < winLineSoundPriority && winLineSoundPriority != -1)
                            || (winLineActionProvider.WinLineSoundPriority != -1 && winLineSoundPriority == -1))
                        {
                            winLineSoundPriority = winLineActionProvider.WinLineSoundPriority;
                            winLineRegularSoundAction = winLineActionProvider.WinLineRegularSoundAction;
                            winLineStopSoundAction = winLineActionProvider.WinLineStopSoundAction;
                        }

                        // While no priority is set, each unprioritized sound overwrites the
                        // previous one, so the last such line wins.
                        if (winLineSoundPriority == -1)
                        {
                            winLineRegularSoundAction = winLineActionProvider.WinLineRegularSoundAction;
                            winLineStopSoundAction = winLineActionProvider.WinLineStopSoundAction;
                        }
                    }

                    // Only the first wild sound is kept, and only while no regular sound exists; a
                    // regular sound found later still wins below.
                    if (winLineRegularSoundAction == null && winLineWildSoundAction == null 
                        && winLineActionProvider.WinLineWildSoundAction != null)
                    {
                        winLineWildSoundAction = winLineActionProvider.WinLineWildSoundAction;
                        winLineStopSoundAction = winLineActionProvider.WinLineStopSoundAction;
                    }

                    if (winLineActionProvider.WinMovieSceneAction != null 
                        && winLineActionProvider.StopWinMoviesceneAction != null)
                    {
                        winMovieSceneList.Add(new SequenceIntervalAction(winLineActionProvider.WinMovieSceneAction,
                               winLineActionProvider.StopWinMoviesceneAction));
                        // Movie scenes run one after another, so their durations add up.
                        winMoviesceneDurationSum += winLineActionProvider.WinMovieSceneAction.Duration;
                    }
                }
            }

            // A custom provider overrides the stop sound taken from the lines as well as the start
            // sound.
            if (_customWinLineSoundActionProvider != null)
            {
                _customWinLineSoundActionProvider.UpdateActions(winLines);
                winLineStopSoundAction = _customWinLineSoundActionProvider.StopWinLinesSoundAction;
            }

            var winLinesSoundAction = _customWinLineSoundActionProvider == null 
                ? winLineRegularSoundAction ?? winLineWildSoundAction 
                : _customWinLineSoundActionProvider.StartWinLinesSoundAction;

            if (winLinesSoundAction != null)
            {
                allWinLinesAction.Add(winLinesSoundAction);
            }
            else if (_soundConfigProvider == null || _soundConfigProvider.PlayGeneralWinSound)
            {
                allWinLinesAction.Add(WinLineActionProvider.PlayWinSound(_reelSound, WinLines));
            }

            if (winLineStopSoundAction == null)
            {
                winLineStopSoundAction = new EmptyIntervalAction();
            }

            var fadeReelsDuration = _fadeReelsProvider == null ? 0 : _fadeReelsProvider.FadeDuration;

            // The timed part is given the longest animation plus every movie scene, e.g. 1200 +
            // 800 + 500 = 2500.
            return new SequenceIntervalAction(
                new EmptyIntervalAction(fadeReelsDuration),
                new TimedIntervalAction(new SequenceIntervalAction(
                    new ParallelIntervalAction(allWinLinesAction),
                    new ParallelIntervalAction(winLineStopAnimActionList),
                    winLineStopSoundAction,
                    new SequenceIntervalAction(winMovieSceneList)),
                    winLineAnimationDuration + winMoviesceneDurationSum));
        }
    }
}
