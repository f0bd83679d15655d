/*
 * Builds and runs the animated collapse round of a reel game. It hooks into the game state
 * machine: entering the begin-collapse state prepares extra icon nodes, and entering the collapse
 * state builds a fresh action tree from the current response. That tree animates the collapsing
 * icons, either win-line cells or crash-row symbols, on a separate collapse layer. In parallel and
 * after a delay, it hides them and shifts the surviving icons into the gaps. Showing the new icons
 * waits for the engine's IconsHideFinished and this class's IconShiftFinished. A flag reset on
 * each begin-collapse entry and set when shifting starts stops late "final" icon states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using Solrivex.Machines.Slots.Config;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame
{
    /// <summary>
    /// Providing animation for collapse stage.
    /// </summary>
    public class AnimationGameCollapseAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// The cast requires the engine service to be a CollapseAnimationBasedGameEngine, or the
        /// constructor throws InvalidCastException; the same holds for the collapsing config cast.
        /// </summary>
        private readonly CollapseAnimationBasedGameEngine _gameEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IAnimationBasedGameConfig _gameConfig;
        private readonly CollapsingGameConfig _collapsingConfig;
        private readonly AdditionalCollapseActionsProvider _additionalActionsProvider;
        private readonly IReelSoundModel _reelSoundModel;
        private readonly IIconsSoundModel _iconsSoundModel;

        /// <summary>
        /// True moves icons to higher position indices by counting collapsed cells at higher line
        /// numbers in the same reel. False moves them to lower indices.
        /// </summary>
        private readonly bool _shiftDirection;
        /// <summary>
        /// True starts hiding after the longest collapse animation (see GetCollapseDuration). False
        /// uses the configured IconOutgoingStartDelay instead.
        /// </summary>
        private readonly bool _useIconCollapseDuration;
        /// <summary>
        /// Extra wait added to the collapse duration only when crash-row symbols are present.
        /// </summary>
        private readonly int _crashSymbolAnimDuration;
        /// <summary>
        /// Composite format whose {0} receives the number of rows an icon moves; the result must
        /// name a state in each shifted icon's state machine.
        /// </summary>
        private readonly string _shiftStateFormat;
        private readonly string _hideIconAnimName;
        private readonly string _hideIconSound;
        /// <summary>
        /// Stays null when no shift sound name is given, and the shift then plays no sound.
        /// </summary>
        private readonly ISoundInstance _shiftSound;

        /// <summary>
        /// Serializes subscription changes to the IconShiftFinished handler list.
        /// </summary>
        private readonly object _hideLock = new object();
        /// <summary>
        /// Reset on every BeginCollapseState entry and set true as the first step of the shift
        /// sequence. The icon animation checks it so an icon does not get "final" once shifting has
        /// begun.
        /// </summary>
        private bool _isIconShiftStarted = false;

        /// <summary>
        /// Backing delegate, raised from the shift sequence by invoking each handler in turn.
        /// </summary>
        private Action _iconShiftFinished;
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

        /// <summary>
        /// Resolves the state machine, sound models, configs, engine and an optional extra-actions
        /// provider from the container, then wires this instance into the collapse states.
        /// </summary>
        public AnimationGameCollapseAnimationProvider(ServiceContainer container, string shiftStateFormat, string hideIconAnimName, string hideIconSound,
            string shiftIconsSound, bool shiftDirection = true, bool useIconCollapseDuration = true, int crashSymbolAnimDuration = 0)
            : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            _collapsingConfig = (CollapsingGameConfig)container.GetService<IGameConfigProvider>().GameConfig;
            _gameConfig = Container.GetService<IAnimationBasedGameConfigProvider>().GameConfig;
            _gameEngine = (CollapseAnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _additionalActionsProvider = container.GetService<AdditionalCollapseActionsProvider>();

            _shiftStateFormat = shiftStateFormat;
            _shiftDirection = shiftDirection;
            _hideIconAnimName = hideIconAnimName;
            _hideIconSound = hideIconSound;

            _useIconCollapseDuration = useIconCollapseDuration;
            _crashSymbolAnimDuration = crashSymbolAnimDuration;

            // The shift sound is resolved only for a non-empty name, which keeps _shiftSound null
            // otherwise.
            if (!string.IsNullOrEmpty(shiftIconsSound))
            {
                _shiftSound = _reelSoundModel.GetSoundInstance(shiftIconsSound);
            }

            // BuildAdditionalIcons runs before any enter action already set on the state, so the
            // needed icon nodes exist first. A zero-length action is used when none was set.
            _gameStateMachine.BeginCollapseState.EnterAction =
                new SequenceAction(new FuncIntervalAction(BuildAdditionalIcons, true),
                                    _gameStateMachine.BeginCollapseState.EnterAction ?? new EmptyIntervalAction(0));

            _gameStateMachine.BeginCollapseState.Entered += () => _isIconShiftStarted = false;
            // LazyAction takes a factory, so the tree is built from the response current at entry,
            // not at construction.
            _gameStateMachine.CollapseState.EnterAction = new LazyAction(BuildTotalCollapseAction);
        }

        /// <summary>
        /// Branch one runs the collapse animation alongside a delayed hide, which is itself
        /// alongside a further delayed shift. Branch two waits for both finish events and then
        /// shows the new icons. Builder order matters here: BuildShowNewIconsAction overwrites the
        /// response's WinLines, so it must be evaluated after the collapse and shift builders have
        /// read positions.
        /// </summary>
        private AbstractAction BuildTotalCollapseAction()
        {
            return new ParallelAction(
                            new ParallelAction(
                                BuildCollapseAction(),
                                new SequenceAction(
                                    new EmptyIntervalAction(_useIconCollapseDuration ? GetCollapseDuration() : _collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters.IconOutgoingStartDelay),
                                    new ParallelAction(
                                        _gameEngine.HideIconsAnimationAction,
                                        new SequenceAction(
                                            new EmptyIntervalAction(_collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters.IconShiftStartDelay),
                                            BuildShiftCurrentIconsAction())))),
                            new SequenceAction(
                                new ParallelAction(
                                    new WaitForAction(_gameEngine, "IconsHideFinished"),
                                    new WaitForAction(this, "IconShiftFinished")),
                                BuildShowNewIconsAction()));
        }

        /// <summary>
        /// Counts how often each icon id appears in the round's new reels and asks the engine to
        /// have that many nodes. For example, NewReels [3, 5, 3] gives CreateIconsIfNeeded(3, 2)
        /// and CreateIconsIfNeeded(5, 1). It does nothing when AdditionalData is not an
        /// InternalCollapsingSpecGroup.
        /// </summary>
        private void BuildAdditionalIcons()
        {
            var collapsingGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (collapsingGroup != null)
            {
                var groupedNewRespins = collapsingGroup.CurrentRound.NewReels.GroupBy(i => i)
                    .Select(i => new KeyValuePair<int, int>(i.Key, i.Count()))
                    .ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

                foreach (var item in groupedNewRespins)
                {
                    _gameEngine.CreateIconsIfNeeded(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Takes the longest "anim" state duration among the collapse positions on the main icon
        /// layer, adds the crash duration if crash symbols exist, and subtracts 200. For example, a
        /// longest anim of 1200 with crash duration 500 gives 1500. Max throws on an empty position
        /// list, so at least one collapse position is required.
        /// </summary>
        private int GetCollapseDuration()
        {
            var collapsePositions = GetCollapsePositions();
            var collapseDuration = collapsePositions.Max(p => GetIconAnimDuration(p, "anim"));

            var crashSymobls = GetCrashSymbols();
            if (crashSymobls != null && crashSymobls.Any())
            {
                collapseDuration += _crashSymbolAnimDuration;
            }

            return collapseDuration - 200;
        }

        /// <summary>
        /// Runs four steps in sequence. First it resets the engine and shows the collapse layer.
        /// Next it moves each collapsing icon onto that layer and plays its animation (crash or
        /// normal) together with the win-line sound. Last it sends the hide events and the hide
        /// sound.
        /// </summary>
        private AbstractAction BuildCollapseAction()
        {
            var collapsePositions = GetCollapsePositions();

            List<AbstractAction> firstParallelActionsList = collapsePositions.Select(BuildChangePlaceholderAction).ToList();

            var secondNormalAnimationsActionList = new List<AbstractAction>();

            var thirdHideSoundActionList = new List<AbstractAction>();

            var crashSymbols = GetCrashSymbols();
            if (crashSymbols != null && crashSymbols.Any())
            {
                // Crash symbols' previous positions are removed from the list, which holds their
                // current positions. What remains is removed from the collapse layer in bulk once
                // the crash animations end. A null entry maps to position 0 through
                // GetValueOrDefault, and List.Remove drops only the first match.
                var crashPositions = crashSymbols.SelectMany(s => s.PreviousPositions.Select(p => p.GetValueOrDefault()));
                crashPositions.ForEach(p => collapsePositions.Remove(p));

                secondNormalAnimationsActionList.Add(new SequenceAction(
                    new ParallelAction(crashSymbols.SelectMany(
                        s => s.PreviousPositions.Select(p => p.GetValueOrDefault()).Select(BuildCrashIconAnimationAction)).ToList()),
                    new FuncIntervalAction(() => collapsePositions.ForEach(p => _gameEngine.RemoveCollapseItemIcon(p, true)), true)
                ));
            }
            else
            {
                // Only the non-crash path animates and hides each position individually; the crash
                // path adds no per-icon hide actions.
                secondNormalAnimationsActionList.AddRange(collapsePositions.Select(BuildIconAnimationAction));
                thirdHideSoundActionList.AddRange(collapsePositions.Select(BuildIconHideAction));
            }

            secondNormalAnimationsActionList.Add(BuildWinLinesSoundAction());

            // Stop before Play restarts the hide sound if it is still playing from an earlier
            // round.
            thirdHideSoundActionList.Add(new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrEmpty(_hideIconSound))
                {
                    var hideSoundInstance = _reelSoundModel.GetSoundInstance(_hideIconSound);
                    hideSoundInstance.Stop(string.Empty);
                    hideSoundInstance.Play(string.Empty);
                }
            }, true));

            // Reset and ShowCollapseIcons run first so the placeholder swaps land on a cleared
            // collapse layer.
            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _gameEngine.Reset();
                    _gameEngine.ShowCollapseIcons();
                }, true),
                new ParallelAction(firstParallelActionsList), 
                new ParallelAction(secondNormalAnimationsActionList),
                new ParallelAction(thirdHideSoundActionList));
        }

        /// <summary>
        /// Prefers the response's own win lines when non-empty, otherwise the current round's. With
        /// neither, or without a collapsing group, it returns a zero-length action.
        /// </summary>
        private AbstractAction BuildWinLinesSoundAction()
        {
            var collapsingGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (collapsingGroup != null)
            {
                var winLines = _gameStateMachine.CurrentResponse.WinLines.Count > 0
                        ? _gameStateMachine.CurrentResponse.WinLines
                        : collapsingGroup.CurrentRound.WinLines ??
                            new List<Line>();
                if (winLines != null && winLines.Any())
                {
                    return new AllWinLinesSoundAction(Container, winLines);
                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Captures the node from the main layer before removing it there, then re-registers the
        /// same node on the collapse layer under the symbol id cached for that position.
        /// </summary>
        private AbstractAction BuildChangePlaceholderAction(int position)
        {
            return new FuncIntervalAction(() =>
            {
                var iconNode = _gameEngine.GetIconByPosition(position);

                _gameEngine.RemoveItemIcon(position, false, true);
                _gameEngine.SetCollapseItemIcon(position, _gameEngine.SymbolPositionCache[position],
                    new List<Node> { iconNode });
            }, true);
        }

        /// <summary>
        /// Runs the optional before-collapse action, sends "anim", waits that state's duration on
        /// the collapse-layer icon, then sends "final". "final" is skipped if the shift has already
        /// started. Wrapping in LazyAction reads the duration when the action runs, after the icon
        /// has been moved to the collapse layer.
        /// </summary>
        private AbstractAction BuildIconAnimationAction(int position)
        {
            return new LazyAction(() => new SequenceAction(
                BuildBeforeIconCollapseAction(position),
                new FuncIntervalAction(() =>
                {
                    var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                    if (iconNode != null && iconNode.StateMachine != null)
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }
                }, true),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "anim")),
                new FuncIntervalAction(() =>
                {
                    var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                    if (iconNode != null && iconNode.StateMachine != null && !_isIconShiftStarted)
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>("final"));
                    }
                }, true)));
        }

        /// <summary>
        /// Sends the configured hide state to the collapse-layer icon; with no hide name configured
        /// it does nothing.
        /// </summary>
        private AbstractAction BuildIconHideAction(int position)
        {
            return new LazyAction(() => new FuncIntervalAction(() =>
            {
                if (!string.IsNullOrEmpty(_hideIconAnimName))
                {
                    var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                    if (iconNode != null && iconNode.StateMachine != null)
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>(_hideIconAnimName));
                    }
                }
            }, true));
        }

        /// <summary>
        /// Plays "anim" with the icon's own sound, waits its duration, switches to "crash", then
        /// waits the crash duration minus 700. For example, a 1000 crash state leaves a 300 wait.
        /// </summary>
        private AbstractAction BuildCrashIconAnimationAction(int position)
        {
            return new LazyAction(() => new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                    if (iconNode != null && iconNode.StateMachine != null)
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        
                        var iconSound = _iconsSoundModel.GetIconSound(_gameEngine.GetIconIdByPosition(position));
                        iconSound.Stop(string.Empty);
                        iconSound.Play(string.Empty);
                    }
                }, true),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "anim")),
                new FuncIntervalAction(() =>
                {
                    var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                    if (iconNode != null && iconNode.StateMachine != null)
                    {
                        iconNode.StateMachine.SendEvent(new ParamEvent<string>("crash"));
                    }
                }, true),
                new EmptyIntervalAction(GetCollapseIconAnimDuration(position, "crash") - 700)
                ));
        }

        /// <summary>
        /// Reads a state's length from the duration of its interval enter action on the main-layer
        /// icon; a missing state or empty name yields 0.
        /// </summary>
        private int GetIconAnimDuration(int position, string animName)
        {
            if (string.IsNullOrEmpty(animName))
            {
                return 0;
            }

            var icon = _gameEngine.GetIconByPosition(position);
            var anim = icon.StateMachine.FindStateById(animName);

            return anim != null ? (anim.EnterAction as AbstractIntervalAction).Duration : 0;
        }

        /// <summary>
        /// Same lookup as GetIconAnimDuration, but on the collapse-layer icon at that position.
        /// </summary>
        private int GetCollapseIconAnimDuration(int position, string animName)
        {
            if (string.IsNullOrEmpty(animName))
            {
                return 0;
            }

            var icon = _gameEngine.GetCollapseIconByPosition(position);
            var anim = icon.StateMachine.FindStateById(animName);

            return anim != null ? (anim.EnterAction as AbstractIntervalAction).Duration : 0;
        }

        /// <summary>
        /// Copies the round's win lines into the response at build time, so later reads of WinLines
        /// see this round's lines. The CollapsingCounter increment happens only after the new icons
        /// are shown, and it moves GetCrashSymbols on to the next group.
        /// </summary>
        private AbstractAction BuildShowNewIconsAction()
        {
            var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (group != null)
            {
                var allNewShowActions = new List<AbstractAction>();

                _gameStateMachine.CurrentResponse.WinLines = group.CurrentRound.WinLines ?? new List<Line>();

                allNewShowActions.Add(ShowNewIconsAction(group.CurrentRound.Positions, group.CurrentRound.NewReels));
                allNewShowActions.Add(new FuncIntervalAction(() => ++group.CollapsingCounter, true));

                return new SequenceAction(allNewShowActions);
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// positions and newIcons are parallel lists: the icon for positions[i] is newIcons[i],
        /// found via IndexOf. With duplicate positions, every copy gets the first occurrence's
        /// icon. The icons are set on the collapse layer, animated in, then moved with the same
        /// nodes onto the main layer.
        /// </summary>
        private AbstractAction ShowNewIconsAction(List<int> positions, List<int> newIcons)
        {
            return new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            _gameEngine.Reset();
                            foreach (int position in positions)
                            {
                                _gameEngine.SetCollapseItemIcon(position, newIcons[positions.IndexOf(position)]);
                            }
                        }, true),
                        _gameEngine.ShowIconsAnimationAction,
                        new FuncIntervalAction(() =>
                        {
                            foreach (int position in positions)
                            {
                                var iconNode = _gameEngine.GetCollapseIconByPosition(position);
                                _gameEngine.RemoveCollapseItemIcon(position, false);
                                _gameEngine.SetItemIcon(position, newIcons[positions.IndexOf(position)],
                                    new List<Node> { iconNode });
                            }
                        }, true));
        }

        /// <summary>
        /// For each surviving icon that has collapsed cells past it in its reel, this records its
        /// old position, id, node and target. It then sends the shift state for the distance and
        /// inserts the falling delay between icons. Finally it moves all shifted icons on the main
        /// layer.
        /// </summary>
        private AbstractAction BuildShiftCurrentIconsAction()
        {
            var collapsingGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (collapsingGroup != null)
            {
                var shiftActionsList = new List<AbstractAction>();

                var shiftedPositions = new List<int>();
                var newPositions = new List<int>();
                var shiftedIcons = new List<int>();
                var shiftedIconNodes = new Dictionary<int, Node>();

                var maxDuration = 0;
                var sumDuration = 0;

                var isSoundStarted = false;

                // This flag is set as the first step so any icon animation still running skips its
                // "final" state.
                shiftActionsList.Add(new FuncIntervalAction(() => _isIconShiftStarted = true, true));

                var collapsePositions = GetCollapsePositions();
                for (uint i = 0; i < _gameConfig.IconsCount; ++i)
                {
                    // if shift direction is true that means icons going down so first progress last icons
                    var position = (int)(_shiftDirection ? _gameConfig.IconsCount - 1 - i : i);

                    if (!collapsePositions.Contains(position))
                    {
                        Node icon = _gameEngine.GetIconByPosition(position);

                        if (icon != null && icon.StateMachine != null)
                        {
                            var shiftValue = GetShiftValue(collapsePositions, position);
                            if (shiftValue > 0)
                            {
                                shiftedPositions.Add(position);
                                shiftedIcons.Add(_gameEngine.GetIconIdByPosition(position));
                                shiftedIconNodes.Add(position, icon);
                                newPositions.Add(CalculateNewPosition(position, shiftValue));

                                // maxDuration tracks the longest shift state so the final move
                                // waits until every shift animation is done.
                                var duration = (icon.StateMachine.FindStateById(string.Format(_shiftStateFormat, shiftValue)).EnterAction as AbstractIntervalAction).Duration;
                                if (duration > maxDuration)
                                {
                                    maxDuration = duration;
                                }

                                // The shift sound is queued only once, before the first shifted
                                // icon.
                                if (_shiftSound != null && !isSoundStarted)
                                {
                                    shiftActionsList.Add(new SequenceAction(
                                        new StopSoundAction(_shiftSound),
                                        new PlaySoundAction(_shiftSound)));

                                    isSoundStarted = true;
                                }

                                shiftActionsList.Add(new FuncIntervalAction(() => icon.StateMachine.SendEvent(new ParamEvent<string>(string.Format(_shiftStateFormat, shiftValue))), true));

                                // The falling delay is skipped only for the last position index,
                                // which is processed first when shifting downward.
                                if (position != _gameConfig.IconsCount - 1) // last icon doesn't have any additional offset
                                {
                                    var delay = _collapsingConfig.RegularSpinCollapsingConfig.CollapsingParameters.IconFallingStartDelay;
                                    shiftActionsList.Add(new EmptyIntervalAction(delay));
                                    sumDuration += delay;
                                }
                            }
                        }
                    }
                }

                // Raised after all shift events and delays have been sent, but before the
                // maxDuration wait, so the new-icons branch may begin while shift animations are
                // still playing.
                shiftActionsList.Add(new FuncIntervalAction(() =>
                {
                    _iconShiftFinished?.GetInvocationList().ForEach(i => i.DynamicInvoke());
                }, true));

                shiftActionsList.Add(new EmptyIntervalAction(maxDuration));

                // All old positions are removed before any icon is set, so an icon moving into a
                // cell another shifted icon is leaving is not cleared afterwards.
                shiftActionsList.Add(new FuncIntervalAction(() =>
                {
                    foreach (var position in shiftedPositions)
                    {
                        _gameEngine.RemoveItemIcon(position, false, true);
                    }

                    foreach (var newPosition in newPositions)
                    {
                        var index = newPositions.IndexOf(newPosition);

                        var icon = shiftedIconNodes[shiftedPositions[index]];
                        // Sets the transform dirty flag on the reused node so its transform is
                        // recomputed for the new cell.
                        icon.TransformModel.Dirty |= TransformModel.DirtyFlags.Transform;

                        _gameEngine.SetItemIcon(newPosition, shiftedIcons[index], new List<Node> { icon });
                    }

                }, true));

                // The parallel empty action makes the shift last at least maxDuration plus all
                // falling delays.
                return new ParallelAction(new EmptyIntervalAction(maxDuration + sumDuration), new SequenceAction(shiftActionsList));
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Without a registered extra-actions provider, this is a zero-length action.
        /// </summary>
        private AbstractAction BuildBeforeIconCollapseAction(int collapsePosition)
        {
            if (_additionalActionsProvider == null)
            {
                return new EmptyIntervalAction(0);
            }

            return _additionalActionsProvider.GetBeforeIconCollapseAction(collapsePosition);
        }

        /// <summary>
        /// Crash-row symbols take priority: their current positions are the collapse set. Otherwise
        /// the response's win lines are used if non-empty, then the round's, and with no collapsing
        /// group the list is empty.
        /// </summary>
        private List<int> GetCollapsePositions()
        {
            var crashSymbols = GetCrashSymbols();
            if (crashSymbols != null && crashSymbols.Any())
            {
                var crashPositions =
                    crashSymbols.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault()))
                        .ToList();

                return crashPositions;
            }


            var collapsingGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            if (collapsingGroup != null)
            {
                return _gameStateMachine.CurrentResponse.WinLines.Count > 0 ?
                    _gameStateMachine.CurrentResponse.WinLines.GetPositions() :
                    (collapsingGroup.CurrentRound.WinLines ?? new List<Line>()).GetPositions();
            }

            return new List<int>();
        }

        /// <summary>
        /// Round 0 reads crash rows from the response itself. A later round n reads them from
        /// Groups[n - 1], so counter 2 reads Groups[1]. It returns null without a collapsing group
        /// or when the chosen source list is null.
        /// </summary>
        private List<SpecialSymbolGroup> GetCrashSymbols()
        {
            var crashingGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalCollapsingSpecGroup;

            List<SpecialSymbolGroup> symbols = null;
            if (crashingGroup != null)
            {
                if (crashingGroup.CollapsingCounter == 0 && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    symbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .Where(symbol => symbol.Type == "CrashRow").ToList();
                }
                else if (crashingGroup.CollapsingCounter > 0 && crashingGroup.Groups[crashingGroup.CollapsingCounter - 1].SpecialSymbolGroups != null)
                {
                    symbols = crashingGroup.Groups[crashingGroup.CollapsingCounter - 1].SpecialSymbolGroups
                        .Where(symbol => symbol.Type == "CrashRow").ToList();
                }
            }

            return symbols;
        }

        /// <summary>
        /// Positions are row-major with GroupsCount cells per line. The result counts collapsed
        /// cells in the same reel on later lines (downward) or earlier lines (upward).
        /// </summary>
        private int GetShiftValue(List<int> collapsePositions, int position)
        {
            var lineNumber = position / _gameConfig.GroupsCount;
            var reelNumber = position % _gameConfig.GroupsCount;

            return _shiftDirection
                       ? collapsePositions.Count(p => p % _gameConfig.GroupsCount == reelNumber && p / _gameConfig.GroupsCount > lineNumber)
                       : collapsePositions.Count(p => p % _gameConfig.GroupsCount == reelNumber && p / _gameConfig.GroupsCount < lineNumber);
        }

        /// <summary>
        /// The result stays in the same reel, moved by whole lines.
        /// </summary>
        private int CalculateNewPosition(int position, int shiftValue)
        {
            return (int)(_shiftDirection
                             ?
                                 // icon updated position = position +shiftValue * number of icons;
                                 position + shiftValue * _gameConfig.GroupsCount
                             :
                                 // icon updated position = position - shiftValue * number of icons;
                                 position - shiftValue * _gameConfig.GroupsCount);
        }
    }
}
