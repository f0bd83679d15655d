/*
 * Builds the short, all-at-once presentation of a spin's wins, in which floating feature symbols
 * on winning positions are swapped for their moving versions while the lines animate. Build merges
 * the win lines with the win positions and finds which floating-symbol positions any of them
 * cover. It returns a sequence that shows the moving scenes and sends them "win", runs
 * AllWinLinesAction in parallel with the logo's short win animation, restores the static scenes
 * with "default", then pauses 200. The floating-feature provider supplies both scene maps and the
 * symbol type for each position.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
    class Game104ShortNWaysLinesAction : BuildAction, IWinLinesAction
    {
        public List<Line> WinLines { get; set; }
        /// <summary>
        /// Only WinLines is checked, so an action holding nothing but win positions reports itself
        /// empty, although Build would still animate them.
        /// </summary>
        public bool IsNotEmpty => WinLines.Any();

        protected IList<ReelWinPostion> WinPositions;

        protected readonly ServiceContainer _container;
        protected readonly ISpinConfig _spinConfig;
        protected readonly ILogoAnimationProvider _logoAnimationProvider;

        protected Game104FloatingFeatureProvider _game104FloatingFeatureProvider;

        public Game104ShortNWaysLinesAction(ServiceContainer container, List<Line> winLines,
            IList<ReelWinPostion> winPositions, ISpinConfig spinConfig)
        {
            _container = container;
            _spinConfig = spinConfig;
            WinPositions = winPositions;
            WinLines = winLines;
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
        }

        protected override AbstractAction Build()
        {
            // If the constructor found no provider, it is looked up again at build time. A
            // provider must be registered by now, since GetSceneMap below is called on it.
            if(_game104FloatingFeatureProvider == null)
            {
                _game104FloatingFeatureProvider = _container.GetService<Game104FloatingFeatureProvider>(); 
            }

            // Win positions are turned into lines, so floating symbols on them are caught as well.
            // They are added to a copy, so the list the caller passed in is left as it is.
            var winLines = WinLines.Concat(WinPositions.Select(p => new Line { IconsIndexes = p.Positions })).ToList();

            if (!winLines.Any())
                return new EmptyIntervalAction(_spinConfig.NoWinDelay);

            var movingScenes = new Dictionary<int, Node>();
            var sceneMap = _game104FloatingFeatureProvider.GetSceneMap();
            var staticMapScenes = _game104FloatingFeatureProvider.GetStaticSceneMap();
            var root = _game104FloatingFeatureProvider.GetRoot();

            // Collects each floating-scene position covered by any line, once. Example: lines
            // {0,5,10} and {5,6} with scene positions {5,11} give only position 5, and the
            // ContainsKey test stops the second line from adding 5 again, which Dictionary.Add
            // would reject.
            foreach (var line in winLines)
            {
                foreach (var pos in sceneMap.Keys)
                {
                    if (line.IconsIndexes.Contains(pos) && !movingScenes.ContainsKey(pos))
                    {
                        movingScenes.Add(pos, sceneMap[pos]);
                    }
                }
            }

            return new SequenceIntervalAction(
                           new FuncIntervalAction(() => {
                               if (movingScenes.Count != 0)
                               {
                                   foreach (var scene in movingScenes)
                                   {
                                       // For this step to work, staticMapScenes must hold every
                                       // key that sceneMap has, and each moving node must contain
                                       // a child whose id is "move_" plus the position's type.
                                       staticMapScenes[scene.Key].Visible = false;
                                       scene.Value.Visible = true;
                                       scene.Value
                                            .FindById("move_" + _game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                            .StateMachine
                                            .SendEvent(new ParamEvent<string>("win"));
                                   }
                               } 
                           }, true),
                           new ParallelIntervalAction(
                               new AllWinLinesAction(_container, winLines, "anim"),
                               _logoAnimationProvider == null 
                                   ? new EmptyIntervalAction() 
                                   : _logoAnimationProvider.GetShortWinLineAction()),
                           new FuncIntervalAction(() => {
                               // Undoes the first step for the same positions, so the static
                               // symbols are visible again before the 200 pause.
                               foreach (var scene in movingScenes)
                               {
                                   staticMapScenes[scene.Key].Visible = true;
                                   scene.Value.Visible = false;
                                   scene.Value
                                        .FindById("move_" + _game104FloatingFeatureProvider.GetTypeByPosition(scene.Key))
                                        .StateMachine
                                        .SendEvent(new ParamEvent<string>("default"));
                               }
                           }, true),
                           new EmptyIntervalAction(200)
                           );
        }
    }
}
