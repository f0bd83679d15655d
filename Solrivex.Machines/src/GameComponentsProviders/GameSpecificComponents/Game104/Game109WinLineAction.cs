/*
 * Builds the timed action that plays one win line. At construction it reads the first set of wild
 * reel positions, keeps the reels the line crosses, asks the shared win line action provider to
 * build this line's animation, sound and movie actions, and wraps them in one sequence. That
 * sequence shows animated wilds and hides static ones on the crossed reels, runs the line
 * animation and sounds in parallel, then the stop animation and win movie, then swaps the wilds
 * back, and ends with the stop sound when the provider has one. Build hands back that prebuilt
 * action, so the provider's state is read once, in the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    /// <summary>
    /// Plays one win line, swapping static wild reels for animated ones on reels the line crosses
    /// and back afterwards.
    /// </summary>
    internal class Game109WinLineAction : BuildAction
    {
        /// <summary>
        /// Built once in the constructor; every call to Build returns this same instance, so
        /// replaying the line replays these actions.
        /// </summary>
        private readonly AbstractIntervalAction _action;
        private readonly ILogoAnimationProvider _logoAnimationProvider;
        /// <summary>
        /// When false, the regular or wild sound and the logo animation are left out; a stop sound
        /// from the provider still runs at the end.
        /// </summary>
        private readonly bool _useSound;
        private Game104FloatingFeatureProvider game104FloatingFeatureProvider;

        private ServiceContainer _container;

        public Line WinLine { get; private set; }

        public Game109WinLineAction(ServiceContainer container, Line winLine, bool useSound)
        {
            // Must be set before CreateAction runs, because CreateAction fetches the wild reel
            // provider through this field rather than through its parameter.
            _container = container;
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _useSound = useSound;
            WinLine = winLine;
            _action = CreateAction(container, winLine);
            game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();

            // Copied from the built action, so it equals AnimationDuration plus the win movie
            // length, or 0 when the line is null.
            Duration = _action.Duration;
        }

        /// <summary>
        /// Returns the action prepared in the constructor; nothing is rebuilt here, so later
        /// changes to the provider do not affect it.
        /// </summary>
        protected override AbstractAction Build()
        {
            return _action;
        }

        private AbstractIntervalAction CreateAction(ServiceContainer container, Line winLine)
        {
            // A null line yields a zero-length action.
            if (winLine == null)
            {
                return new EmptyIntervalAction(0);
            }

            // The wild reel provider is captured by the show and restore steps, which read its
            // icon lists when they run, not when they are built.
            var wildReelProvider = _container.GetService<Game109WildReelProvider>();

            // Example: wild reels 1 and 4 with line indexes 6, 7 and 2 give reels 0, 1 and 2, so
            // reel 1 goes here and reel 4 to the other list.
            var winLinesWildReels = new List<int>();
            var winLinesNotWildReels = new List<int>();

            // A null or empty result leaves both lists empty, so the show and restore steps change
            // no icons.
            var wildReelsPositions = wildReelProvider.GetWildReelsPositions();
            // Only the first set of wild reel positions is used.
            if (wildReelsPositions != null && wildReelsPositions.Any())
            {
                foreach (var wildReel in wildReelsPositions.First().Positions)
                {
                    // A line icon index modulo 6 is taken as the reel, so wild reel 2 matches
                    // indexes 2, 8, 14; null positions count as reel 0.
                    if (winLine.IconsIndexes.Any(p => (p % 6) == wildReel.GetValueOrDefault()))
                        winLinesWildReels.Add(wildReel.GetValueOrDefault());
                    else
                        winLinesNotWildReels.Add(wildReel.GetValueOrDefault());
                }
            }

            // Resolved from the container given to this method, the same container the constructor
            // received.
            IWinLineActionProvider game104WinLineActionProvider = container.GetService<IWinLineActionProvider>();
            
            // The shared provider is rebuilt for this line; its action properties are read
            // straight after and are overwritten by the next line's call.
            game104WinLineActionProvider.CreateActions(winLine, "anim");

            // The line animation leads the list and runs in parallel with any sound and logo
            // action added below.
            var winLineActions = new List<AbstractIntervalAction> { game104WinLineActionProvider.WinLineAnimationAction };

            if (_useSound)
            {
                // Regular sound wins over wild sound; the logo animation runs only when a sound is
                // played.
                var actualWinSoundAction = game104WinLineActionProvider.WinLineRegularSoundAction ?? game104WinLineActionProvider.WinLineWildSoundAction;
                if (actualWinSoundAction != null)
                {
                    winLineActions.Add(actualWinSoundAction);
                    if (_logoAnimationProvider != null)
                    {
                        // The logo animation is chosen by the SoundId set by the CreateActions
                        // call above, so it matches the sound just picked.
                        winLineActions.Add(_logoAnimationProvider.GetLogoAnimationAction(game104WinLineActionProvider.SoundId));
                    }
                }
            }

            // Stays a zero-length action when no movie is available, so the sequence keeps the
            // same steps either way.
            AbstractIntervalAction winMovieScreenActions = new EmptyIntervalAction(0);

            // Only extra time added to AnimationDuration; stays 0 without a movie.
            int wildLineLength = 0;

            // A win movie runs only when both its start and stop actions exist, and its length is
            // added to the total time.
            if (game104WinLineActionProvider.WinMovieSceneAction != null && game104WinLineActionProvider.StopWinMoviesceneAction != null)
            {
                winMovieScreenActions = new SequenceIntervalAction
                                               (
                                                   game104WinLineActionProvider.WinMovieSceneAction,
                                                   game104WinLineActionProvider.StopWinMoviesceneAction
                                               );

                // Only the start action's duration is counted; with AnimationDuration 2000 and a
                // 1500 movie, the timed action gets 3500.
                wildLineLength = game104WinLineActionProvider.WinMovieSceneAction.Duration;
            }

            // The two branches differ only in whether the stop sound action runs at the end.
            return new TimedIntervalAction(
                (game104WinLineActionProvider.WinLineStopSoundAction != null)
                        ? new SequenceIntervalAction
                                (
                                    new FuncIntervalAction(() =>
                                    {
                                        // Reels the line does not cross are left untouched, so
                                        // their wilds keep whatever visibility they had.
                                        foreach (int reelIndex in winLinesWildReels)
                                        {
                                            foreach (var iconInfo in wildReelProvider.AnimWildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // The animated wild is shown and sent "win" while
                                                    // the static wild on that reel is hidden.
                                                    iconInfo.Icon.Visible = true;
                                                    // Sends "win" to the animated wild's state machine
                                                    // each time this step runs, including on replay.
                                                    iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("win"));
                                                }
                                            }

                                            foreach (var iconInfo in wildReelProvider.WildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Hiding the static wild keeps only the animated one
                                                    // visible on that reel while the line plays.
                                                    iconInfo.Icon.Visible = false;
                                                }
                                            }
                                        }
                                    }, true),
                                    new ParallelIntervalAction(winLineActions),
                                    game104WinLineActionProvider.WinLineStopAnimationAction,
                                    winMovieScreenActions,
                                    new FuncIntervalAction(() =>
                                    {
                                        // Restores static wilds and hides animated ones after the
                                        // line animation and movie.
                                        foreach (int reelIndex in winLinesWildReels)
                                        {
                                            // Runs after the stop animation and the win movie, so
                                            // the animated wild stays visible through both.
                                            foreach (var iconInfo in wildReelProvider.AnimWildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Hides the animated wild again; its state machine
                                                    // is not sent any event here.
                                                    iconInfo.Icon.Visible = false;
                                                }
                                            }

                                            foreach (var iconInfo in wildReelProvider.WildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Restores the static wild so the reel looks as it
                                                    // did before the line played.
                                                    iconInfo.Icon.Visible = true;
                                                }
                                            }
                                        }
                                    }, true),
                                    game104WinLineActionProvider.WinLineStopSoundAction
                                )

                        :  new SequenceIntervalAction
                                (
                                    new FuncIntervalAction(() =>
                                    {
                                        // Same show step as in the branch above; this branch only
                                        // lacks the stop sound at the end.
                                        foreach (int reelIndex in winLinesWildReels)
                                        {
                                            foreach (var iconInfo in wildReelProvider.AnimWildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    iconInfo.Icon.Visible = true;
                                                    // Same "win" event as in the first branch, sent on
                                                    // each run of the step.
                                                    iconInfo.Icon.StateMachine.SendEvent(new ParamEvent<string>("win"));
                                                }
                                            }

                                            foreach (var iconInfo in wildReelProvider.WildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Static wild hidden while its animated copy plays,
                                                    // as in the first branch.
                                                    iconInfo.Icon.Visible = false;
                                                }
                                            }
                                        }
                                    }, true),
                                    new ParallelIntervalAction(winLineActions),
                                    game104WinLineActionProvider.WinLineStopAnimationAction,
                                    winMovieScreenActions,
                                    new FuncIntervalAction(() =>
                                    {
                                        // Restore step is the last action of this branch, since
                                        // there is no stop sound to follow it.
                                        foreach (int reelIndex in winLinesWildReels)
                                        {
                                            foreach (var iconInfo in wildReelProvider.AnimWildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Animated wild hidden again once the movie step has
                                                    // finished.
                                                    iconInfo.Icon.Visible = false;
                                                }
                                            }

                                            foreach (var iconInfo in wildReelProvider.WildReels)
                                            {
                                                if (iconInfo.ReelIndex == reelIndex)
                                                {
                                                    // Restores the static wild; after this the sequence
                                                    // ends and the timed wrapper's total still includes
                                                    // the movie length.
                                                    iconInfo.Icon.Visible = true;
                                                }
                                            }
                                        }
                                    }, true)
                                ),
                    game104WinLineActionProvider.AnimationDuration + wildLineLength, 
                    1);
        }
    }
}
