/*
 * Builds, for one winning line, the interval actions that animate it, play and stop its icon
 * sounds and show an optional win movie, and exposes them as properties for a caller to run.
 * CreateActions clears most action properties and then calls the subclass's
 * CreateAnimationActions, the sound builders and the movie builder in that order. Sound choice
 * takes one of two paths. One uses a custom priority table, where the smallest priority value
 * among the line's icons wins; the other is keyed on the line's symbol. Pausing and resuming
 * background music is shared by both sound paths and the movie, and is gated by constructor flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponents;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public abstract class BaseWinLineActionProvider : IWinLineActionProvider
    {

        private readonly WinMovieSceneProvider _winMovieSceneProvider;
        private readonly Node _gameNode;
        protected readonly IReelSoundModel _reelSoundModel;
        private readonly BaseSlotSoundController _slotSoundController;
        protected readonly IIconsSoundModel _iconSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly SlotSession _slotSession;
        /// <summary>
        /// Maps a sound icon id to its priority, where smaller values win. When set, the
        /// custom-priority path is used; null selects the regular path.
        /// </summary>
        protected readonly Dictionary<int, int> _iconsSoundPriority;
        private readonly bool _playIconSoundsWithStateMachine;
        private readonly bool _pauseBackSoundOnWinLines;
        protected readonly Node _animStates;
        /// <summary>
        /// Maps an icon id to the id whose sound is actually played or stopped; ids missing from it
        /// use their own sound.
        /// </summary>
        protected readonly Dictionary<int, int> _substituteIconSound;
        /// <summary>
        /// When non-null, background music pauses only if a win involves one of these icon ids;
        /// null lets any win pause it.
        /// </summary>
        private readonly List<int> _pauseBackSoundIconsIdsList;
        private readonly ServiceContainer _container;

        protected readonly reelengine.pcl.src.GameComponents.ISlotGameEngine zio;

        public AbstractIntervalAction WinLineAnimationAction { get; protected set; }
        public AbstractIntervalAction ExtraWinLineAnimationAction { get; protected set; }
        public AbstractIntervalAction WinLineStopAnimationAction { get; protected set; }

        public AbstractIntervalAction WinLineRegularSoundAction { get; protected set; }
        public AbstractIntervalAction WinLineWildSoundAction { get; protected set; }
        public AbstractIntervalAction WinLineStopSoundAction { get; protected set; }

        /// <summary>
        /// Symbol ids whose icon sounds still play during fast auto or free spins; null means no
        /// exceptions.
        /// </summary>
        protected List<int> _uncutAnimationIds;

        public AbstractIntervalAction WinMovieSceneAction { get; protected set; }
        public AbstractIntervalAction StopWinMoviesceneAction { get; protected set; }

        /// <summary>
        /// Priority value of the chosen custom sound; -1 when the regular path ran or no icon on
        /// the line had a prioritised sound.
        /// </summary>
        public int WinLineSoundPriority { get; protected set; }
        public int AnimationDuration { get; protected set; }
        public int ExtraAnimationDuration { get; protected set; }

        public int SoundId { get; protected set; }

        /// <summary>
        /// Subclasses set the animation properties here; it runs before the sound and movie
        /// builders in CreateActions.
        /// </summary>
        protected abstract void CreateAnimationActions(Line winLine, string animName = "anim");

        /// <summary>
        /// Resolves all shared services from the container up front, so each one must be registered
        /// before construction. Of these, only the win movie provider and the sound controller are
        /// null-checked when used.
        /// </summary>
        protected BaseWinLineActionProvider(ServiceContainer container, Dictionary<int, int> iconsSoundPriority, 
            Dictionary<int, int> substituteIconSound, bool playIconSoundsWithStateMachine, bool pauseBackSoundOnWinLines,
            List<int> pauseBackSoundIconsIdsList, List<int> uncutAnimationIds = null)
        {
            _container = container;
            _winMovieSceneProvider = container.GetService<WinMovieSceneProvider>();
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            zio = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;

            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _slotSession = container.GetService<SlotSession>();

            _iconsSoundPriority = iconsSoundPriority;
            _substituteIconSound = substituteIconSound;
            _playIconSoundsWithStateMachine = playIconSoundsWithStateMachine;
            _pauseBackSoundOnWinLines = pauseBackSoundOnWinLines;
            _pauseBackSoundIconsIdsList = pauseBackSoundIconsIdsList;
            _animStates = _gameNode.FindById("statesAnim");

            _uncutAnimationIds = uncutAnimationIds;
        }

        /// <summary>
        /// Resets the previous line's actions before rebuilding, because each builder assigns
        /// properties only on its success paths; without the reset, a line with no sound or movie
        /// would keep the last line's actions.
        /// </summary>
        public virtual void CreateActions(Line winLine, string animName = "anim")
        {
            WinLineAnimationAction = null;
            WinLineStopAnimationAction = null;

            WinLineRegularSoundAction = null;
            WinLineWildSoundAction = null;
            WinLineStopSoundAction = null;

            WinMovieSceneAction = null;
            StopWinMoviesceneAction = null;

            CreateAnimationActions(winLine, animName);
            CreateSoundActions(winLine);
            CreateWinMovieActions(winLine.WinName, animName);
        }

        /// <summary>
        /// Builds the movie pair only when a provider exists, the line has a win name, the scene is
        /// found and it has a root node; otherwise both movie properties stay null.
        /// </summary>
        private void CreateWinMovieActions(string winName, string animName = "anim")
        {
            if(_winMovieSceneProvider != null && !string.IsNullOrEmpty(winName))
            {
                var movieScene = _winMovieSceneProvider.GetWinMovieScene(winName);
                if(movieScene != null)
                {
                    var rootNode = movieScene.FindById("root");
                    if(rootNode != null)
                    {
                        // The hold time is the Duration of the enter action of the state named
                        // animName, so the sequence lasts as long as that state's entry animation.
                        var duration = ((rootNode.StateMachine.FindStateById(animName).EnterAction) as AbstractIntervalAction).Duration;
                        // Attaches the scene under contestMovingNode, triggers the state and
                        // pauses background music, then waits for the animation's duration before
                        // completing.
                        WinMovieSceneAction = new SequenceIntervalAction(
                            new FuncIntervalAction(() => _gameNode.FindById("contestMovingNode").AddChild(movieScene), 
                                                   doActionOnEnd: true),
                            new FuncIntervalAction(() => rootNode.StateMachine.SendEvent(new ParamEvent<string>(animName)), 
                                                   doActionOnEnd: true),
                            new FuncIntervalAction(() => PauseBackgroundSound(), doActionOnEnd: true),
                            new EmptyIntervalAction(duration)
                            );

                        // Reverses the show: it returns the root to its default state, resumes
                        // background music and detaches the scene from the same parent.
                        StopWinMoviesceneAction = new SequenceIntervalAction(
                            new FuncIntervalAction(() => rootNode.StateMachine.SendEvent(new ParamEvent<string>("default")), 
                                                   doActionOnEnd: true),
                            new FuncIntervalAction(PlayBackgroundSound, doActionOnEnd: true),
                            new FuncIntervalAction(() => _gameNode.FindById("contestMovingNode").RemoveChild(movieScene), 
                                                   doActionOnEnd: true)
                            );
                    }
                }
            }
        }

        protected virtual void CreateSoundActions(Line winLine)
        {
            var gameStateMachine = _container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var gameTimeAccelerationProvider = _container.GetService<GameTimeAccelerationProvider>();
            var symbolId = winLine.SymbolId;
            // Icon sounds are skipped entirely when fast spins are on during auto or free spins,
            // unless the line's symbol is in the uncut list or the icon sound model is the
            // free-fall one. The sound properties then keep the nulls set by CreateActions.
            if (gameTimeAccelerationProvider.IsFastSpinsActive &&
                (gameStateMachine.IsAutoSpins || gameStateMachine.CurrentResponse.IsFreeSpins) &&
                (_uncutAnimationIds == null || !_uncutAnimationIds.Contains(symbolId)) &&
                !(_iconSoundModel is FreeFallIconSoundModel))
            {
                // disable icons sounds in fast spins
                return;
            }

            if (_iconsSoundPriority != null)
            {
                CreateSoundActionsUsingCustomPriority(winLine);
            }
            else
            {
                WinLineSoundPriority = -1;
                CreateSoundActionsUsingRegularPriority(winLine);
            }
        }

        /// <summary>
        /// Scans every icon on the line and normalises its first sound id. It keeps the smallest
        /// priority value among ids that both have a sound and a priority entry.
        /// </summary>
        protected virtual void CreateSoundActionsUsingCustomPriority(Line winLine)
        {
            int highestPriority = -1;
            List<int> drawIds = new List<int>();
            foreach (var i in winLine.IconsIndexes)
            {
                List<int> soundIds = zio.GetSoundIconIds(i);
                if (soundIds != null && soundIds.Any())
                {
                    var soundId = soundIds.FirstOrDefault();
                    // Ids above 100 are rounded down to their hundred, e.g. 237 becomes 200 and
                    // 105 becomes 100; 100 and lower stay unchanged.
                    if (soundId > 100)
                    {
                        soundId = soundId - soundId % 100;
                    }
                    drawIds.Add(soundId);
                    if (_iconSoundModel.HasSound(soundId) && _iconsSoundPriority.ContainsKey(soundId))
                    {
                        if(highestPriority < 0 || _iconsSoundPriority[soundId] < highestPriority)
                        {
                            highestPriority = _iconsSoundPriority[soundId];
                        }
                    }
                }
            }

            // Selects every table id drawn on the line that has the winning priority, so ties play
            // together. Example: drawn {200, 300} with priorities 200:2 and 300:1 gives priority 1
            // and ids [300]. If nothing matched, only entries valued -1 are selected.
            var soundIconIds = _iconsSoundPriority.
                                    Where(i => drawIds.Contains(i.Key) && i.Value == highestPriority).
                                    Select(i => i.Key).ToList();

            WinLineSoundPriority = highestPriority;

            // Cleared here as well, so the sound actions are empty when no id qualifies, even if
            // this method runs outside CreateActions; the wild sound property is not assigned on
            // this path.
            WinLineRegularSoundAction = null;
            WinLineWildSoundAction = null;
            WinLineStopSoundAction = null;

            if (soundIconIds.Any())
            {
                // All chosen icon sounds start in parallel with the background pause, which
                // receives the chosen ids so the pause-list filter can match them.
                var soundActions = soundIconIds.Select(id => new FuncIntervalAction(() => PlayIconSound(id), false)).
                    ToList<AbstractIntervalAction>();
                soundActions.Add(new FuncIntervalAction(() => PauseBackgroundSound(soundIconIds.ToArray()),
                                                        doActionOnEnd: true));
                WinLineRegularSoundAction = new ParallelIntervalAction(soundActions);

                var stopSoundActions = soundIconIds.Select(id => new FuncIntervalAction(() => StopIconSound(id), false)).
                    ToList<AbstractIntervalAction>();
                stopSoundActions.Add(new FuncIntervalAction(PlayBackgroundSound, doActionOnEnd: true));
                WinLineStopSoundAction = new SequenceIntervalAction(stopSoundActions);
            }
        }

        /// <summary>
        /// Returns the mapped id when the substitute table has one, else the id unchanged; a null
        /// table means no substitution.
        /// </summary>
        private int SubstituteSoundId(int sourceId)
        {
            if(_substituteIconSound != null && _substituteIconSound.ContainsKey(sourceId))
            {
                return _substituteIconSound[sourceId];
            }
            else
            {
                return sourceId;
            }
        }

        /// <summary>
        /// Uses the line's symbol id for the sound, not each icon's id; the icon loop only needs
        /// some icon to report sound ids. With an icon sound for the symbol, it plays that and
        /// leaves the loop at the first such icon. Without one, it falls back to the reel model's
        /// generic win sound.
        /// </summary>
        protected virtual void CreateSoundActionsUsingRegularPriority(Line winLine)
        {
            var wildSymbolsIds = _slotSession.MachinesInfo.Symbols.Where(s => s.Type == "wild" || s.Type == "alternativeWild").Select(s => s.Id).ToList();
            foreach (var i in winLine.IconsIndexes)
            {
                List<int> soundIds = zio.GetSoundIconIds(i);
                if (soundIds != null && soundIds.Any())
                {
                    var drawId = winLine.SymbolId;
                    if (_iconSoundModel.HasSound(drawId))
                    {

                        var regularSoundSequence = new SequenceIntervalAction(
                                new FuncIntervalAction(() => PauseBackgroundSound(drawId), doActionOnEnd: true),
                                new FuncIntervalAction(() => PlayIconSound(drawId), false)
                        );

                        WinLineStopSoundAction = new SequenceIntervalAction(
                                new FuncIntervalAction(PlayBackgroundSound, doActionOnEnd: true),
                                new FuncIntervalAction(() => StopIconSound(drawId), false)  
                            );

                        SoundId = drawId;
                        WinLineRegularSoundAction = regularSoundSequence;
                        break;
                    }
                    else
                    {
                        var regularSoundSequence = new SequenceIntervalAction(
                                new FuncIntervalAction(() => PauseBackgroundSound(drawId), doActionOnEnd: true),
                                new FuncIntervalAction(() => _reelSoundModel.WinSound.Play(""), false)
                        );

                        WinLineStopSoundAction = new SequenceIntervalAction(
                                new FuncIntervalAction(PlayBackgroundSound, doActionOnEnd: true),
                                new FuncIntervalAction(() => _reelSoundModel.WinSound.Stop(""), false)
                            );

                        SoundId = drawId;
                        WinLineRegularSoundAction = regularSoundSequence;
                    }
                }
            }
        }
        /// <summary>
        /// Maps the id through the substitute table, then either triggers a sound node's state
        /// machine or plays the model's sound directly.
        /// </summary>
        protected void PlayIconSound(int iconId)
        {
            iconId = SubstituteSoundId(iconId);
            if (_playIconSoundsWithStateMachine)
            {
                var soundNodes = _iconSoundModel.GetIconSoundNodes(iconId);
                if(soundNodes != null)
                {
                    // Only a node currently in its default state is chosen, and nodes in any other
                    // state are skipped; if none is in default, nothing plays.
                    var node = soundNodes.FirstOrDefault(n => n.StateMachine != null && n.StateMachine.GetActiveStates().Contains(n.StateMachine.FindStateById("default")));
                    if(node != null)
                    {
                        node.StateMachine.SendEvent(new ParamEvent<string>("sound"));
                    }
                }
            }
            else
            {
                var sound = _iconSoundModel.GetIconSound(iconId);
                sound.Play("");
            }
        }

        /// <summary>
        /// Acts only in direct-play mode, so sounds started through state machines are not stopped
        /// here. The substitute mapping keeps stop and play on the same sound.
        /// </summary>
        protected void StopIconSound(int iconId)
        {
            if(!_playIconSoundsWithStateMachine)
            {
                iconId = SubstituteSoundId(iconId);
                var sound = _iconSoundModel.GetIconSound(iconId);
                sound.Stop("");
            }
        }

        /// <summary>
        /// Pauses only when pausing is enabled, a controller exists, and either no id filter is set
        /// or one of drawIds is in it. A call with no arguments passes an empty array, not null, so
        /// with a filter set it does not pause.
        /// </summary>
        protected void PauseBackgroundSound(params int[] drawIds)
        {
            if( _pauseBackSoundOnWinLines && _slotSoundController != null 
                && (_pauseBackSoundIconsIdsList == null || drawIds == null // doesn't have icon ids
                    || _pauseBackSoundIconsIdsList.Any(x => drawIds.Contains(x)))) // drawIds contains icon id which is specific for part of the game
            {
                _slotSoundController.PauseBackgroundSound();
            }
        }

        /// <summary>
        /// Resumes music under the same flag and controller checks as the pause, without the id
        /// filter.
        /// </summary>
        protected void PlayBackgroundSound()
        {
            if (_pauseBackSoundOnWinLines && _slotSoundController != null)
            {
                _slotSoundController.PlayBackgroundSound();
            }

        }
    }
}
