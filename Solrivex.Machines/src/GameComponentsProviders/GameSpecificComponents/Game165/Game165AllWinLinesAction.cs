/*
 * Builds one timed action, once at construction, that plays all of a spin's win lines together. It
 * waits for the reel fade, then runs the win sounds, the line animations, a stop sound and any
 * per-line movie scenes, then an optional follow-up action. CreateAction passes each line through
 * the shared win-line action provider. It keeps the longest extra animation time, adds up the
 * movie-scene durations and picks one start sound by priority. Build only returns the prebuilt
 * action, so Duration is known before anything runs.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using Pulse.Actions.Interval;
using Pulse.Actions;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165AllWinLinesAction : BuildAction, IWinLinesAction
    {
        /// <summary>
        /// Built in the constructor; Build returns this same instance every time.
        /// </summary>
        protected readonly AbstractIntervalAction _action;

        protected readonly IReelSoundModel _reelSound;
        protected readonly IFadeReelsProvider _fadeReelsProvider;
        protected readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;
        protected readonly SoundConfigurationProvider _soundConfigProvider;

        protected readonly bool _playGeneralWinSound;
        public List<Line> WinLines { get; private set; }
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected readonly string _animName;
        protected ServiceContainer Container;

        private readonly AfterShortWinLinesActionProvider _afterShortWinLinesActionProvider;

        public bool IsNotEmpty => WinLines.Any();

        public Game165AllWinLinesAction(ServiceContainer container, List<Line> winLines, string animName = "anim")
        {
            Container = container;
            _animName = animName;
            _reelSound = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _customWinLineSoundActionProvider = container.GetService<ICustomWinLinesSoundActionProvider>();
            _soundConfigProvider = container.GetService<SoundConfigurationProvider>();

            WinLines = winLines;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
            _afterShortWinLinesActionProvider = container.GetService<AfterShortWinLinesActionProvider>();

            // CreateAction is virtual and reads the services and WinLines assigned above, so those
            // assignments must stay before this call.
            _action = CreateAction(container, winLines);
            // Taken from the built action, so it covers the fade wait, the timed block and the
            // follow-up action.
            Duration = _action.Duration;
        }

        protected override AbstractAction Build()
        {
            return _action;
        }

        protected virtual AbstractIntervalAction CreateAction(ServiceContainer container, List<Line> winLines)
        {
            // With no lines and no custom sound provider there is nothing to play, so a
            // zero-length action is returned. With a custom provider, an empty spin still goes
            // through so that provider can supply its sounds.
            if (winLines.Count == 0 && _customWinLineSoundActionProvider is null)
            {
                return new EmptyIntervalAction(0);
            }

            var soundActions = new List<AbstractIntervalAction>();
            var anims = new List<AbstractIntervalAction>();
            var moviesceneActions = new List<AbstractIntervalAction>();

            var afterShortWinLinesAction = _afterShortWinLinesActionProvider?.AfterShortWinLinesAction ?? new EmptyIntervalAction(0);
            // Seeded with an empty action so the movie-scene sequence has a child even when no
            // line offers a scene.
            moviesceneActions.Add(new EmptyIntervalAction(0));

            // WinLine Animation & Sound
            var extraAnimationDuration = 0;
            var moviesceneHoldDuration = 0;
            AbstractIntervalAction regularWinLineSound = null;
            AbstractIntervalAction wildWinLineSound = null;
            AbstractIntervalAction stopWinLineSound = null;

            if (winLines.Any())
            {
                var winLineProvider = container.GetService<IWinLineActionProvider>();
                // -1 means no prioritized sound has been picked yet; among prioritized sounds the
                // lower number wins.
                var highestPriority = -1;
                // Highest multiplier over all lines, e.g. multipliers 2, 5 and 3 give 5; it goes
                // to ProcessMultiplier as the first sound action.
                var maxMultiplier = winLines.Max(l => l.Multiplier);
                soundActions.Add(new FuncIntervalAction(() => WinLineActionProvider.ProcessMultiplier(container, maxMultiplier), true));
                foreach (var winLine in winLines)
                {
                    // The provider is one shared service, so the properties read below describe
                    // only the line just passed in and must be read in the same pass.
                    winLineProvider.CreateActions(winLine, _animName);

                    soundActions.Add(winLineProvider.ExtraWinLineAnimationAction);
                    anims.Add(winLineProvider.WinLineStopAnimationAction);

                    // Keeps the largest extra animation time among the lines, not their sum.
                    if (extraAnimationDuration < winLineProvider.ExtraAnimationDuration)
                    {
                        extraAnimationDuration = winLineProvider.ExtraAnimationDuration;
                    }

                    // Trace for priorities -1, 3, 1, 2: the first line's sound is taken because
                    // none is set, 3 replaces it as the first prioritized sound, 1 replaces 3 as
                    // lower, and 2 is ignored. Once any sound is set, unprioritized lines are
                    // skipped.
                    if ((regularWinLineSound is null || winLineProvider.WinLineSoundPriority != -1) && winLineProvider.WinLineRegularSoundAction is not null)
                    {
                        if ((winLineProvider.WinLineSoundPriority < highestPriority && highestPriority != -1) || (winLineProvider.WinLineSoundPriority != -1 && highestPriority == -1))
                        {
                            highestPriority = winLineProvider.WinLineSoundPriority;
                            regularWinLineSound = winLineProvider.WinLineRegularSoundAction;
                            stopWinLineSound = winLineProvider.WinLineStopSoundAction;
                        }

                        if (highestPriority == -1)
                        {
                            regularWinLineSound = winLineProvider.WinLineRegularSoundAction;
                            stopWinLineSound = winLineProvider.WinLineStopSoundAction;
                        }
                    }

                    // The first wild sound is kept only while no regular sound exists, and its
                    // stop sound is replaced if a regular sound is picked later.
                    if (regularWinLineSound == null && wildWinLineSound == null && winLineProvider.WinLineWildSoundAction != null)
                    {
                        wildWinLineSound = winLineProvider.WinLineWildSoundAction;
                        stopWinLineSound = winLineProvider.WinLineStopSoundAction;
                    }

                    // A scene counts only when it has both a start and a stop action; start
                    // durations add up, e.g. 40 and 60 hold for 100.
                    if (winLineProvider.WinMovieSceneAction != null && winLineProvider.StopWinMoviesceneAction != null)
                    {
                        moviesceneActions.Add(new SequenceIntervalAction(new[] { winLineProvider.WinMovieSceneAction, winLineProvider.StopWinMoviesceneAction }));
                        moviesceneHoldDuration += winLineProvider.WinMovieSceneAction.Duration;
                    }
                }
            }

            // A custom provider overrides the stop sound, and below also the start sound, chosen
            // from the lines, even when its own values are null.
            if (_customWinLineSoundActionProvider != null)
            {
                _customWinLineSoundActionProvider.UpdateActions(winLines);
                stopWinLineSound = _customWinLineSoundActionProvider.StopWinLinesSoundAction;
            }

            var startWinLineSound = _customWinLineSoundActionProvider is null ? regularWinLineSound ?? wildWinLineSound : _customWinLineSoundActionProvider.StartWinLinesSoundAction;

            // When there is no start sound, the general win sound plays unless a sound
            // configuration exists and turns it off.
            if (startWinLineSound != null)
            {
                soundActions.Add(startWinLineSound);
            }
            else if(_soundConfigProvider == null || _soundConfigProvider.PlayGeneralWinSound)
            {
                soundActions.Add(WinLineActionProvider.PlayWinSound(_reelSound, WinLines));
            }

            // A generic stop sound fills in when neither the lines nor the custom provider gave
            // one.
            if (stopWinLineSound is null)
            {
                stopWinLineSound = WinLineActionProvider.StopWinSound(_reelSound, WinLines);
            }

            var fadeDuration = _fadeReelsProvider != null ? _fadeReelsProvider.FadeDuration : 0;

            // The timed block runs for the longest extra animation plus the summed movie-scene
            // hold; the follow-up action is zero-length when no provider supplies one.
            return new SequenceIntervalAction(
                new EmptyIntervalAction(fadeDuration),
                new TimedIntervalAction(new SequenceIntervalAction(
                    new ParallelIntervalAction(soundActions),
                    new ParallelIntervalAction(anims),
                    stopWinLineSound,
                    new SequenceIntervalAction(moviesceneActions)),
                    extraAnimationDuration + moviesceneHoldDuration, 1),
                (AbstractIntervalAction)afterShortWinLinesAction);
        }
    }
}
