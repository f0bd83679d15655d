/*
 * Builds the animation for a single win line, in which floating feature symbols lying on the line
 * switch to their moving scenes while the line plays. The whole action is created in the
 * constructor: CreateAction asks the shared IWinLineActionProvider to prepare the line's
 * animation, sounds and movie scene. It then wraps them in a sequence that shows the moving
 * scenes, plays the parallel line actions, stops the animation, plays the movie, restores the
 * static scenes and, if present, plays the stop sound. Build only hands back that prebuilt action,
 * and its Duration is copied up front so containing sequences can time it.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    class Game104WinLineAction : BuildAction
    {
        public Line WinLine { get; private set; }

        protected readonly AbstractIntervalAction _action;
        protected readonly ILogoAnimationProvider _logoAnimationProvider;
        protected readonly bool _useSound;

        protected Game104FloatingFeatureProvider game104FloatingFeatureProvider;

        public Game104WinLineAction(ServiceContainer container, Line winLine, bool useSound)
        {
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _useSound = useSound;
            WinLine = winLine;
            // CreateAction runs before the next line assigns the provider field, so on this call
            // it finds the field null and fetches the service itself. The following line then
            // stores the same service again.
            _action = CreateAction(container, winLine);
            this.game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
            Duration = _action.Duration;
        }

        protected override AbstractAction Build()
        {
            return _action;
        }

        private AbstractIntervalAction CreateAction(ServiceContainer container, Line winLine)
        {
            // A null line gives an empty action, and the floating-feature provider is then never
            // touched.
            if (winLine == null)
                return new EmptyIntervalAction();

            if (game104FloatingFeatureProvider == null)
            {
                game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
            }

            var movingScenes = new Dictionary<int, Node>();
            var sceneMap = game104FloatingFeatureProvider.GetSceneMap();
            var staticMapScenes = game104FloatingFeatureProvider.GetStaticSceneMap();
            var root = game104FloatingFeatureProvider.GetRoot();

            // Collects the floating-scene positions that lie on this line. For example, a line
            // over {0,5,10} with scene positions {5,11} moves only the scene at 5.
            foreach (var pos in sceneMap.Keys)
            {
                if (winLine.IconsIndexes.Contains(pos))
                {
                    movingScenes.Add(pos, sceneMap[pos]);
                }
            }


            var winProvider = container.GetService<IWinLineActionProvider>();
            // CreateActions fills the provider properties read below. Because the provider is one
            // shared service, those properties are read right after this call, before another line
            // prepares its own.
            winProvider.CreateActions(winLine, "anim");

            var actions = new List<AbstractIntervalAction>
            {
                winProvider.WinLineAnimationAction
            };

            if (_useSound)
            {
                // The regular line sound is preferred and the wild sound is the fallback. The logo
                // animation keyed by SoundId joins only when some sound was found.
                var soundAction = winProvider.WinLineRegularSoundAction ?? winProvider.WinLineWildSoundAction;

                if (soundAction != null)
                {
                    actions.Add(soundAction);
                    if (_logoAnimationProvider != null)
                    {
                        actions.Add(_logoAnimationProvider.GetLogoAnimationAction(winProvider.SoundId));
                    }
                }
                    
            }

            AbstractIntervalAction winMoviscene = new EmptyIntervalAction();
            int moviceDuration = 0;

            // The movie scene is used only when both its start and stop actions exist, and then
            // its start duration is added to the timed length. Example: AnimationDuration 1500 and
            // a movie of 800 give a TimedIntervalAction of 2300; without a movie it stays 1500.
            if (winProvider.WinMovieSceneAction != null && winProvider.StopWinMoviesceneAction != null)
            {
                winMoviscene = new SequenceIntervalAction(
                    winProvider.WinMovieSceneAction
                    , winProvider.StopWinMoviesceneAction);

                moviceDuration = winProvider.WinMovieSceneAction.Duration;
            }

            // Both branches run the same steps, except that the first appends
            // WinLineStopSoundAction when the provider supplied one.
            return new TimedIntervalAction(
               winProvider.WinLineStopSoundAction != null ?
                new SequenceIntervalAction(  
                               new FuncIntervalAction(() => {
                                   if(movingScenes.Count != 0)
                                   {
                                       foreach (var scene in movingScenes)
                                       {
                                           // For this step to work, staticMapScenes must hold
                                           // every sceneMap key, and each moving node needs a
                                           // child whose id is "move_" plus the position's type.
                                           staticMapScenes[scene.Key].Visible = false;
                                           scene.Value.Visible = true;
                                           scene.Value
                                                .FindById("move_" + game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                                .StateMachine
                                                .SendEvent(new ParamEvent<string>("win"));
                                       }
                                   }
                               }, true),
                               new ParallelIntervalAction(actions),
                               winProvider.WinLineStopAnimationAction,
                               winMoviscene,
                               new FuncIntervalAction(() => {
                                   // Restores the static symbols and sends "default" for the same
                                   // positions, so the line leaves the floating symbols as it
                                   // found them.
                                   foreach (var scene in movingScenes)
                                   {
                                       staticMapScenes[scene.Key].Visible = true;
                                       scene.Value.Visible = false;
                                       scene.Value
                                            .FindById("move_" + game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                            .StateMachine
                                            .SendEvent(new ParamEvent<string>("default"));
                                   }
                               }, true),
                               winProvider.WinLineStopSoundAction)
                :
                new SequenceIntervalAction(
                               new FuncIntervalAction(() => {
                                   if (movingScenes.Count != 0)
                                   {
                                       foreach (var scene in movingScenes)
                                       {
                                           staticMapScenes[scene.Key].Visible = false;
                                           scene.Value.Visible = true;
                                           scene.Value
                                                .FindById("move_" + game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                                .StateMachine
                                                .SendEvent(new ParamEvent<string>("win"));
                                       }
                                   }
                               }, true),
                               new ParallelIntervalAction(actions),
                               winProvider.WinLineStopAnimationAction,
                               winMoviscene,
                               new FuncIntervalAction(() => {
                                   foreach (var scene in movingScenes)
                                   {
                                       staticMapScenes[scene.Key].Visible = true;
                                       scene.Value.Visible = false;
                                       scene.Value
                                            .FindById("move_" + game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                            .StateMachine
                                            .SendEvent(new ParamEvent<string>("default"));
                                   }
                               }, true)),

                winProvider.AnimationDuration + moviceDuration, 1);
        }
    }
}
