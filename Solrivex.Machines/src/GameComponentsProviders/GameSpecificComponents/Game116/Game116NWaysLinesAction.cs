/*
 * Plays Game 116's looping per-line win display. Game116NWaysLinesAction builds the cycle: it adds
 * the spin's win positions to the line list, then wraps one Game116WinLineAction per line, each
 * followed by a 200 pause, in a repeating sequence. Each Game116WinLineAction asks the shared
 * IWinLineActionProvider for that line's animation, sound, stop and movie actions. It frames them
 * with steps that swap the matching floating-feature bubbles from their static to their moving
 * nodes and back, sending "win" and then "default" to each bubble.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using Solrivex.Machines.Slots.GameComponents;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using Pulse.Graphics;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
     class Game116NWaysLinesAction : ShortNWaysLinesAction
    {
        private readonly ServiceContainer _container;
        readonly bool _useSound;

        public Game116NWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig, bool useSound) : base(container, winLines, winPositions, spinConfig)
        {
            _container = container;
            _useSound = useSound;
        }

        protected override AbstractAction Build()
        {
            // Must run before the emptiness check, so a spin whose only wins are positions still
            // gets a loop.
            AddWinPositionsAsLines();

            if (!WinLines.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = WinLines.Select(ProcessWinLine).ToList();
            // Example: three lines whose actions last d each give one pass of 3d + 600 before it
            // repeats.
            return new RepeatIntervalAction(new SequenceIntervalAction(actions));
        }

        private AbstractIntervalAction ProcessWinLine(Line winline)
        {   
            return new SequenceIntervalAction(new Game116WinLineAction(_container, winline, _useSound) ,new EmptyIntervalAction(200));

        }


    }

    class Game116WinLineAction : BuildAction
    {
        protected readonly AbstractIntervalAction _action;
        protected readonly ILogoAnimationProvider _logoAnimationProvider;
        protected readonly bool _useSound;
        protected Game104FloatingFeatureProvider game104FloatingFeatureProvider;
        public Line WinLine { get; private set; }

        public Game116WinLineAction(ServiceContainer container, Line winLine, bool useSound)
        {
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _useSound = useSound;
            WinLine = winLine;
            // _logoAnimationProvider and _useSound are set first because CreateAction reads them;
            // game104FloatingFeatureProvider is assigned only afterwards, so CreateAction finds it
            // null and resolves it itself.
            _action = CreateAction(container, winLine);
            game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
            // Duration is taken from the prebuilt action so enclosing sequences can time this step
            // before Build is called.
            Duration = _action.Duration;
            
            
        }

        protected override AbstractAction Build()
        {
            return _action;
        }


        private AbstractIntervalAction CreateAction(ServiceContainer container, Line winLine)
        {
            // A null line yields a zero-length step, so the enclosing sequence moves straight on
            // to its 200 pause.
            if (winLine == null)
            {
                return new EmptyIntervalAction(0);
            }
            if (game104FloatingFeatureProvider == null)
            {
                game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
            }
            var movingScenes = new Dictionary<int, Node>();
            var scenes = game104FloatingFeatureProvider.GetSceneMap();
            var staticMapScenes = game104FloatingFeatureProvider.GetStaticSceneMap();
            var _scene = game104FloatingFeatureProvider.GetRoot();
            // Only floating scenes on this line move. Example: scene keys {2, 7, 11} and
            // IconsIndexes [0, 7, 11, 14] select keys 7 and 11.
            foreach (int index in scenes.Keys)
            {
                if (winLine.IconsIndexes.Contains(index))
                {
                    movingScenes.Add(index, scenes[index]);
                }
            }
            var provider = container.GetService<IWinLineActionProvider>();
            // CreateActions fills the provider properties used below, and they are read right
            // after the call for this line.
            provider.CreateActions(winLine, "anim");


            var actions = new List<AbstractIntervalAction>
                {
                    provider.WinLineAnimationAction
                };


            if (_useSound)
            {
                // The regular line sound is preferred over the wild one, and the logo animation is
                // added only when one of them exists.
                AbstractIntervalAction sound = provider.WinLineRegularSoundAction ?? provider.WinLineWildSoundAction;
                if (sound != null)
                {
                    actions.Add(sound);
                    if (_logoAnimationProvider != null)
                    {
                        actions.Add(_logoAnimationProvider.GetLogoAnimationAction(provider.SoundId));
                    }
                }
            }

            AbstractIntervalAction winMovieSceneAction = new EmptyIntervalAction(0);
            int winMovieSceneActionDuration = 0;
            // The movie is used only when both its start and stop actions exist; only the start
            // action's duration is added to the timed length.
            if (provider.WinMovieSceneAction != null && provider.StopWinMoviesceneAction != null)
            {
                winMovieSceneAction = new SequenceIntervalAction(provider.WinMovieSceneAction, provider.StopWinMoviesceneAction);
                winMovieSceneActionDuration = provider.WinMovieSceneAction.Duration;
            }

            // Both branches run the same steps: show the moving bubbles, play animation, sound and
            // logo together, stop the animation, play the movie, then restore the static scenes.
            // The first branch then ends with the stop-sound action. The timed wrapper is given
            // AnimationDuration plus the movie's duration.
            var newAction = new TimedIntervalAction(provider.WinLineStopSoundAction != null
                ? new SequenceIntervalAction(
                    new FuncIntervalAction(() => {
                        if (movingScenes.Count != 0)
                        {
                            foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                            {
                                // Every key on this line that is in the scene map must also be in
                                // the static map, or this indexer throws KeyNotFoundException.
                                staticMapScenes[gamescene.Key].Visible = false;
                                gamescene.Value.Visible = true;
                                gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("win"));
                            }
                        }
                    }, true),
                    new ParallelIntervalAction(actions), provider.WinLineStopAnimationAction, winMovieSceneAction,
                    new FuncIntervalAction(() => {
                        foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                        {
                            staticMapScenes[gamescene.Key].Visible = true;
                            gamescene.Value.Visible = false;
                            gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    }, true)
                    ,provider.WinLineStopSoundAction)
                : new SequenceIntervalAction(
                    new FuncIntervalAction(() => {
                        if (movingScenes.Count != 0)
                        {
                            foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                            {
                                staticMapScenes[gamescene.Key].Visible = false;
                                gamescene.Value.Visible = true;
                                gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("win"));
                            }
                        }
                    }, true),
                    new ParallelIntervalAction(actions), provider.WinLineStopAnimationAction, winMovieSceneAction,
                    new FuncIntervalAction(() => {
                        foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                        {
                            staticMapScenes[gamescene.Key].Visible = true;
                            gamescene.Value.Visible = false;
                            gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    }, true)
                    ), provider.AnimationDuration + winMovieSceneActionDuration, 1);
            return newAction;
        }


    }
}
