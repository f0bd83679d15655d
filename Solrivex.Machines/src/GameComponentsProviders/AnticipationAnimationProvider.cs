/*
 * Drives reel anticipation for the configured icons during a spin. AnticipationAction records
 * which anticipation icons appear on a reel. For every icon that can still reach the winning
 * count, it speeds up later reels, plays the icon's static animation, attaches a hidden
 * anticipator scene under that reel's anticipation node and starts its sound. RemoveAnticipations
 * clears icons that can no longer win, and StopAnimation, hooked to the exit of several game
 * states, tears down all attached scenes. Per-spin state lives in the icon-to-reels map, the list
 * of already accelerated reels and the sound flag, which ClearSymbols resets.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class AnticipationAnimationProvider : GameComponentProvider
    {
        protected ReelsEngine _reelsEngine;
        /// <summary>
        /// Maps each anticipation icon id to the reels on which that icon appeared in the current
        /// response, in the order those reels were handled.
        /// </summary>
        protected Dictionary<int, List<int>> _symbols = new Dictionary<int, List<int>>();
        /// <summary>
        /// Reels already given an acceleration action, so a reel shared by several icons, or
        /// reached again from a later reel, is accelerated only once; RemoveScene empties it.
        /// </summary>
        protected List<int> _acceleratedReels = new List<int>();
        protected ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        protected IHierarchicContentManager _slotContentManager;
        protected IReelSoundModel _reelSoundModel;
        protected ISpinConfig _spinConfig;
        protected IAnticipationConfig _anticipationConfig;
        protected IGameResourcesProvider _gameResourceProvider;
        protected IIconModel _iconModel;
        protected IDisplayConfiguration _displayConfiguration;
        protected IDeviceInfoProvider _deviceInfoProvider;
        private readonly bool _stopPreviousAnticipationSound;
        protected bool _stopSpinSound;
        protected bool _isAvailableForDisplayConfiguration = true;
	    /// <summary>
	    /// Set when the first anticipator sound of a spin starts, so later anticipations neither
	    /// restart it nor stop the spin sound again; ClearSymbols clears it.
	    /// </summary>
	    protected bool _anticipationReelSoundEnable = false;

        public AnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container)
        {
            _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _spinConfig = container.GetService<IGameConfigProvider>().GameConfig.RegularSpinConfig;
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _slotContentManager = anticipationContentManager;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel as ReelSoundModel;
            _iconModel=container.GetService<IIconModelProvider>().IconModel;
            _deviceInfoProvider = container.GetService<IDeviceInfoProvider>();
            _displayConfiguration=container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            _stopPreviousAnticipationSound = stopPreviousAnticipationSound;
            _stopSpinSound = stopSpinSound;

            // Leaving any of these states removes every anticipator scene, so no anticipation
            // visuals stay on the reels afterwards.
            _gameStateMachine.ShortWinLines.Exited += StopAnimation;
            _gameStateMachine.RegularSpins.Exited += StopAnimation;
            _gameStateMachine.BeginBonus.Exited += StopAnimation;
            _gameStateMachine.BeginScatter.Exited += StopAnimation;
            _gameStateMachine.BeginFreeSpins.Exited += StopAnimation;
            InitSymbols();
            // The returned task is not awaited, so the display flag keeps its default of true
            // until the device info arrives.
            InitDisplayConfigurationAsync();
        }

        protected async Task InitDisplayConfigurationAsync()
        {
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            if (deviceInfo != null)
            {
                // Only the "wp" platform can turn display off, and only when width or height is
                // 480 pixels or less; e.g. 800x480 gives false and 800x600 gives true.
                _isAvailableForDisplayConfiguration = (!string.Equals(deviceInfo.Platform, "wp") ||(_displayConfiguration.ScreenSizeInPixels.Width > 480 && _displayConfiguration.ScreenSizeInPixels.Height > 480));
            }
        }

        protected virtual void InitSymbols()
        {
            // Each icon starts with an empty reel list; an icon listed twice in the config would
            // make Dictionary.Add throw.
            foreach (var symbolId in _anticipationConfig.AnticipationIcons)
                _symbols.Add(symbolId, new List<int>());
        }

        protected virtual void RemoveScene(int symbolId)
        {
            // Emptying the accelerated list here lets a later anticipation accelerate reels again
            // once scenes are removed.
            _acceleratedReels = new List<int>();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                // Expects one anticipation node for each icon and reel index, named with both.
                var node = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, i));
                // Children are copied first because RemoveAllChildren empties the node's own
                // collection; each detached child is then disposed.
                var children = new List<BaseNode>(node.Children);
                node.RemoveAllChildren();
                foreach (var child in children)
                    child.Dispose();
            }
        }

        public void StopAnimation()
        {
            _symbols.ForEach(s => RemoveScene(s.Key));
        }

        public virtual void StopAccelerationSound()
        {
            _reelSoundModel.ReelAccelerationSound.Stop("default");
        }


        public virtual void ClearSymbols()
        {
            _symbols.Clear();
            InitSymbols();
            _anticipationReelSoundEnable = false;
        }


        /// <summary>
        /// Builds the action for the given reel index, or an empty action when no anticipation icon
        /// can still win from this reel.
        /// </summary>
        public virtual AbstractAction AnticipationAction(int reel)
        {
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)))
            {
                // Stores this reel for each anticipation icon found in the current response's view
                // of the reel; the Contains check keeps a repeated call from storing the reel
                // twice.
                foreach (var symbolId in _anticipationConfig.AnticipationIcons)
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId))
                        if (!_symbols[symbolId].Contains(reel))
                            _symbols[symbolId].Add(reel);

                var anticipationActions = new Dictionary<int, AbstractAction>();
                var accelerateActions = new List<AbstractAction>();
                var fadeActions = new List<AbstractAction>();

                var fadeActionProvider = Container.GetService<IFadeReelsProvider>();
                for (int i = 0; i < _symbols.Count; i++)
                {
                    var symbol = _symbols.ElementAt(i);
                    var actions = new List<AbstractAction>();

                    // Only icons seen at least once that can still win on the reels after this one
                    // get actions.
                    if (symbol.Value.Count > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        for (int j = reel + 1; j < _reelsEngine.ReelConfig.ReelCount; j++)
                        {
                            // A later reel is accelerated only if it appears in this icon's
                            // anticipation reels, looked up by the icon's position in
                            // AnticipationIcons, and no icon has claimed it yet.
                            if (!_acceleratedReels.Contains(j)
                                && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(j))
                            {
                                accelerateActions.Add(AccelerateAction(j));
                                _acceleratedReels.Add(j);
                            }
                        }

                        if (symbol.Value.Contains(reel))
                        {
                            // The enter action of the "anim" state on the icon's first static view
                            // is collected as a fade action.
                            var zoomNode =_iconModel.GetStaticIcon(symbol.Key).FirstOrDefault();
                            var zoomNodrFsm=zoomNode.StateMachine.FindStateById("anim");

                            fadeActions.Add(new SequenceAction(zoomNodrFsm.EnterAction));

                            // The scene is attached now, but it stays inactive and invisible and
                            // drawn above everything until the returned action runs and reveals
                            // it.
                            var anticipationScene = _slotContentManager.Load<Node>("anticipator_" + symbol.Key + ".scene", null);

                            anticipationScene.Active = anticipationScene.Visible = false;
                            anticipationScene.DrawOrder = int.MaxValue;
                            var anticipationSceneNode = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel));
                            anticipationSceneNode.AddChild(anticipationScene);
                            actions.Add(new FuncIntervalAction(() => anticipationScene.Active = anticipationScene.Visible = true, true));

                            // When this is not the icon's first reel, the sound started for its
                            // previous reel is stopped; e.g. with reels [1,3], handling reel 3
                            // stops the sound for reel 1.
                            int reelIndex = symbol.Value.IndexOf(reel);
                            if (reelIndex > 0)
                                actions.Add(new FuncIntervalAction(() => _reelSoundModel.AnticipatorSound(symbol.Key, symbol.Value[reelIndex - 1]).Stop("default"), true));
                            actions.Add(AnticipationSoundAction(symbol.Key, reel));
                        }

                        // Keeps the icon's action open for the anticipating duration if the icon
                        // landed on this reel, otherwise for the not-anticipating duration.
                        actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel) ? _anticipationConfig.ContinueDurationAnticipating : _anticipationConfig.ContinueDurationNotAnticipating));
                        anticipationActions.Add(symbol.Key, new ParallelAction(actions));
                    }
                }

                // The acceleration sound is added once, and only when some reel is being
                // accelerated.
                if (accelerateActions.Count > 0)
                    accelerateActions.Add(AccelerationSoundAction());

                // The first icon that landed on this reel and has actions decides the result,
                // together with the fade actions. Otherwise the first icon's actions in map order
                // are used without fades, or an empty action when there are none.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && anticipationActions.ContainsKey(symbol.Key))
                    {
                        // Removal is checked against the next reel, so icons that cannot win after
                        // this reel are cleared.
                        return new ParallelAction(RemoveAnticipations(reel + 1),
                            new ParallelAction(accelerateActions), new ParallelAction(fadeActions), anticipationActions[symbol.Key]);
                    }
                }

                return new ParallelAction(RemoveAnticipations(reel + 1),
                    new ParallelAction(accelerateActions), !anticipationActions.Any() ? new EmptyIntervalAction(0) : anticipationActions.FirstOrDefault().Value);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// The win check runs now for each icon with hits, but the icon's reel list is cleared and
        /// its scenes removed only when the returned action runs.
        /// </summary>
        public virtual AbstractAction RemoveAnticipations(int reel)
        {
            var removeActions = new List<AbstractAction>();

            foreach (var symbol in _symbols)
            {
                if (symbol.Value.Count > 0 && !IsWinPossible(symbol.Key, reel))
                {
                    removeActions.Add(new FuncIntervalAction(() =>
                    {
                        symbol.Value.Clear();
                        RemoveScene(symbol.Key);
                    }, true));
                }
            }
            var removeAction = new ParallelAction(removeActions);

            return removeAction;
        }

        protected virtual AbstractIntervalAction AccelerateAction(int reel)
        {
            // Moves the reel from the regular spin speed to the anticipation speed over the
            // configured duration, both multiplied by the reel's direction so the sign follows its
            // spin.
            return new FuncIntervalAction(() => _reelsEngine.AccelerateReel(reel,
                     new Vector2D(0, _spinConfig.SpinSpeed * _spinConfig.Directions[reel]),
                     new Vector2D(0, _anticipationConfig.AccelerateAnticipatedSpinSpeed * _spinConfig.Directions[reel]),
                     _anticipationConfig.AcceleratedDuration), true);
        }

        protected virtual AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() => _reelSoundModel.ReelAccelerationSound.Play("start"), true);
        }

        protected AbstractAction AnticipationSoundAction(int symbolId, int reel)
        {
			return new FuncIntervalAction(() =>
            {
                // Only the first run per spin acts: it stops the start spin sound when configured
                // and plays the anticipator sound for this icon and reel.
                if (!_anticipationReelSoundEnable)
                {
                    if (_stopSpinSound)
                    {
                        _reelSoundModel.StartSpinSound.Stop("stop_sound");
                    }
                    _reelSoundModel.AnticipatorSound(symbolId, reel).Play("start");
					_anticipationReelSoundEnable = true;
                }
            }, true);
        }

        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            // Counts this icon's anticipation reels at or after the given reel; symbolId must be
            // in AnticipationIcons, since an index of -1 would fail the lookup.
            var remainedReelsCount = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            // With the map filled, the icon can still win if its hits plus the remaining reels
            // reach MinIconsForWin; e.g. with a minimum of 3, anticipation reels {0,2,4} and reel
            // 3, one reel remains, so 2 hits pass and 1 hit fails. With an empty map, the
            // remaining reel count alone must reach the minimum.
            return (_symbols.Any() || remainedReelsCount >= _anticipationConfig.MinIconsForWin)
                && (!_symbols.Any() || !((_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count) > remainedReelsCount));
        }

        protected virtual bool IsAvailableForDisplay()
        {
            return _isAvailableForDisplayConfiguration;
        }
    }
}
