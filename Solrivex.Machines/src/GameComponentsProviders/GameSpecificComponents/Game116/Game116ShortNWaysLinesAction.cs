/*
 * Plays Game 116's one-shot summary of every win in a spin. Build copies the line list with the
 * win positions added as extra lines and gathers every floating-feature scene touched by any of
 * them. It then runs a sequence: swap those scenes to their moving nodes and send "win", run
 * AllWinLinesAction with the logo's short win action in parallel, restore the static nodes with
 * "default", then pause 200.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using Solrivex.Machines.Slots.GameComponents;
using Pulse.Graphics;
using System;
using Pulse.Scene;
using Pulse.Events;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
    class Game116ShortNWaysLinesAction : BuildAction, IWinLinesAction
    {
        protected IList<ReelWinPostion> WinPositions;
        protected readonly ServiceContainer _container;
        protected readonly ISpinConfig _spinConfig;
        protected readonly ILogoAnimationProvider _logoAnimationProvider;
        protected Game104FloatingFeatureProvider _game104FloatingFeatureProvider;
        public List<Line> WinLines { get; set; }
        /// <summary>
        /// Reflects the list as it is at the time of the call; Build adds the win positions to a
        /// copy, so they do not count here.
        /// </summary>
        public bool IsNotEmpty { get { return WinLines.Any(); } }

        /// <summary>
        /// WinLines keeps a reference to the caller's list rather than a copy, so later changes to
        /// that list are seen here.
        /// </summary>
        public Game116ShortNWaysLinesAction(ServiceContainer container, List<Line> winLines, IList<ReelWinPostion> winPositions, ISpinConfig spinConfig)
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

            // Resolved again if the constructor's lookup returned null, because Build dereferences
            // it below.
            if (_game104FloatingFeatureProvider == null)
            {
                _game104FloatingFeatureProvider = _container.GetService<Game104FloatingFeatureProvider>();
            }


            // Positions are appended to a copy of the shared list here; the looping action adds
            // them to the shared list itself.
            var winLines = WinLines.Concat(WinPositions.Select(p => new Line { IconsIndexes = p.Positions })).ToList();
                if (!winLines.Any())
                {
                    // With no lines and no positions the action is just the configured NoWinDelay
                    // pause, and no scene is touched.
                    return new EmptyIntervalAction(_spinConfig.NoWinDelay);
                }
                var movingScenes = new Dictionary<int, Node>();
                var scenes = _game104FloatingFeatureProvider.GetSceneMap();
                var staticMapScenes = _game104FloatingFeatureProvider.GetStaticSceneMap();
                var _scene = _game104FloatingFeatureProvider.GetRoot();
            foreach (var line  in winLines)
                {
                    foreach (int index in scenes.Keys)

                {
                    // Keys are collected across all lines without repeats, since Dictionary.Add
                    // throws on a duplicate key. Example: lines covering [1, 4] and [4, 9] with
                    // scene keys {4, 9} add 4 once and 9 once.
                    if (line.IconsIndexes.Contains(index) && !movingScenes.ContainsKey(index))
                    {
                        movingScenes.Add(index, scenes[index]);
                    }
                }
                }
                // The logo step is a zero-length placeholder when no ILogoAnimationProvider is
                // registered.
                var winLineAction = new SequenceIntervalAction(
                   new FuncIntervalAction(() =>
                   {
                       if (movingScenes.Count != 0)
                       {
                           foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                           {
                               // Assumes every selected key also exists in the static scene map; a
                               // missing key throws KeyNotFoundException.
                               staticMapScenes[gamescene.Key].Visible = false;
                               gamescene.Value.Visible = true;
                               gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("win"));
                           }
                       }
                   }, true),
                    new ParallelIntervalAction(new AllWinLinesAction(_container, winLines, "anim"), (_logoAnimationProvider != null) ? _logoAnimationProvider.GetShortWinLineAction() : new EmptyIntervalAction(0)),
                    new FuncIntervalAction(() =>
                    {
                        // Restores exactly the scenes hidden above and leaves each bubble's state
                        // machine in "default".
                        foreach (KeyValuePair<int, Node> gamescene in movingScenes)
                        {
                            staticMapScenes[gamescene.Key].Visible = true;
                            gamescene.Value.Visible = false;
                            gamescene.Value.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }
                    }, true),
                                       new EmptyIntervalAction(200)
                   );
                return winLineAction;

            }
        
    }
 }
