/*
 * Builds one timed action that plays every winning line at once. After an optional reel-fade
 * delay, it runs the multiplier update, all line animations and one chosen win sound in parallel.
 * Then, in order, it runs the stop animations, the stop sound and any win movie scenes. The game's
 * win-line action provider is asked to create actions for each line in turn, and the animations,
 * sounds and movies are read from it. A custom win-line sound provider, when present, replaces the
 * chosen start and stop sounds.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
    public class Game94AllWinLinesAction : AllWinLinesAction
    {
        public Game94AllWinLinesAction(ServiceContainer container, List<Line> winLines)
            : base(container, winLines, "anim")
        { }

        protected override AbstractIntervalAction CreateAction(ServiceContainer container, List<Line> winLines)
        {
            // With no lines and no custom sound provider there is nothing to play, so an empty
            // action is returned. With a custom provider the method goes on even for zero lines,
            // so that provider's sound still runs.
            if (( winLines.Count == 0 ) && (_customWinLineSoundActionProvider == null))
            {
                return new EmptyIntervalAction();
            }

            var simultaneousActions = new List<AbstractIntervalAction>();
            var stopActions = new List<AbstractIntervalAction>();
            var winMovieActions = new List<AbstractIntervalAction>();
            // Seeded with an empty action so the movie sequence built at the end is never empty
            // when no line has a movie.
            winMovieActions.Add(new EmptyIntervalAction());
            var duration = 0;
            var movieDuration = 0;

            AbstractIntervalAction startSoundAction = null;
            AbstractIntervalAction startWildSoundAction = null;
            AbstractIntervalAction stopSoundAction = null;
            AbstractIntervalAction soundAction;
            if (winLines.Any())
            {
                var provider = container.GetService<IWinLineActionProvider>() as Game94WinLineActionProvider;
                int maxSoundWeight = -1; // Choosing the sound with the top priority
                var maxMultiplier = winLines.Max(l => l.Multiplier);
                // Adding action that sets normalized win line multiplier
                simultaneousActions.Add(new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(container, maxMultiplier), true));

                foreach (var winLine in winLines)
                {
                    // The same provider serves every line, so each property below is read right
                    // after this call, for the current line.
                    provider.CreateActions(winLine, "anim");
                    simultaneousActions.Add(provider.AllWinLineAnimationAction);
                    stopActions.Add(provider.WinLineStopAnimationAction);

                    // duration keeps the longest animation among the lines, while movieDuration
                    // below is a sum, because the movies play one after another.
                    if (duration < provider.AnimationDuration)
                        duration = provider.AnimationDuration;

                    // Lower priority numbers win and -1 means no priority. Trace priorities -1, 3,
                    // 1: the first line's sound is kept only while no prioritized sound exists,
                    // then 3 replaces it, then 1 replaces 3. Once a sound is chosen, a line with
                    // -1 is skipped.
                    if ((startSoundAction == null || provider.WinLineSoundPriority != -1) && provider.WinLineRegularSoundAction != null)
                    {
                        if (provider.WinLineSoundPriority < maxSoundWeight && maxSoundWeight != -1 ||
                            provider.WinLineSoundPriority != -1 && maxSoundWeight == -1)
                        {
                            maxSoundWeight = provider.WinLineSoundPriority;
                            startSoundAction = provider.WinLineRegularSoundAction;
                            stopSoundAction = provider.WinLineStopSoundAction;
                        }

                        if (maxSoundWeight == -1)
                        {
                            startSoundAction = provider.WinLineRegularSoundAction;
                            stopSoundAction = provider.WinLineStopSoundAction;
                        }
                    }

                    // A wild sound is only a fallback taken while no regular sound is picked; a
                    // regular sound found later still wins through the ?? below.
                    if (startSoundAction == null && startWildSoundAction == null && provider.WinLineWildSoundAction != null)
                    {
                        startWildSoundAction = provider.WinLineWildSoundAction;
                        stopSoundAction = provider.WinLineStopSoundAction;
                    }

                    if (provider.WinMovieSceneAction != null && provider.StopWinMoviesceneAction != null)
                    {
                        winMovieActions.Add(new SequenceIntervalAction(provider.WinMovieSceneAction, provider.StopWinMoviesceneAction));
                        movieDuration += provider.WinMovieSceneAction.Duration;
                    }
                }
            }

            if (_customWinLineSoundActionProvider != null)
            {
                _customWinLineSoundActionProvider.UpdateActions(winLines);
                stopSoundAction = _customWinLineSoundActionProvider.StopWinLinesSoundAction;
            }

            soundAction = _customWinLineSoundActionProvider != null ? 
                _customWinLineSoundActionProvider.StartWinLinesSoundAction : ( startSoundAction ?? startWildSoundAction );
            if (soundAction != null)
            {
                simultaneousActions.Add(soundAction);
            }
            else if (_soundConfigProvider == null || _soundConfigProvider.PlayGeneralWinSound)
            {
                // When no sound was chosen the general win sound plays, unless a sound config
                // exists and switches it off.
                simultaneousActions.Add(WinLineActionProvider.PlayWinSound(_reelSound, WinLines));
            }

            // Substituted so the sequence below always has a stop step.
            if (stopSoundAction == null)
            {
                stopSoundAction = new EmptyIntervalAction();
            }

            var fadeDuration = ( _fadeReelsProvider != null ) ? _fadeReelsProvider.FadeDuration : 0;

            // The timed wrapper gets the longest line animation plus all movie lengths, e.g.
            // animations of 2 and 3 with one movie of 4 give 7. The fade delay runs before it and
            // is not counted in that total.
            var action = new SequenceIntervalAction(
                new EmptyIntervalAction(fadeDuration),
                new TimedIntervalAction(
                    new SequenceIntervalAction(
                        new ParallelIntervalAction(simultaneousActions),
                        new ParallelIntervalAction(stopActions),
                        stopSoundAction,
                        new SequenceIntervalAction(winMovieActions)),
                    duration + movieDuration, 1)
            );
            return action;
        }
    }
}
