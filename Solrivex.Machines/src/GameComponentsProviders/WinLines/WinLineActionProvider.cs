/*
 * Builds the timed action that plays one winning line, and the provider that makes its per-icon
 * animations. WinLineAction asks the container for an IWinLineActionProvider and calls
 * CreateActions with the line. It then reads the provider's animation, sound, stop and win-movie
 * actions and joins them into one sequence of fixed length.
 * WinLineActionProvider.CreateAnimationActions makes one lazily built start/stop action per entity
 * of each icon on the line and sets AnimationDuration to the longest of them. Static helpers play
 * and stop the win sound, blink line graphics and write multiplier text.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Event = Pulse.Events.Event;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// The whole action is built in the constructor, so Duration is known before scheduling; Build
    /// returns that same instance each time.
    /// </summary>
    public class WinLineAction : BuildAction
    {
        private readonly AbstractIntervalAction _action;
        private readonly ILogoAnimationProvider _logoAnimationProvider;
        private readonly bool _useSound;

        public Line WinLine { get; private set; }

        public WinLineAction(ServiceContainer container, Line winLine, bool useSound)
        {
            _logoAnimationProvider = container.GetService<ILogoAnimationProvider>();
            _useSound = useSound;
            WinLine = winLine;
            // CreateAction reads _useSound and _logoAnimationProvider, so both must be assigned
            // before this call.
            _action = CreateAction(container, winLine);
            Duration = _action.Duration;
        }

        protected override AbstractAction Build()
        {
            return _action;
        }

        private AbstractIntervalAction CreateAction(ServiceContainer container, Line winLine)
        {
            if (winLine == null)
            {
                // A null line yields a zero-length action, so Duration is 0.
                return new EmptyIntervalAction(0);
            }

            // The provider is filled by CreateActions for this one line; its properties are read
            // right after.
            var provider = container.CreateService<IWinLineActionProvider>();
            provider.CreateActions(winLine);

            var actions = new List<AbstractIntervalAction>();
            actions.Add(provider.WinLineAnimationAction);
            if (_useSound)
            {
                // The regular sound is preferred and the wild sound used only when there is none;
                // the logo animation is added only when some sound is played, keyed by the
                // provider's SoundId.
                var soundAction = provider.WinLineRegularSoundAction ?? provider.WinLineWildSoundAction;
                if (soundAction != null)
                {
                    actions.Add(soundAction);
                    if (_logoAnimationProvider != null)
                    {
                        actions.Add(_logoAnimationProvider.GetLogoAnimationAction(provider.SoundId));
                    }
                }
            }

            // The win movie plays only when both its start and stop actions exist, and only the
            // start action's duration counts toward the total.
            AbstractIntervalAction winMovieAction = new EmptyIntervalAction(0);
            var winMovieActionDuration = 0;
            if (provider.WinMovieSceneAction != null && provider.StopWinMoviesceneAction != null)
            {
                winMovieAction = new SequenceIntervalAction(provider.WinMovieSceneAction, provider.StopWinMoviesceneAction);
                winMovieActionDuration = provider.WinMovieSceneAction.Duration;
            }


            // Sound, logo and animation run in parallel, then the stop animation, the movie and,
            // if present, the stop sound. The total length is AnimationDuration plus the movie
            // duration, e.g. 1200 and 800 give 2000.
            return new TimedIntervalAction(provider.WinLineStopSoundAction == null
                ? new SequenceIntervalAction(new ParallelIntervalAction(actions), provider.WinLineStopAnimationAction, winMovieAction)
                : new SequenceIntervalAction(
                    new ParallelIntervalAction(actions),
                    provider.WinLineStopAnimationAction,
                    winMovieAction,
                    provider.WinLineStopSoundAction),
                    provider.AnimationDuration + winMovieActionDuration, 1);
        }
    }

    public class WinLineActionProvider : BaseWinLineActionProvider
    {
        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        /// <summary>
        /// Maps an icon id, read through _drawableIndex, to the id set as "SubstituteIcon" when the
        /// line stops.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteAnimatedIcons;
        protected readonly Index _drawableIndex;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly GameTimeAccelerationProvider _gameTimeAccelerationProvider;
        protected bool _initialized;

        public WinLineActionProvider(ServiceContainer container, Dictionary<int, int> iconsSoundPriority = null, Dictionary<int, int> substituteAnimatedIcons = null, Dictionary<int, int> substituteIconSound = null,
            bool playIconSoundsWithStateMachine = false, bool pauseBackSoundOnWinLines = false, List<int> pauseBackSoundIconsIdsList = null, List<int> uncutAnimationIds = null) : base(container,
            iconsSoundPriority, substituteIconSound, playIconSoundsWithStateMachine, pauseBackSoundOnWinLines, pauseBackSoundIconsIdsList, uncutAnimationIds)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameTimeAccelerationProvider = container.GetService<GameTimeAccelerationProvider>();
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _substituteAnimatedIcons = substituteAnimatedIcons;
        }

        public static void ProcessMultiplier(ServiceContainer container, int multiplier)
        {
            // A multiplier of 1 or less clears the text; 3 gives "x3".
            string multiplierText = multiplier > 1 ? $"x{multiplier}" : string.Empty;
            var nodes = container.GetService<IGameResourcesProvider>().FindIcon("multiplier");
            if (nodes != null)
            {
                // Every node found gets the same text.
                nodes.Select(i => i as BitmapTextNode).ForEach(i => i.Text = multiplierText);
            }
        }       

        public static AbstractIntervalAction PlayWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            // With no winning lines, a zero-length action is returned and no sound is played.
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }
            return new FuncIntervalAction(() => reelSoundModel.WinSound.Play(), true);
        }

        public static AbstractIntervalAction StopWinSound(IReelSoundModel reelSoundModel, List<Line> winLines)
        {
            if (!winLines.Any())
            {
                return new EmptyIntervalAction(0);
            }
            return new FuncIntervalAction(() => reelSoundModel.WinSound.Stop(), true);
        }

        /// <summary>
        /// The lines to show are looked up when the action runs, not when it is built, and then
        /// blink with the timing from spinConfig.
        /// </summary>
        public static AbstractIntervalAction BlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            return new SequenceIntervalAction(
                        new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), true),
                        new LineBlinkAction(linesNode, spinConfig));
        }

        public static AbstractIntervalAction FastBlinkAllLines(ILinesNode linesNode, ILinesModel linesModel, ISpinConfig spinConfig, List<Line> winLines)
        {
            // Same as BlinkAllLines but passes the fixed values 100 and 3 to LineBlinkAction
            // instead of spinConfig.
            return new SequenceIntervalAction(
                        new FuncIntervalAction(() => linesNode.Add(winLines.Select(line => linesModel.GetLine(line.LineIndex))), true),
                        new LineBlinkAction(linesNode, 100, 3));
        }

        protected override void CreateAnimationActions(Line winLine, string animName = "anim")
        {
            var res = new List<AbstractIntervalAction>();
            var allEntities = new List<Entity>();

            foreach (var iconId in winLine.IconsIndexes)
            {
                var entities = _iconAnimationHelper.GetEntities(iconId);
                foreach (var entity in entities)
                {
                    allEntities.Add(entity);
                                       
                    Entity closureEntity = entity;

                    // During fast spins in auto spins or free spins, the start step is cut to 300
                    // unless the line's symbol is in _uncutAnimationIds; otherwise it lasts the
                    // entity's own animation length, e.g. 1500.
                    var startAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(closureEntity, animName, false), true) { Duration = 
                    (_gameTimeAccelerationProvider.IsFastSpinsActive && (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins) 
                    && (_uncutAnimationIds == null || !_uncutAnimationIds.Contains(winLine.SymbolId))) 
                    ? 300 
                    : _iconAnimationHelper.GetEntityAnimDuration(entity, animName) };

                    var stopAnimAct = new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(closureEntity, animName, false), true);

                    ParallelIntervalAction parallelActionStart;
                    ParallelIntervalAction parallelActionStop;

                    // When _animStates exists, it is switched to "icon_" plus the symbol id at
                    // start and back to "default" at stop.
                    if (_animStates == null)
                    {
                        parallelActionStart = new ParallelIntervalAction(startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct);
                    }
                    else
                    {
                        var changeStateAct = new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>($"icon_{winLine.SymbolId}")), true);

                        parallelActionStart = new ParallelIntervalAction(changeStateAct, startAnimAct);
                        parallelActionStop = new ParallelIntervalAction(stopAnimAct, new FuncIntervalAction(() => _animStates.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
                    }



                    // The sequence is built only when the action runs. Its start part is held for
                    // startAnimAct.Duration, then stopped, then the entity is marked
                    // "ShowStaticAnimation". Duration is set here because the inner sequence does
                    // not exist yet.
                    var action = new LazyAction(() => new SequenceIntervalAction(
                        new TimedIntervalAction(parallelActionStart, startAnimAct.Duration, 1),
                        parallelActionStop,
                        new FuncIntervalAction(() => entity.AddComponent("ShowStaticAnimation", true), true)))
                    { Duration = startAnimAct.Duration };
                    res.Add(action);
                }
            }

            // Every per-entity action is stretched to the longest one, e.g. 300, 900 and 600 all
            // become 900. A line with no entities makes Max throw.
            var maxIconDuration = res.Select(e => e.Duration).Max();
            res.ForEach(e => e.Duration = maxIconDuration);

            AnimationDuration = maxIconDuration;

            WinLineAnimationAction = new ParallelIntervalAction(res);

            // At stop, each entity gets its substitute icon if its id is in the map and loses the
            // static marker; then every per-entity action is ended.
            WinLineStopAnimationAction = new SequenceIntervalAction(
                new FuncIntervalAction(() => allEntities.ForEach(e => 
                {
                    int iconId = e.Get<int>(_drawableIndex);
                    if (_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(iconId))
                    {
                        e.AddComponent("SubstituteIcon", _substituteAnimatedIcons[iconId]);
                    }

                    e.RemoveComponent("ShowStaticAnimation");

                }), true),
                new FuncIntervalAction(() => res.ForEach(e => e.End()), true));
        }
    }
}
