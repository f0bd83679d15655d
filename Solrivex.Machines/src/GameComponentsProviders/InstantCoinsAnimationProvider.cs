/*
 * Shows an instant-coins win for the current spin. When the Stop state is entered, it finds the
 * paying symbol's positions in the spin response and plays each icon's animation and sound in
 * parallel. It then shows a popup with the summed win while the reels are faded, and afterwards
 * restores sound, fade and popup state. The constructor puts this work in front of the existing
 * Stop enter action, so it runs before whatever Stop already did. Positions, win amount and
 * removal all read the same response source with the same marker and symbol filter, and the source
 * is chosen by whether a win-positions marker was given. The popup scene is optional, and every
 * popup step does nothing without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class InstantCoinsAnimationProvider
    {
        /// <summary>
        /// Identifier passed to the popup coordinator on both show and hide, so the two calls pair
        /// up.
        /// </summary>
        private const string PoupId = "Gift";
        /// <summary>
        /// Fallback popup wait, used when usePopupAnimDuration is off or the popup has no "anim"
        /// state.
        /// </summary>
        private const int _defaultPopupDelay = 2500;

        private readonly ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IIconsSoundModel _iconSoundModel;
        
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ISlotPopupCoordinator _popupCoordinator;

        private readonly int _payingSymbolId;
        private readonly string _marker;
        private readonly string _soundName;
        private readonly string _winPositionsMarker;
        
        /// <summary>
        /// Length of the wait that keeps the popup up. It stays 0 when the scene content or node is
        /// missing, because it is only assigned after the scene loads.
        /// </summary>
        private readonly int _popupDelay;

        private readonly Node _popupScene;

        private readonly Pulse.Entities.Index _drawableIndex;

        /// <summary>
        /// Maps a drawable id to the value stored as a SubstituteIcon component once that icon's
        /// animation ends. It may be null, and then no substitution happens.
        /// </summary>
        private readonly Dictionary<int, int> _substituteAnimatedIcons;

        private readonly SlotAnalytics _slotAnalytics;

        private readonly BaseSlotSoundController _slotSoundController;

        /// <summary>
        /// When set, the popup total counts up from 1 to the win over _textIncrementDuration
        /// instead of being written once.
        /// </summary>
        private readonly bool _useTextIncrementAction;
        private readonly int _textIncrementDuration;

        /// <summary>
        /// Pauses the background sound while the popup sequence runs and restarts it when the popup
        /// closes.
        /// </summary>
        private readonly bool _pauseBackgroundSound;

        public InstantCoinsAnimationProvider(ServiceContainer container, string scenePath, Dictionary<int, int> substituteAnimatedIcons, int payingSymbolId, string sceneName = "scene_mobile.scene", string marker = "InstantCoins", string soundName = null, string winPositionsMarker = null, bool usePopupAnimDuration = false, bool useTextIncrementAction = false, int textIncrementDuration = 0, bool pauseBackgroundSound = false)
        {
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _popupCoordinator = container.GetService<ISlotPopupCoordinator>();
            _payingSymbolId = payingSymbolId;
            _marker = marker;
            _soundName = soundName;
            _winPositionsMarker = winPositionsMarker;
            _substituteAnimatedIcons = substituteAnimatedIcons;
            _useTextIncrementAction = useTextIncrementAction;
            _textIncrementDuration = textIncrementDuration;
            _pauseBackgroundSound = pauseBackgroundSound;
            _slotAnalytics = container.GetService<SlotAnalytics>();

            // The earlier Stop action is kept and run after the instant-coins sequence. A
            // zero-length empty action is used when there was none, so the sequence always has two
            // parts.
            var scl = _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0);
            // GetIconAnimationAction is passed unevaluated, so the sequence is built from the
            // response that is current when Stop is entered, not at construction.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(GetIconAnimationAction), scl);

            var manager = container.GetService<ISlotContentManagerProvider>();
            var sceneContent = manager.GetContentManagerByPath(scenePath);
            if (sceneContent != null)
            {
                _popupScene = manager.LoadNodeFromContentManagerByAspect(sceneContent, sceneName);
                if (_popupScene != null)
                {
                    container.GetService<ISlotGame>().GameNode.FindById("contestMovingNode").AddChild(_popupScene);
                    _popupScene.DrawOrder = 1000;

                    _popupDelay = _defaultPopupDelay;
                    if (usePopupAnimDuration && _popupScene.StateMachine != null)
                    {
                        var animState = _popupScene.StateMachine.FindStateById("anim");
                        if(animState != null)
                        {
                            // Takes the enter action length of the popup's "anim" state, which is
                            // the state ShowPopup triggers, so the wait matches the popup
                            // animation.
                            _popupDelay = (animState.EnterAction as AbstractIntervalAction).Duration;
                        }
                    }

                    // The touch area spans the popup's full bounding size from its origin. A touch
                    // records a skip in analytics and ends the current Stop enter action, which
                    // contains this popup sequence.
                    _popupScene.TouchableArea = new Rectangle(0, 0, _popupScene.BoundingRect.Width, _popupScene.BoundingRect.Height);
                    _popupScene.IsTouchable = true;
                    _popupScene.TouchEvent += (sender, e) =>
                    {
                        _slotAnalytics.Track("InstantCoinsPopupSkip", 1);
                        _gameStateMachine.Stop.EnterAction.End();
                    };
                }
            }
        }

        private AbstractAction GetIconAnimationAction()
        {
            // A null or empty result skips the whole sequence and returns a zero-length action, so
            // no popup appears even if a win amount exists.
            var iconPositions = GetWinIconPositions();

            if (iconPositions != null && iconPositions.Any())
            {
                var animActions = new List<AbstractAction>();
                foreach (var position in iconPositions)
                {
                    // Each position gets its own sequence: restart the icon sounds and start
                    // "anim", wait for the longest "anim" duration at that position, then apply
                    // substitutes and stop the animation. That duration is read now, while the
                    // action is built. All these sequences run in parallel, so the step lasts as
                    // long as the slowest icon.
                    var closurePosition = position;
                    animActions.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            foreach (var entity in _reelsEngine.IconAnimationHelper.GetSoundEntities(closurePosition))
                            {
                                var drawable = entity.Get<int>(_drawableIndex);
                                var soundInst = _iconSoundModel.GetIconSound(drawable);
                                // Stopping before playing restarts a sound that may still be
                                // playing from an earlier trigger.
                                soundInst.Stop("");
                                soundInst.Play("");
                            }

                            _reelsEngine.IconAnimationHelper.StartAnimOnIcon(closurePosition, "anim", false);
                        }), 
                        new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetMaxAnimDuration(closurePosition, "anim")), 
                        new FuncIntervalAction(() =>
                        {
                            foreach (var entity in _reelsEngine.IconAnimationHelper.GetEntities(closurePosition))
                            {
                                var drawable = entity.Get<int>(_drawableIndex);
                                // Example: with substitutes {12: 40}, an entity drawing 12 gets a
                                // SubstituteIcon component of 40, and other drawables are left as
                                // they are.
                                if(_substituteAnimatedIcons != null && _substituteAnimatedIcons.ContainsKey(drawable))
                                    entity.AddComponent("SubstituteIcon", _substituteAnimatedIcons[drawable]);
                            }

                            _reelsEngine.IconAnimationHelper.StopAnimOnIcon(closurePosition, "anim", false);
                        })));
                }

                // The amount is computed once here, when the sequence is built, and both
                // presentation variants use it.
                var winAmount = GetWinAmount();
                AbstractAction winPresentationAction = null;
                if (_useTextIncrementAction)
                {
                    // Linear interpolation from 1 to the win, with each change rounded to 2
                    // decimals before display. Example: a win of 101 at progress 0.5 gives 1 + 100
                    // * 0.5 = 51.
                    winPresentationAction = new InterpolateIntervalAction<double>
                    {
                        Duration = _textIncrementDuration,
                        StartValue = 1,
                        EndValue = winAmount,
                        InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                    };
                    (winPresentationAction as InterpolateIntervalAction<double>).ValueChange += value =>
                        SetTotalWin(Math.Round(value, 2));
                }
                else
                {
                    winPresentationAction = new FuncIntervalAction(() => SetTotalWin(winAmount));
                }

                // Order: announce the popup and fade the reels, then play the icon animations.
                // Next, show the popup, sound and win together for the longest of the win
                // presentation and _popupDelay. Finally, undo each of these changes.
                return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _popupCoordinator.OnPopupShown(PoupId, null);

                        if (_pauseBackgroundSound)
                        {
                            _slotSoundController.PauseBackgroundSound();
                        }

                        _fadeReelsProvider.EnableFade(true);
                    }),
                    new ParallelAction(animActions), 
                    new ParallelAction(
                        new FuncIntervalAction(() =>
                        {
                            ShowPopup();
                            if (!string.IsNullOrEmpty(_soundName))
                            {
                                var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                                sound.Stop("");
                                sound.Play("");
                            }
                        }),
                        winPresentationAction,
                        new EmptyIntervalAction(_popupDelay)),
                    new FuncIntervalAction(() =>
                    {
                        HidePopup();
                        if (!string.IsNullOrEmpty(_soundName))
                        {
                            var sound = _reelsSoundModel.GetSoundInstance(_soundName);
                            sound.Stop("");
                        }

                        if (_pauseBackgroundSound)
                        {
                            _slotSoundController.PlayBackgroundSound();
                        }

                        _fadeReelsProvider.EnableFade(false);

                        // Matching win positions are removed only in marker mode, after the popup
                        // has shown them, so they do not stay in the current response.
                        if (!string.IsNullOrEmpty(_winPositionsMarker))
                        {
                            RemoveWinPositions();
                        }

                        // Reported last, so the coordinator learns the popup is hidden only after
                        // sound, fade and response cleanup are done.
                        _popupCoordinator.OnPopupHidden(PoupId, null);
                    }));
            }

            return new EmptyIntervalAction(0);
        }
        
        /// <summary>
        /// There are two sources. With no win-positions marker it reads SpecialSymbolGroups of type
        /// _marker, and otherwise WinPositions of type _winPositionsMarker. Either way only entries
        /// for the paying symbol count, and their positions are flattened in order. Example: groups
        /// with positions [3, null] and [7] give [3, 0, 7], since null positions become 0.
        /// </summary>
        private List<int> GetWinIconPositions()
        {
            if (string.IsNullOrEmpty(_winPositionsMarker))
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any())
                {
                    var symbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .Where(p => p.Type == _marker && p.SymbolId == _payingSymbolId);

                    return symbolGroup.SelectMany(s => s.Positions).Select(p => p ?? 0).ToList();
                }
            }
            else
            {
                if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any())
                {
                    return _gameStateMachine.CurrentResponse.WinPositions
                        .Where(p => p.Type == _winPositionsMarker && p.SymbolId == _payingSymbolId).SelectMany(s => s.Positions)
                        .ToList();
                }
            }

            // Reached when the chosen source is null or empty, and the caller then treats the spin
            // as having no instant-coins win.
            return new List<int>();
        }

        /// <summary>
        /// Uses the same source and filter as GetWinIconPositions. It sums TotalJackPotWin of the
        /// special groups or Win of the win positions, the nullable sum skips null values, and 0 is
        /// returned when the source is missing.
        /// </summary>
        private double GetWinAmount()
        {
            if (string.IsNullOrEmpty(_winPositionsMarker))
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any())
                {
                    var symbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
                        .Where(p => p.Type == _marker && p.SymbolId == _payingSymbolId);

                    return symbolGroup.Sum(s => s.TotalJackPotWin) ?? 0;
                }
            }
            else
            {
                if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any())
                {
                    return _gameStateMachine.CurrentResponse.WinPositions
                        .Where(p => p.Type == _winPositionsMarker && p.SymbolId == _payingSymbolId).Sum(s => s.Win);
                }
            }

            return 0;
        }

        private void RemoveWinPositions()
        {
            if (_gameStateMachine.CurrentResponse.WinPositions != null && _gameStateMachine.CurrentResponse.WinPositions.Any())
            {
                // Matches are copied to a list first, so the response list is not changed while it
                // is being enumerated.
                var winPositionsToRemove = _gameStateMachine.CurrentResponse.WinPositions
                    .Where(p => p.Type == _winPositionsMarker && p.SymbolId == _payingSymbolId).ToList();

                winPositionsToRemove.ForEach(p => _gameStateMachine.CurrentResponse.WinPositions.Remove(p));
            }
        }

        /// <summary>
        /// Writes the value into the popup's "total_win_text" node, formatted with 2 decimals. It
        /// does nothing if the popup or that node is missing.
        /// </summary>
        private void SetTotalWin(double totalWin)
        {
            if (_popupScene != null)
            {
                var textRenderer = _popupScene.FindById("total_win_text") as TextRendererNode;
                if (textRenderer != null)
                {
                    textRenderer.Text = NumberFormatter.Format(totalWin, 2);
                }
            }
        }

        /// <summary>
        /// Moves the popup's state machine to "anim", and HidePopup sends "default" to return it.
        /// </summary>
        private void ShowPopup()
        {
            if(_popupScene != null && _popupScene.StateMachine != null)
            {
                _popupScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        private void HidePopup()
        {
            if (_popupScene != null && _popupScene.StateMachine != null)
            {
                _popupScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
