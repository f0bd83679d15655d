/*
 * Builds the animation actions shown for a winning line on the reels, along with static helpers
 * for the win sound, line blinking and the multiplier label. The constructor pulls the scene root,
 * state machine, fast-spin provider and reel engine from the service container.
 * CreateAnimationActions picks the activator reel-state groups from the current spin response and
 * turns each entity on each winning icon position into a timed start, stop and static-frame
 * sequence. It stretches every sequence to the longest one and stores the results in the inherited
 * WinLineAnimationAction, WinLineStopAnimationAction and AnimationDuration. Starting an icon can
 * also send "win" to an activator reel whose "full" state is entered.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game126WinLineActionProvider :
        BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps an entity's drawable sprite index to a substitute icon id that the stop action
        /// attaches; may be null, in which case no substitution happens.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        /// <summary>
        /// Component index used to read each entity's sprite index when the stop action looks it up
        /// in _substituteAnimatedIcons.
        /// </summary>
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// Slot scene root, searched by id for "pivo_" activator reel nodes while icon animations
        /// start.
        /// </summary>
        private Node _root;

        protected bool _initialized;

        public Game126WinLineActionProvider(
            ServiceContainer container,
            Dictionary<int, int> iconsSoundPriority = null,
            Dictionary<int, int> substituteAnimatedIcons = null,
            Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false,
            bool pauseBackSoundOnWinLines = false,
            List<int> pauseBackSoundIconsIdsList = null)
            : base(
                container,
                iconsSoundPriority,
                substituteIconSound,
                playIconSoundsWithStateMachine,
                pauseBackSoundOnWinLines,
                pauseBackSoundIconsIdsList)
        {
            // The slot node becomes the search root for activator reels, so the provider must be a
            // GameResourcesProvider.
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        public static void ProcessMultiplier(ServiceContainer container, int multiplier)
        {
            // Multipliers of 1 or less clear the label; for example 3 gives "x3".
            var text = multiplier > 1 ? $"x{multiplier}" : string.Empty;
            var node = container.GetService<IGameResourcesProvider>();
            var res = node.FindIcon("multiplier");
            // Every node found under the "multiplier" icon name is treated as a BitmapTextNode and
            // gets the same text.
            if (res != null)
                (res.Select(i => i as BitmapTextNode)).ForEach(
                    i => i.Text = text);
        }

        public static AbstractIntervalAction PlayWinSound(
            IReelSoundModel reelSoundModel,
            List<Line> winLines)
        {
            // With no winning lines an empty action is returned, so no win sound plays.
            if (!winLines.Any())
                return new EmptyIntervalAction();
            return new FuncIntervalAction(() => reelSoundModel.WinSound.Play(), true);
        }

        public static AbstractIntervalAction StopWinSound(
            IReelSoundModel reelSoundModel,
            List<Line> winLines)
        {
            // Mirrors PlayWinSound: nothing to stop when there are no winning lines.
            if (!winLines.Any())
                return new EmptyIntervalAction();
            return new FuncIntervalAction(() => reelSoundModel.WinSound.Stop(), true);
        }

        /// <summary>
        /// Adds the geometry of each winning line, looked up by its LineIndex, to the lines node,
        /// then blinks them with timing taken from spinConfig.
        /// </summary>
        public static AbstractIntervalAction BlinkAllLines(
            ILinesNode linesNode,
            ILinesModel linesModel,
            ISpinConfig spinConfig,
            List<Line> winLines)
            => new SequenceIntervalAction(
                new FuncIntervalAction(
                    () => linesNode.Add(
                        winLines.Select(line => linesModel.GetLine(line.LineIndex)))
                    , true),
                new LineBlinkAction(linesNode, spinConfig));

        /// <summary>
        /// Same as BlinkAllLines except the blink uses fixed arguments instead of spinConfig.
        /// </summary>
        public static AbstractIntervalAction FastBlinkAllLines(
            ILinesNode linesNode,
            ILinesModel linesModel,
            ISpinConfig spinConfig,
            List<Line> winLines)
            => new SequenceIntervalAction(
                new FuncIntervalAction(
                    () => linesNode.Add(
                        winLines.Select(line => linesModel.GetLine(line.LineIndex)))
                    , true),
                new LineBlinkAction(linesNode, 100, 3));

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            var res = new List<AbstractIntervalAction>();

            // Reel-state groups are chosen in steps: base-game activator states first, then
            // free-spin states if none were found.
            List<SpecialSymbolGroup> reelsStates = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                ? _gameStateMachine.CurrentResponse?.SpecialSymbolGroups.Where(s => s.Type == "ActivatorReelState_base").ToList()
                : null;

            if (reelsStates == null || !reelsStates.Any())
            {
                reelsStates = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    ? _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    .Where(s => s.Type == "ActivatorReelState_free")
                    .ToList()
                    : null;
            }

            // During free spins, any response whose event is not "started" uses the free-spin
            // states, even when base states were found; the "finished" check below gives the same
            // result.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                reelsStates = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    ? _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    .Where(s => s.Type == "ActivatorReelState_free")
                    .ToList()
                    : null;
            }


            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {
                reelsStates = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                    ? _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    .Where(s => s.Type == "ActivatorReelState_free")
                    .ToList()
                    : null;
            }

            var maxIconDuration = 0;
            var allEntities = new List<Entity>();

            // One action is built per entity, so a position with several entities adds several
            // actions.
            foreach (var index in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntities(index);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);

                    // Per-iteration copies so the deferred start lambda sees this entity and
                    // position.
                    Entity closureEntity = entity;

                    var closureposition = index;

                    var startAnimAct = new FuncIntervalAction(() =>
                    {
                        if (reelsStates != null)
                        {
                            foreach (var rs in reelsStates)
                            {
                                // The activator reel node id comes from the group's first
                                // position.
                                var activatorReel  = _root.FindById("pivo_" + rs.Positions.FirstOrDefault());

                                // The icon position modulo 5 is matched against the group's
                                // positions; for example position 7 matches a group containing 2.
                                // "win" is sent only while the reel's "full" state is entered.
                                if (rs.Positions.Contains(closureposition%5) &&  activatorReel.StateMachine.FindStateById("full").Status == StateStatus.Entered)
                                {
                                    activatorReel.StateMachine.SendEvent(new ParamEvent<string>("win"));
                                }
                            }
                        }

                        // The icon animation starts after any activator events, in the same
                        // action.
                        _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName);
                    },
                        true);

                    // Fast spins during auto or free spins cap each icon at 300; otherwise it uses
                    // the entity's own animation length.
                    if (_fastSpinsProvider.IsFastSpinsActive
                        && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins))
                        startAnimAct.Duration = 300;
                    else
                        startAnimAct.Duration = _iconAnimationHelper.GetEntityAnimDuration(entity, animName);

                    var stopAnimAct = new FuncIntervalAction(
                        () => _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName),
                        true);

                    ParallelIntervalAction parallelActionStart, parallelActionStop;
                    // When the inherited _animStates is set, starting sends "icon_" plus the
                    // line's SymbolId to it, and stopping sends "default", each alongside the icon
                    // action.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        parallelActionStart = new ParallelIntervalAction(
                            new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}")), true),
                            startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(
                            stopAnimAct,
                            new FuncIntervalAction(() => { _animStates.StateMachine.SendEvent(new ParamEvent<string>($"default")); }, true));
                    }

                    // The sequence is built lazily: the start runs for its duration, then the
                    // stop, then the entity is marked to show its static animation. Duration is
                    // copied here so the lengths can be compared before the sequence exists.
                    var iconAct = new LazyAction(() =>
                        new SequenceIntervalAction(
                            new TimedIntervalAction(parallelActionStart,
                                startAnimAct.Duration,
                                1),
                            parallelActionStop,
                            new FuncIntervalAction(
                                () => entity.AddComponent("ShowStaticAnimation", true),
                                true)))
                    {
                        Duration = startAnimAct.Duration
                    };

                    res.Add(iconAct);
                }
            }

            // Every icon action is stretched to the longest; for example durations 800 and 1200
            // both become 1200. If no entity was collected, Max throws on the empty list.
            maxIconDuration = res.Select(e => e.Duration).Max();

            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            // All icon sequences run together as the line's animation.
            WinLineAnimationAction = new ParallelIntervalAction(res);

            // Stopping first swaps mapped sprites to substitute icons and clears the
            // static-animation marker on every collected entity, then ends every icon action.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(
                        () => allEntities.ForEach(e =>
                        {
                            var spriteIndex = e.Get<int>(_drawableIndex);
                            if (_substituteAnimatedIcons != null
                                && _substituteAnimatedIcons.ContainsKey(spriteIndex))
                            {
                                e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[spriteIndex]);
                            }

                            e.RemoveComponent("ShowStaticAnimation");
                        }),
                        true
                ),
                new FuncIntervalAction(
                    () =>
                        res.ForEach(e => e.End()),
                    true)
            );
        }
    }
}
