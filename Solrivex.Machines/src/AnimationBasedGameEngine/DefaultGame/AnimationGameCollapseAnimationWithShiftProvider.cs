/*
 * Drives the collapse phase of a slot spin by hooking actions into the game state machine's begin,
 * collapse and end collapse states. On begin it pre-creates icon nodes for the incoming symbols.
 * On collapse it builds, at entry time, one action that swaps winning or crash-row icons into
 * collapse placeholders and animates them. That action then slides surviving icons along their
 * line (shift rounds) or down their reel (fall rounds) and finally places the round's new icons.
 * On end it advances the group's collapsing counter, which decides which CrashRow groups feed the
 * next pass, while _isIconShiftStarted links the per-icon animations to the shift or fall
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;
using ComplexWinLineActions = Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame
{
    public class AnimationGameCollapseAnimationWithShiftProvider : GameComponentProvider
    {
        /// <summary>
        /// Raised by the shift or fall sequence as soon as its last move event has been sent, not
        /// when the moves end. BuildTotalCollapseAction waits for it before new icons are shown.
        /// Add and remove lock on _hideLock, but raising reads the field without that lock.
        /// </summary>
        public event Action IconShiftFinished
        {
            add
            {
                lock (_hideLock)
                {
                    _iconShiftFinished += value;
                }
            }
            remove
            {
                lock (_hideLock)
                {
                    _iconShiftFinished -= value;
                }
            }
        }

        private readonly CollapseAnimationBasedGameEngine _gameEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IAnimationBasedGameConfig _gameConfig;
        private readonly CollapsingGameConfig _collapsingConfig;
        private readonly AdditionalCollapseActionsProvider _additionalActionsProvider;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly IIconsSoundModel _iconsSoundModel;
        /// <summary>
        /// Used only by the IconShiftFinished accessors.
        /// </summary>
        private readonly object _hideLock = new object();
        /// <summary>
        /// True moves icons toward higher reel numbers in a shift and toward higher line numbers in
        /// a fall; false moves them the other way.
        /// </summary>
        private bool _shiftDirection;
        /// <summary>
        /// True waits GetCollapseDuration before hiding and shifting; false waits the config's
        /// IconOutgoingStartDelay.
        /// </summary>
        private bool _useIconCollapseDuration;
        /// <summary>
        /// Added to GetCollapseDuration only when CrashRow groups are present.
        /// </summary>
        private int _crashSymbolAnimDuration;
        private Action _iconShiftFinished;

        private string _shiftStateFormat;
        private string _fallStateFormat;
        private string _hideIconAnimName;
        private string _hideIconSound;
        private ISoundInstance _shiftSound;
        private ISoundInstance _fallSound;
        /// <summary>
        /// Reset on each BeginCollapseState entry and set by the first step of the shift or fall
        /// sequence; BuildIconAnimationAction skips its final event once it is true.
        /// </summary>
        private bool _isIconShiftStarted = false;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AnimationGameCollapseAnimationWithShiftProvider", null);

        public AnimationGameCollapseAnimationWithShiftProvider(
            ServiceContainer container,
            string fallStateFormat,
            string shiftStateFormat,
            string hideIconAnimName,
            string hideIconSound,
            string fallIconsSound,
            string shiftIconsSound,
            bool shiftDirection = true,
            bool useIconCollapseDuration = true,
            int crashSymbolAnimDuration = 0) : base(container)
        {
            // The casts below throw InvalidCastException if the registered config or engine is of
            // another type.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _collapsingConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _gameConfig = Container.GetService<IAnimationBasedGameConfigProvider>().GameConfig;
            _gameEngine = (CollapseAnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _additionalActionsProvider = container.GetService<AdditionalCollapseActionsProvider>();
            _shiftStateFormat = shiftStateFormat;
            _fallStateFormat = fallStateFormat;
            _shiftDirection = shiftDirection;
            _hideIconAnimName = hideIconAnimName;
            _hideIconSound = hideIconSound;
            _useIconCollapseDuration = useIconCollapseDuration;
            _crashSymbolAnimDuration = crashSymbolAnimDuration;

            // Sound instances are fetched once and reused on every pass; a null field makes the
            // shift or fall sequence add no sound step.
            if (!string.IsNullOrEmpty(shiftIconsSound))
            {
                _shiftSound = _reelSoundModel.GetSoundInstance(shiftIconsSound);
            }

            if (!string.IsNullOrEmpty(fallIconsSound))
            {
                _fallSound = _reelSoundModel.GetSoundInstance(fallIconsSound);
            }

            // BuildAdditionalIcons runs before whatever enter action the begin state already had,
            // or before an empty action if it had none.
            _gameStateMachine.BeginCollapseState.EnterAction = new SequenceAction(
                new FuncIntervalAction(BuildAdditionalIcons),
                _gameStateMachine.BeginCollapseState.EnterAction ?? new EmptyIntervalAction());

            _gameStateMachine.BeginCollapseState.Entered += () => _isIconShiftStarted = false;

            // LazyAction defers the build to state entry, so the current response and
            // CollapsingCounter are read for each pass rather than once here.
            _gameStateMachine.CollapseState.EnterAction = new LazyAction(BuildTotalCollapseAction);
            _gameStateMachine.EndCollapseState.EnterAction = new LazyAction(IncreaseCounter);
        }

        /// <summary>
        /// The collapse animations run in parallel with a timed branch: after the start delay, the
        /// engine's hide animation runs alongside the shift or fall. Both events must also fire
        /// before the following sequence shows the new icons. C# evaluates these arguments left to
        /// right, so BuildShowNewIconsAction, which overwrites the response's WinLines, is called
        /// after every other builder here has read them.
        /// </summary>
        private AbstractAction BuildTotalCollapseAction()
        {
            return new SequenceAction(
                new ParallelAction(
                    BuildCollapseAction(),
                    new SequenceAction(
                        new EmptyIntervalAction(_useIconCollapseDuration
                            ? GetCollapseDuration()
                            : _collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters
                                .IconOutgoingStartDelay),
                        new ParallelAction(
                            _gameEngine.HideIconsAnimationAction,
                            new SequenceAction(
                                new EmptyIntervalAction(_collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters
                                    .IconShiftStartDelay),
                                BuildCurrentRoundIconsAction()
                            )
                        )),
                    new ParallelAction(
                        new WaitForAction(_gameEngine, "IconsHideFinished"),
                        new WaitForAction(this, nameof(IconShiftFinished))
                    )
                ),
                new SequenceAction(BuildShowNewIconsAction())
            );
        }

        private void BuildAdditionalIcons()
        {
            // Counts how often each value occurs in NewReels, the icon ids ShowNewIconsAction
            // later places, and asks the engine for that many nodes per id. For example, NewReels
            // [3, 5, 3] gives {3: 2, 5: 1}.
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                var groups = group.CurrentRound.NewReels
                    .GroupBy(i => i)
                    .Select(i => new KeyValuePair<int, int>(i.Key, i.Count()))
                    .ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

                foreach (var newReel in groups)
                {
                    _gameEngine.CreateIconsIfNeeded(newReel.Key, newReel.Value);
                }
            }
        }

        /// <summary>
        /// Adds the longest anim duration to the longest collaps duration over all collapse
        /// positions, adds the crash duration when crash groups exist, and subtracts 200. For
        /// example, 800 + 500 with no crash gives 1100; any total of 200 or less gives 0. Max
        /// throws on an empty sequence, so at least one collapse position is required.
        /// </summary>
        private int GetCollapseDuration()
        {
            var positions = GetCollapsePositions();
            var duration = positions.Max(p => GetIconAnimDuration(p, "anim")) + positions.Max(p => GetIconAnimDuration(p, "collaps"));

            var cruchSymbols = GetCrashSymbols();
            if (cruchSymbols != null && cruchSymbols.Any())
            {
                duration = duration + _crashSymbolAnimDuration;
            }

            return duration > 200 ? duration - 200 : 0;
        }

        private AbstractAction BuildCollapseAction()
        {
            // Placeholder actions are built from the full list here, before the crash branch
            // removes entries from it.
            var collapsePositions = GetCollapsePositions();
            var intervals = collapsePositions.Select(BuildChangePlaceholderAction).ToList();
            var animations = new List<AbstractAction>();
            var hideActions = new List<AbstractAction>();

            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            var crashSymbols = GetCrashSymbols();

            // With crash groups, collapsePositions holds their Positions, and each
            // PreviousPositions value is removed from it (List.Remove drops only the first match).
            // After all crash animations finish, the collapse icons left at the remaining
            // positions are removed, because the lambda reads the trimmed list.
            if (crashSymbols != null && crashSymbols.Any())
            {
                var crashPositions = crashSymbols.SelectMany(s => s.PreviousPositions.Select(p => p.GetValueOrDefault()));
                crashPositions.ForEach(p => collapsePositions.Remove(p));

                animations.Add(new SequenceAction(
                    new ParallelAction(crashSymbols
                        .SelectMany(s => s.PreviousPositions.Select(p => p.GetValueOrDefault()))
                        .Select(BuildCrashIconAnimationAction)
                        .ToList()),
                    new FuncIntervalAction(() => collapsePositions.ForEach(p => _gameEngine.RemoveCollapseItemIcon(p)))));
            }
            else
            {
                // Without crash groups, every collapse position gets its own anim sequence and a
                // hide step.
                animations.AddRange(collapsePositions.Select(BuildIconAnimationAction));
                hideActions.AddRange(collapsePositions.Select(BuildIconHideAction));
            }

            // Only shift rounds play the win line sounds alongside the icon animations.
            if (group != null && group.CurrentRound.Type == "shiftCollapsingGroup")
            {
                animations.Add(BuildWinLinesSoundAction());
            }

            // This step is added in both branches, but it only plays the hide sound when a hide
            // sound name is set and the round is a shift round.
            hideActions.Add(new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrEmpty(_hideIconSound))
                {
                    if (group != null && group.CurrentRound.Type == "shiftCollapsingGroup")
                    {
                        var hideSound = _reelSoundModel.GetSoundInstance(_hideIconSound);
                        hideSound.Stop();
                        hideSound.Play();
                    }
                }
            }));

            // Reset and ShowCollapseIcons run before the placeholders are filled, so the lazy
            // per-icon actions that follow find collapse icons at their positions.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _gameEngine.Reset();
                    _gameEngine.ShowCollapseIcons();
                }),
                new ParallelAction(intervals),
                new ParallelAction(animations),
                new ParallelAction(hideActions)
            );
        }

        private AbstractAction BuildWinLinesSoundAction()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                // Prefers the response's own win lines, falls back to the current round's, and
                // treats a null round list as empty; with no lines the result is an empty action.
                var winLines = _gameStateMachine.CurrentResponse.WinLines.Count > 0
                    ? _gameStateMachine.CurrentResponse.WinLines
                    : group.CurrentRound.WinLines ?? new List<Line>();

                if (winLines != null && winLines.Any())
                {
                    return new ComplexWinLineActions.AllWinLinesSoundAction(Container, winLines);
                }
            }

            return new EmptyIntervalAction();
        }

        private AbstractAction BuildChangePlaceholderAction(int position)
        {
            // Moves the existing node out of the regular slot and into a collapse slot, keeping
            // the symbol id cached for that position, so the same visual is animated.
            return new FuncIntervalAction(() =>
            {
                var icon = _gameEngine.GetIconByPosition(position);
                _gameEngine.RemoveItemIcon(position, false, true);
                _gameEngine.SetCollapseItemIcon(position, _gameEngine.SymbolPositionCache[position], new List<Node> {icon});
            });
        }

        private AbstractAction BuildIconAnimationAction(int position)
        {
            // LazyAction delays building until the step starts, when the placeholder already
            // exists; the anim duration is then read from that collapse icon. The optional
            // before-collapse hook runs first.
            return new LazyAction(() => new SequenceAction(
                BuildBeforeIconCollapseAction(position),
                new FuncIntervalAction(() =>
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(position);
                    icon?.StateMachine?.SendEvent(new ParamEvent<string>("anim"));
                }),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "anim")),
                new FuncIntervalAction(() =>
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(position);
                    // The final state is skipped once the shift or fall has begun.
                    if (icon?.StateMachine != null && !_isIconShiftStarted)
                    {
                        icon.StateMachine.SendEvent(new ParamEvent<string>("final"));
                    }
                })));
        }

        private AbstractAction BuildIconHideAction(int position)
        {
            // Sends the configured hide state to the collapse icon; with no hide name set this
            // step does nothing.
            return new LazyAction(() => new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrEmpty(_hideIconAnimName))
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(position);
                    if (icon?.StateMachine != null)
                    {
                        icon.StateMachine.SendEvent(new ParamEvent<string>(_hideIconAnimName));
                    }
                }
            }));
        }

        /// <summary>
        /// Plays anim plus the icon's sound, waits the anim duration, then sends crash and waits
        /// 700 less than the crash duration. For example, a 1500 crash state gives a wait of 800,
        /// so the sequence ends 700 before the crash animation does.
        /// </summary>
        private AbstractAction BuildCrashIconAnimationAction(int position)
        {
            return new LazyAction(() => new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(position);
                    if (icon?.StateMachine != null)
                    {
                        icon.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        var sound = _iconsSoundModel.GetIconSound(_gameEngine.GetIconIdByPosition(position));
                        sound.Stop();
                        sound.Play();
                    }
                }),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "anim")),
                new FuncIntervalAction(() =>
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(position);
                    if (icon?.StateMachine != null)
                    {
                        icon.StateMachine.SendEvent(new ParamEvent<string>("crash"));
                    }
                }),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "crash") - 700)));
        }

        /// <summary>
        /// Returns the duration of the interval action entered by the named state on the regular
        /// icon; an empty name or a missing state gives 0.
        /// </summary>
        private int GetIconAnimDuration(int position, string animName)
        {
            if (string.IsNullOrEmpty(animName))
            {
                return 0;
            }

            var icon = _gameEngine.GetIconByPosition(position);
            var animState = icon.StateMachine.FindStateById(animName);

            return animState != null ? (animState.EnterAction as AbstractIntervalAction).Duration : 0;
        }

        /// <summary>
        /// Same lookup as GetIconAnimDuration but on the collapse icon at that position.
        /// </summary>
        private int GetCollapseIconAnimDuration(int position, string animName)
        {
            if (string.IsNullOrEmpty(animName))
            {
                return 0;
            }

            var icon = _gameEngine.GetCollapseIconByPosition(position);
            var animState = icon.StateMachine.FindStateById(animName);

            return animState != null ? (animState.EnterAction as AbstractIntervalAction).Duration : 0;
        }

        private AbstractAction BuildShowNewIconsAction()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                var actions = new List<AbstractAction>();

                // Runs at build time, after this pass's builders have read WinLines, so the next
                // pass's GetCollapsePositions and BuildWinLinesSoundAction see this round's lines.
                _gameStateMachine.CurrentResponse.WinLines = group.CurrentRound.WinLines ?? new List<Line>();
                actions.Add(ShowNewIconsAction(group.CurrentRound.Positions, group.CurrentRound.NewReels));

                return new SequenceAction(actions);
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// LazyAction entry means the group is read when EndCollapseState is entered; the counter
        /// it bumps selects the crash source in GetCrashSymbols.
        /// </summary>
        private AbstractAction IncreaseCounter()
        {
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            return new FuncIntervalAction(() => group.CollapsingCounter++);
        }

        /// <summary>
        /// positions and newIcons are parallel lists matched by index, so positions [2, 7] with
        /// newIcons [5, 9] put id 5 at 2 and id 9 at 7. IndexOf returns the first match, so a
        /// repeated position always takes the first id.
        /// </summary>
        private AbstractAction ShowNewIconsAction(List<int> positions, List<int> newIcons)
        {
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() =>
            {
                _gameEngine.Reset();
                foreach (var p in positions)
                {
                    _gameEngine.SetCollapseItemIcon(p, newIcons[positions.IndexOf(p)]);
                }
            }));

            // Only fall rounds play the engine's show animation; shift rounds place the new icons
            // without it.
            if (group.CurrentRound.Type != "shiftCollapsingGroup")
            {
                actions.Add(_gameEngine.ShowIconsAnimationAction);
            }

            // Each new node moves from its collapse slot into the regular slot under the same id.
            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var p in positions)
                {
                    var icon = _gameEngine.GetCollapseIconByPosition(p);
                    _gameEngine.RemoveCollapseItemIcon(p, false);
                    _gameEngine.SetItemIcon(p, newIcons[positions.IndexOf(p)], new List<Node> {icon});
                }
            }));

            return new SequenceAction(actions);
        }

        private AbstractAction BuildCurrentRoundIconsAction()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                // The round type picks a sideways shift or a fall; a response without a collapsing
                // group gets an empty action.
                return group.CurrentRound.Type == "shiftCollapsingGroup"
                    ? BuildShiftCurrentIconsAction()
                    : BuildFallCurrentIconsAction();
            }

            return new EmptyIntervalAction();
        }

        private AbstractAction BuildShiftCurrentIconsAction()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                var actions = new List<AbstractAction>();
                var shiftedPositions = new List<int>();
                var newPositions = new List<int>();
                var shiftedIcons = new List<int>();
                var shiftedIconNodes = new Dictionary<int, Node>();

                int maxShiftIconDuration = 0;
                bool isShiftSoundChanged = false;

                // Setting this as the first step stops pending collapse anims from sending final.
                actions.Add(new FuncIntervalAction(() => _isIconShiftStarted = true));

                var collapsedPositions = GetCollapsePositions();

                // Walks from the last position down to 0, so icons nearer the end of the grid
                // start moving first.
                for (uint i = 0; i < _gameConfig.IconsCount; i++)
                {
                    var iconCurrentPosition = (int) (_gameConfig.IconsCount - 1 - i);

                    if (!collapsedPositions.Contains(iconCurrentPosition))
                    {
                        var icon = _gameEngine.GetIconByPosition(iconCurrentPosition);

                        if (icon?.StateMachine != null)
                        {
                            // Icons with no collapsed position on their shift side stay put and
                            // are not recorded.
                            var shiftValue = GetShiftValue(collapsedPositions, iconCurrentPosition);

                            if (shiftValue > 0)
                            {
                                shiftedPositions.Add(iconCurrentPosition);
                                shiftedIcons.Add(_gameEngine.GetIconIdByPosition(iconCurrentPosition));
                                shiftedIconNodes.Add(iconCurrentPosition, icon);
                                // The four collections are filled together, so a shared index
                                // links old position, icon id, node and new position.
                                newPositions.Add(CalculateNewShiftedPosition(iconCurrentPosition, shiftValue));

                                // The state id is the format applied to the shift count, for
                                // example shift 2 selects the state for 2; the longest such
                                // duration becomes the final wait.
                                var animState = icon.StateMachine.FindStateById(string.Format(_shiftStateFormat, shiftValue));
                                var currentDuration = (animState.EnterAction as AbstractIntervalAction).Duration;

                                if (currentDuration > maxShiftIconDuration)
                                {
                                    maxShiftIconDuration = currentDuration;
                                }

                                // The sound is stopped and restarted once, just before the first
                                // moving icon's event.
                                if (_shiftSound != null && !isShiftSoundChanged)
                                {
                                    actions.Add(new SequenceAction(new StopSoundAction(_shiftSound), new PlaySoundAction(_shiftSound)));
                                    isShiftSoundChanged = true;
                                }

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    icon.StateMachine.SendEvent(new ParamEvent<string>(string.Format(_shiftStateFormat, shiftValue)));
                                }));

                                // A stagger delay follows each moved icon except the one at the
                                // last index, which in this descending loop can only be the first
                                // visited.
                                if (iconCurrentPosition != (int)(_gameConfig.IconsCount - 1))
                                {
                                    var delay = _collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters.IconFallingStartDelay;
                                    actions.Add(new EmptyIntervalAction(delay));
                                }
                            }
                        }
                    }
                }

                // Raised right after the last move event is sent, while the moves may still be
                // running.
                actions.Add(new FuncIntervalAction(() =>
                {
                    _iconShiftFinished?.GetInvocationList().ForEach(i => i.DynamicInvoke());
                }));

                // The wait matches the longest shift state, so relocation happens after every move
                // animation ends.
                actions.Add(new EmptyIntervalAction(maxShiftIconDuration));
                actions.Add(new FuncIntervalAction(() =>
                {
                    // All old slots are cleared before any node is placed, so a node moving into a
                    // slot another icon just left is not removed afterwards. Nodes return to
                    // default and get a dirty transform so their moved position is redrawn.
                    foreach (var p in shiftedPositions)
                    {
                        _gameEngine.RemoveItemIcon(p, false, true);
                    }

                    foreach (var position in newPositions)
                    {
                        var index = newPositions.IndexOf(position);
                        var icon = shiftedIconNodes[shiftedPositions[index]];

                        icon.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        icon.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;

                        _gameEngine.SetItemIcon(position, shiftedIcons[index], new List<Node> {icon});
                    }
                }));

                return new ParallelAction(new SequenceAction(actions));
            }

            return new EmptyIntervalAction();
        }

        private AbstractAction BuildFallCurrentIconsAction()
        {
            if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
            {
                var actions = new List<AbstractAction>();
                var shiftedPositions = new List<int>();
                var newPositions = new List<int>();
                var shiftedIcons = new List<int>();
                var shiftedIconNodes = new Dictionary<int, Node>();

                int maxShiftIconDuration = 0;
                int totalDelayDuration = 0;
                bool isShiftSoundChanged = false;

                actions.Add(new FuncIntervalAction(() => _isIconShiftStarted = true));

                var collapsedPositions = GetCollapsePositions();

                // Walks from position 0 upward, so a stagger delay follows each moved icon except
                // one at the last index.
                for (uint i = 0; i < _gameConfig.IconsCount; i++)
                {
                    var iconCurrentPosition = (int)i;

                    if (!collapsedPositions.Contains(iconCurrentPosition))
                    {
                        var icon = _gameEngine.GetIconByPosition(iconCurrentPosition);

                        if (icon?.StateMachine != null)
                        {
                            // The fall count is the number of collapsed positions in the same reel
                            // on the fall side.
                            var shiftValue = GetFallValue(collapsedPositions, iconCurrentPosition);

                            if (shiftValue > 0)
                            {
                                shiftedPositions.Add(iconCurrentPosition);
                                shiftedIcons.Add(_gameEngine.GetIconIdByPosition(iconCurrentPosition));
                                shiftedIconNodes.Add(iconCurrentPosition, icon);
                                newPositions.Add(CalculateNewPosition(iconCurrentPosition, shiftValue));

                                var animState = icon.StateMachine.FindStateById(string.Format(_fallStateFormat, shiftValue));
                                var currentDuration = (animState.EnterAction as AbstractIntervalAction).Duration;

                                if (currentDuration > maxShiftIconDuration)
                                {
                                    maxShiftIconDuration = currentDuration;
                                }

                                if (_fallSound != null && !isShiftSoundChanged)
                                {
                                    actions.Add(new SequenceAction(new StopSoundAction(_fallSound), new PlaySoundAction(_fallSound)));
                                    isShiftSoundChanged = true;
                                }

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    icon.StateMachine.SendEvent(new ParamEvent<string>(string.Format(_fallStateFormat, shiftValue)));
                                }));

                                if (iconCurrentPosition != (int)(_gameConfig.IconsCount - 1))
                                {
                                    var delay = _collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters.IconFallingStartDelay;
                                    actions.Add(new EmptyIntervalAction(delay));
                                    // The delays are summed so the returned action lasts at least
                                    // the full stagger plus the longest fall.
                                    totalDelayDuration += delay;
                                }
                            }
                        }
                    }
                }

                actions.Add(new FuncIntervalAction(() =>
                {
                    _iconShiftFinished?.GetInvocationList().ForEach(i => i.DynamicInvoke());
                }));

                actions.Add(new EmptyIntervalAction(maxShiftIconDuration));
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var p in shiftedPositions)
                    {
                        _gameEngine.RemoveItemIcon(p, false, true);
                    }

                    foreach (var position in newPositions)
                    {
                        var index = newPositions.IndexOf(position);
                        var icon = shiftedIconNodes[shiftedPositions[index]];

                        // Unlike the shift path, no default event is sent before the node is
                        // placed.
                        icon.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;

                        _gameEngine.SetItemIcon(position, shiftedIcons[index], new List<Node> {icon});
                    }
                }));

                return new ParallelAction(
                    new EmptyIntervalAction(maxShiftIconDuration + totalDelayDuration),
                    new SequenceAction(actions)
                );
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// The hook is optional; without the provider each icon starts its anim at once.
        /// </summary>
        private AbstractAction BuildBeforeIconCollapseAction(int collapsePosition)
        {
            if (_additionalActionsProvider == null)
            {
                return new EmptyIntervalAction();
            }

            return _additionalActionsProvider.GetBeforeIconCollapseAction(collapsePosition);
        }

        private List<int> GetCollapsePositions()
        {
            // CrashRow groups take precedence: their Positions are the collapse positions, with a
            // null entry becoming 0 through GetValueOrDefault. Otherwise the response's win lines
            // are used if any, else the round's, and a response without a collapsing group gives
            // an empty list.
            var crashSymbols = GetCrashSymbols();
            if (crashSymbols != null && crashSymbols.Any())
            {
                return crashSymbols.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();
            }
            else
            {
                if (_gameStateMachine.CurrentResponse.AdditionalData is InternalCollapsingSpecGroup group)
                {
                    return _gameStateMachine.CurrentResponse.WinLines.Count > 0
                        ? _gameStateMachine.CurrentResponse.WinLines.GetPositions()
                        : (group.CurrentRound.WinLines ?? new List<Line>()).GetPositions();
                }
                else
                {
                    return new List<int>();
                }
            }
        }

        private List<SpecialSymbolGroup> GetCrashSymbols()
        {
            // Returns null when there is no collapsing group or no special symbol groups at the
            // chosen level.
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;
            List<SpecialSymbolGroup> crashSymbols = null;
            if (group != null)
            {
                // On the first pass, counter 0, crash rows come from the response itself; later
                // passes read Groups[counter - 1].
                if (group.CollapsingCounter == 0 && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    crashSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .Where(symbol => symbol.Type == "CrashRow").ToList();
                }
                else if (group.CollapsingCounter > 0 && group.Groups[group.CollapsingCounter - 1].SpecialSymbolGroups != null)
                {
                    crashSymbols = group.Groups[group.CollapsingCounter - 1].SpecialSymbolGroups
                        .Where(symbol => symbol.Type == "CrashRow").ToList();
                }
            }

            return crashSymbols;
        }

        private int GetShiftValue(List<int> collapsePositions, int position)
        {
            // Positions are laid out line by line, position = lineNumber * GroupsCount +
            // reelNumber. With GroupsCount 5, shift toward higher reels and collapsed [2, 4],
            // position 1 counts both and shifts by 2, and position 3 counts only 4 and shifts by
            // 1.
            var lineNumber = position / (int)_gameConfig.GroupsCount;
            var reelNumber = position % (int)_gameConfig.GroupsCount;

            return _shiftDirection
                ? collapsePositions.Count(p => p / (int)_gameConfig.GroupsCount == lineNumber && p % (int)_gameConfig.GroupsCount > reelNumber)
                : collapsePositions.Count(p => p / (int)_gameConfig.GroupsCount == lineNumber && p % (int)_gameConfig.GroupsCount < reelNumber);
        }

        private int GetFallValue(List<int> collapsePositions, int position)
        {
            var lineNumber = position / (int)_gameConfig.GroupsCount;
            var reelNumber = position % (int)_gameConfig.GroupsCount;

            return _shiftDirection
                ? collapsePositions.Count(p => p % (int)_gameConfig.GroupsCount == reelNumber && p / (int)_gameConfig.GroupsCount > lineNumber)
                : collapsePositions.Count(p => p % (int)_gameConfig.GroupsCount == reelNumber && p / (int)_gameConfig.GroupsCount < lineNumber);
        }

        private int CalculateNewShiftedPosition(int position, int shiftValue)
        {
            // Moves within the line, so with the example above 1 becomes 3 and 3 becomes 4.
            return _shiftDirection ? position + shiftValue : position - shiftValue;
        }

        private int CalculateNewPosition(int position, int shiftValue)
        {
            // Moves by whole lines, so falling 1 with GroupsCount 5 turns position 2 into 7.
            return (int) (_shiftDirection ? position + (shiftValue * _gameConfig.GroupsCount) : position - (shiftValue * _gameConfig.GroupsCount));
        }
    }
}
