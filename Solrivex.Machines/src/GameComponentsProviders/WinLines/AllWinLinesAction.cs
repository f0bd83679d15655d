/*
 * Builds one timed action that plays all winning lines together. It combines the per-line
 * animations, one multiplier step, one chosen win sound, the stop animations, a stop sound and any
 * win movie scenes. A reel fade delay comes first and an optional after-short-win action comes
 * last. The constructor resolves its services and calls CreateAction, so the whole action and its
 * Duration exist before Build, which only returns it. IWinLineActionProvider is stateful: each
 * CreateActions call replaces the properties the loop reads for that line.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class AllWinLinesAction : BuildAction, IWinLinesAction
    {
        protected readonly AbstractIntervalAction _action;
        protected readonly IReelSoundModel _reelSound;
        protected readonly IFadeReelsProvider _fadeReelsProvider;
        protected readonly ICustomWinLinesSoundActionProvider _customWinLineSoundActionProvider;
        protected readonly SoundConfigurationProvider _soundConfigProvider;
        protected readonly bool _playGeneralWinSound;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;
        protected readonly string _animName;
        protected ServiceContainer Container;
        public List<Line> WinLines { get; private set; }
        private readonly AfterShortWinLinesActionProvider _afterShortWinLinesActionProvider;

        public bool IsNotEmpty => WinLines.Any();

        public AllWinLinesAction(ServiceContainer container, List<Line> winLines, string animName = "anim")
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
            // CreateAction is virtual and runs inside this constructor. An override sees every
            // field assigned above, but not fields of a derived class, because the derived
            // constructor body has not run yet.
            _action = CreateAction(container, winLines);
            Duration = _action.Duration;
        }

        protected override AbstractAction Build()
        {
            return _action;
        }

        protected virtual AbstractIntervalAction CreateAction(ServiceContainer container, List<Line> winLines)
        {
            // With no lines but a custom sound provider, the full sequence is still built so the
            // custom start and stop sounds play. Only the case with neither returns an empty
            // action.
            if (winLines.Count == 0 && _customWinLineSoundActionProvider == null)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                var winLinesActions = new List<AbstractIntervalAction>();
                var winMainActions = new List<AbstractIntervalAction>();
                var additionalActions = new List<AbstractIntervalAction>();
                var afterShortWinLinesAction = _afterShortWinLinesActionProvider?.AfterShortWinLinesAction ?? new EmptyIntervalAction(0);
                // Seeds the movie-scene list with a zero-length action, so the final sequence of
                // additional actions is never empty.
                additionalActions.Add(new EmptyIntervalAction(0));

                var winLinesActionDuration = 0;
                var occasionalAdditionalActionsDuration = 0;
                AbstractIntervalAction sound = null;
                AbstractIntervalAction wildSound = null;
                AbstractIntervalAction stopSound = null;

                if (winLines.Any())
                {
                    // Создаем звуки для всех анимаций, чтобы сработал приоритет звуков.
                    var actionProvider = container.GetService<IWinLineActionProvider>();
                    // A priority of -1 means no priority. Once a line with a real priority is
                    // chosen, only a lower value replaces it.
                    var priority = -1;
                    var maxMultiplier = winLines.Max(l => l.Multiplier);


                    // The multiplier is processed once, with the largest multiplier among the
                    // lines; for multipliers 2, 5 and 3 it receives 5.
                    winLinesActions.Add(new FuncIntervalAction(() =>
                        WinLineActionProvider.ProcessMultiplier(container, maxMultiplier), true));

                    foreach (var line in winLines)
                    {
                        // The properties read below describe this line only until the next
                        // CreateActions call, so they must be collected inside the loop.
                        actionProvider.CreateActions(line, _animName);
                        winLinesActions.Add(actionProvider.WinLineAnimationAction);
                        winMainActions.Add(actionProvider.WinLineStopAnimationAction);
                        // The timed block uses the longest line animation, not the sum, because
                        // line animations run in parallel.
                        if (winLinesActionDuration < actionProvider.AnimationDuration)
                        {
                            winLinesActionDuration = actionProvider.AnimationDuration;
                        }
                        // A regular sound is taken from any line while no prioritized sound is
                        // held (the latest such line wins), from the first prioritized line, or
                        // from a later line with a lower priority value. For priorities -1, 3, 1,
                        // 2 the sound moves to the line with 3, then to the line with 1, and stays
                        // there. Ties keep the earlier line.
                        if ((sound == null || actionProvider.WinLineSoundPriority != -1) && actionProvider.WinLineRegularSoundAction != null)
                        {
                            if ((actionProvider.WinLineSoundPriority < priority && priority != -1) ||
                                (actionProvider.WinLineSoundPriority != -1 && priority == -1))
                            {
                                priority = actionProvider.WinLineSoundPriority;
                                sound = actionProvider.WinLineRegularSoundAction;
                                stopSound = actionProvider.WinLineStopSoundAction;
                            }

                            if (priority == -1)
                            {
                                sound = actionProvider.WinLineRegularSoundAction;
                                stopSound = actionProvider.WinLineStopSoundAction;
                            }
                        }
                        // A wild sound comes only from the first line offering one while no
                        // regular sound is held. Its stop sound is replaced if a regular sound is
                        // chosen later.
                        if (sound == null && wildSound == null && actionProvider.WinLineWildSoundAction != null)
                        {
                            wildSound = actionProvider.WinLineWildSoundAction;
                            stopSound = actionProvider.WinLineStopSoundAction;
                        }
                        // Movie scenes run one after another in a sequence, so their durations are
                        // added up.
                        if (actionProvider.WinMovieSceneAction != null && actionProvider.StopWinMoviesceneAction != null)
                        {
                            additionalActions.Add(new SequenceIntervalAction(actionProvider.WinMovieSceneAction,
                                actionProvider.StopWinMoviesceneAction));
                            occasionalAdditionalActionsDuration += actionProvider.WinMovieSceneAction.Duration;
                        }
                    }
                }
                // A custom provider overrides both the start and stop sounds, whatever the lines
                // offered.
                if (_customWinLineSoundActionProvider != null)
                {
                    _customWinLineSoundActionProvider.UpdateActions(winLines);
                    stopSound = _customWinLineSoundActionProvider.StopWinLinesSoundAction;
                }
                var soundAction = _customWinLineSoundActionProvider == null ? sound ?? wildSound : _customWinLineSoundActionProvider.StartWinLinesSoundAction;
                if (soundAction != null)
                {
                    winLinesActions.Add(soundAction);
                }
                else if ((_soundConfigProvider == null || _soundConfigProvider.PlayGeneralWinSound))
                {
                    // With no line sound and no custom sound, the general win sound plays unless
                    // the sound configuration turns it off. A missing configuration counts as on.
                    winLinesActions.Add(WinLineActionProvider.PlayWinSound(_reelSound, WinLines));
                }

                // The stop step is always present: when nothing supplied a stop sound, the general
                // stop sound is used.
                if (stopSound == null)
                {
                    stopSound = WinLineActionProvider.StopWinSound(_reelSound, WinLines);
                }

                // Waiting the fade duration first lets the reels fade before any win animation
                // starts; without a fade provider there is no wait.
                var fadeDuration = _fadeReelsProvider != null ? _fadeReelsProvider.FadeDuration : 0;
                // Inside the timed block, line animations, the multiplier and the sound start in
                // parallel, followed by all stop animations, then the stop sound, then the movie
                // scenes. The timed length is the longest line animation plus the movie-scene
                // durations: animations of 1200 and 1500 and one 800 scene give 2300.
                return new SequenceIntervalAction(
                    new EmptyIntervalAction(fadeDuration),
                    new TimedIntervalAction(new SequenceIntervalAction(
                        new ParallelIntervalAction(winLinesActions),
                        new ParallelIntervalAction(winMainActions),
                        stopSound,
                        new SequenceIntervalAction(additionalActions)
                    ), winLinesActionDuration + occasionalAdditionalActionsDuration),
                    (AbstractIntervalAction)afterShortWinLinesAction
                );

            }
        }
    }
}
