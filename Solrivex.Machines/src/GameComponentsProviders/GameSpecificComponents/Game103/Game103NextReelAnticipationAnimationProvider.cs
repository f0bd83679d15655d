/*
 * Builds anticipation for the remaining reels as each reel finishes. It counts anticipation icons
 * that have landed, accelerates later reels, and attaches anticipator scenes to per-symbol,
 * per-reel anchor nodes. Scenes and sounds are revealed only once the current reel stops or
 * changes direction. _symbolsCount and _symbols keep growing across AnticipationAction calls until
 * ClearSymbols resets them. _acceleratedReels is replaced by RemoveScene and RemoveCurrentScene.
 * Thresholds come from the anticipation config, but some free-spins responses either skip
 * anticipation outright or swap the thresholds for a fixed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    internal class Game103NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Running total of anticipation icons found on the reels processed so far. It only grows
        /// in AnticipationAction and returns to zero in ClearSymbols.
        /// </summary>
        private int _symbolsCount = 0;

        /// <summary>
        /// The configured threshold applies outside free spins and on the free-spins response whose
        /// event is "started". Every other free-spins response uses a fixed 200 instead.
        /// minIconsForWin below follows the same rule.
        /// </summary>
        private int minIconsForAnticipation
        {
            get
            {
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    return _anticipationConfig.MinIconsForAnticipation;
                }

                return 200;
            }
        }

        private int minIconsForWin
        {
            get
            {
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins ||
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    return _anticipationConfig.MinIconsForWin;
                }

                return 200;
            }
        }
       
        public Game103NextReelAnticipationAnimationProvider(ServiceContainer container,
            IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound,
            bool stopSpinSound = true) : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {

        }

        public override AbstractAction AnticipationAction(int reel)
        {
            var current = _gameStateMachine.CurrentResponse;
            var previous = _gameStateMachine.PreviousResponse;
            // Returns a zero-length action in two cases: a "hot" free-spins round whose event is
            // neither "started" nor "added", and a "groupSwitched" move from a hot round into a
            // non-hot one. Because && binds tighter than ||, these are two separate conditions.
            if (current.IsFreeSpins && current.FreeSpinsInfo.Name.Contains("hot") &&
                current.FreeSpinsInfo.Event != "started" && current.FreeSpinsInfo.Event != "added" ||
                current.IsFreeSpins && !current.FreeSpinsInfo.Name.Contains("hot") &&
                previous.IsFreeSpins && previous.FreeSpinsInfo.Name.Contains("hot") &&
                current.FreeSpinsInfo.Event == "groupSwitched")
                return new EmptyIntervalAction(0);
            if (_symbols.Any(s => IsWinPossible(s.Key, reel)) && IsAvailableForDisplay())
            {
                foreach (int symbolId in _anticipationConfig.AnticipationIcons)
                {
                    // Each anticipation icon on this reel adds its occurrence count to the running
                    // total. The reel is recorded once in the list under key 1 of _symbols.
                    if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbolId))
                    {
                        _symbolsCount += _gameStateMachine.CurrentResponse.ViewReels[reel].Count(x => x == symbolId);
                        if (!_symbols[1].Contains(reel))
                            _symbols[1].Add(reel);
                    }
                }

                var actionsArr = new Dictionary<int, AbstractAction>();
                List<AbstractAction> runActions = new List<AbstractAction>();

                IFadeReelsProvider fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
                for (int index = 0; index < _symbols.Count; index++)
                {
                    KeyValuePair<int, List<int>> symbol = _symbols.ElementAt(index);
                    List<AbstractAction> actions = new List<AbstractAction>();
                    // A symbol gets actions only when at least one icon has landed and a win is
                    // still reachable from the next reel onward.
                    if (_symbolsCount > 0 && IsWinPossible(symbol.Key, reel + 1))
                    {
                        // Once the count reaches the threshold, every later reel listed for this
                        // icon is accelerated. _acceleratedReels stops a reel from being
                        // accelerated twice until that list is replaced.
                        for (int i = reel + 1; i < _reelsEngine.ReelConfig.ReelCount; i++)
                        {
                            if (_symbolsCount >= minIconsForAnticipation && !_acceleratedReels.Contains(i) &&
                                _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(i))
                            {
                                runActions.Add(AccelerateAction(i));
                                _acceleratedReels.Add(i);
                            }
                        }

                        if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                        {
                            if (_symbolsCount >= minIconsForAnticipation && _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                            {
                                
                                // Both scenes start hidden with the highest draw order. They are
                                // made visible only after the current reel stops or changes
                                // direction.
                                Node anticipationScene = _slotContentManager.Load<Node>($"anticipator_{symbol.Key}.scene");
                                Node anticipationBgScene =
                                    _slotContentManager.Load<Node>($"anticipator_bg_{symbol.Key}.scene");

                                anticipationScene.Active = anticipationScene.Visible = false;
                                anticipationScene.DrawOrder = Int32.MaxValue;

                                if (anticipationBgScene != null)
                                {
                                    anticipationBgScene.Active = anticipationBgScene.Visible = false;
                                    anticipationBgScene.DrawOrder = Int32.MaxValue;
                                }
                                                                
                                // Clears anticipator scenes left on the current reel's anchors, so
                                // only the next reel's scene remains.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));


                                Node node =
                                    _gameResourceProvider.SlotNode.FindById<Node>(
                                        $"anticipation_{symbol.Key}_{reel + 1}");

                                Node bgNode =
                                    _gameResourceProvider.SlotNode.FindById<Node>(
                                        $"anticipation_bg_{symbol.Key}_{reel + 1}");

                                node.AddChild(anticipationScene);

                                actions.Add(new SequenceAction(
                                    new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) ||
                                        _reelsEngine.IsReelStoped(reel)), new FuncIntervalAction(() =>
                                    {
                                        if (anticipationScene.StateMachine != null &&
                                            anticipationScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationScene.Active = anticipationScene.Visible = true;
                                    })));

                                // The background scene is optional. It is attached only when both
                                // the loaded scene and its anchor node exist.
                                if (anticipationBgScene != null && bgNode != null)
                                {
                                    bgNode.AddChild(anticipationBgScene);
                                    actions.Add(new SequenceAction(
                                        new ConditionAction(() =>
                                            _reelsEngine.IsReelDirectionChanged(reel) ||
                                            _reelsEngine.IsReelStoped(reel)), new FuncIntervalAction(() =>
                                        {
                                            if (anticipationBgScene.StateMachine != null &&
                                                anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                            {
                                                anticipationBgScene.StateMachine.SendEvent(
                                                    new ParamEvent<string>("anim"));
                                            }

                                            anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                        })));
                                }


                                // Example with a threshold of 2: the second icon makes the count
                                // exactly 2, so acceleration of the next reel waits until the
                                // current reel stops or turns. A third icon raises the count to 3,
                                // and the reel after that accelerates at once.
                                actions.Add(_symbolsCount == minIconsForAnticipation
                                    ? new SequenceAction(new ConditionAction(() =>
                                            _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                        AccelerateAction(reel + 1))
                                    : new SequenceAction(AccelerateAction(reel + 1)));

                                actions.Add(new SequenceAction(
                                    new ConditionAction(() =>
                                        _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    AnticipationSoundAction(symbol.Key, 0)));
                            }
                            else
                            {
                                // This path runs when the threshold is unmet or the next reel is
                                // not listed for this icon. It stops every tracked symbol's
                                // anticipator sound and removes this reel's scenes.
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    foreach (KeyValuePair<int, List<int>> s in _symbols)
                                    {
                                        _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                                    }
                                }));

                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }
                        else
                        {
                            // On the last reel there is no next reel to anticipate, so only
                            // cleanup remains.
                            if (_symbolsCount >= minIconsForAnticipation)
                            {
                                actions.Add(new FuncIntervalAction(() =>
                                {
                                    RemoveCurrentScene(symbol.Key, reel);
                                }));
                            }
                        }

                        if (_symbolsCount >= minIconsForAnticipation &&
                            _anticipationConfig.AnticipationReels[
                                    Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)]
                                .Contains(reel + 1))
                        {
                            // Adds a hold to the parallel group: ContinueDurationAnticipating when
                            // this symbol's recorded reels include the current reel, otherwise
                            // ContinueDurationNotAnticipating.
                            actions.Add(new EmptyIntervalAction(symbol.Value.Contains(reel)
                                ? _anticipationConfig.ContinueDurationAnticipating
                                : _anticipationConfig.ContinueDurationNotAnticipating));
                        }
                        actionsArr.Add(symbol.Key, new ParallelAction(actions));
                    }
                }

                // This second free-spins exit comes after the counting and reel bookkeeping above.
                // _symbolsCount and _acceleratedReels therefore still change even though no
                // animation is returned.
                if (_gameStateMachine.CurrentResponse is ModularSpinResponse &&
                    _gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("hot") ||
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"))
                    return new EmptyIntervalAction(0);
                // Prefers the actions of a symbol recorded on this reel. Otherwise it uses the
                // first built group, or an empty action. The chosen action always runs in parallel
                // with RemoveAnticipations for the next reel.
                foreach (var symbol in _symbols)
                {
                    if (symbol.Value.Contains(reel) && actionsArr.ContainsKey(symbol.Key))
                        return new ParallelAction(RemoveAnticipations(reel + 1), actionsArr[symbol.Key]);
                }

                return new ParallelAction(RemoveAnticipations(reel + 1),
                    actionsArr.Any() ? actionsArr.FirstOrDefault().Value : new EmptyIntervalAction(0));
            }

            // Reached when no win is possible or display is unavailable. The returned action
            // silences every tracked symbol's anticipator sound.
            return new FuncIntervalAction(() =>
            {
                foreach (KeyValuePair<int, List<int>> s in _symbols)
                {
                    _reelSoundModel.AnticipatorSound(s.Key, 0).Stop("default");
                }
            });
        }

        /// <summary>
        /// Plays the reel acceleration sound twice in one step, first with "default" and then with
        /// "start".
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(() =>
            {
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }
           );
        }

        /// <summary>
        /// Stops the anticipator sound of every tracked symbol; ReelAccelerationSound is not
        /// touched here.
        /// </summary>
        public override void StopAccelerationSound() 
        {
            foreach (KeyValuePair<int, List<int>> symbol in _symbols)
            {
                _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
            }
        }

        /// <summary>
        /// Clear runs before InitSymbols, so the dictionary is rebuilt from empty. The anticipation
        /// reel sound flag is also switched off.
        /// </summary>
        public override void ClearSymbols()
        {
            _symbolsCount = 0;
            _symbols.Clear();
            InitSymbols();
            _anticipationReelSoundEnable = false;
        }

        /// <summary>
        /// Removes the scenes of every tracked symbol from the given reel's anchors and replaces
        /// _acceleratedReels with an empty list. Later calls can then accelerate those reels again.
        /// Each symbol's anticipation anchor is dereferenced without a check, while the background
        /// anchor may be absent.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel) {
            foreach (var symbol in _symbols) {
                List<int> newAcceleratedReels = new List<int>();
                _acceleratedReels = newAcceleratedReels;
                Node node =
                    _gameResourceProvider.SlotNode.FindById<Node>(
                        $"anticipation_{symbol.Key}_{reel}");

                Node bgNode =
                    _gameResourceProvider.SlotNode.FindById<Node>(
                        $"anticipation_bg_{symbol.Key}_{reel}");

                // Children are copied before RemoveAllChildren, so disposal walks a snapshot
                // instead of the live collection.
                var nodes = new List<BaseNode>(node.Children);

                node.RemoveAllChildren();

                foreach (var childNode in nodes) childNode.Dispose();

                if (bgNode != null) {
                    var bgNodes = new List<BaseNode>(bgNode.Children);

                    bgNode.RemoveAllChildren();

                    foreach (var childNode in bgNodes) childNode.Dispose();
                }
            }
        }

        /// <summary>
        /// Clears one symbol's anticipator and background scenes from the anchors of every reel
        /// index. It also resets the accelerated-reel list.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            List<int> newAcceleratedReels = new List<int>();
            _acceleratedReels = newAcceleratedReels;
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                Node node =
                    _gameResourceProvider.SlotNode.FindById<Node>(
                        $"anticipation_{symbolId}_{i}");

                Node bgNode =
                    _gameResourceProvider.SlotNode.FindById<Node>(
                        $"anticipation_bg_{symbolId}_{i}");

                var nodes = new List<BaseNode>(node.Children);

                node.RemoveAllChildren();

                foreach (var childNode in nodes) childNode.Dispose();

                if (bgNode != null)
                {
                    var bgNodes = new List<BaseNode>(bgNode.Children);

                    bgNode.RemoveAllChildren();

                    foreach (var childNode in bgNodes) childNode.Dispose();
                }
            }
        }

        protected override bool IsWinPossible(int symbolId, int reel)
        {
            // Counts the icon's anticipation reels at or after this index, not icons. For an index
            // past the last configured reel the count is 0.
            int symbolsOnReels = _anticipationConfig.AnticipationReels[
                _anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

            // With nothing tracked, the remaining reels alone must reach minIconsForWin.
            // Otherwise, reels already recorded for the symbol are subtracted first. Example: with
            // minIconsForWin 3, anticipation reels {0, 2, 4} and reel 2, two reels remain. With
            // one reel recorded, 3 - 1 = 2 <= 2, so a win is still possible.
            return !_symbols.Any() && symbolsOnReels >= minIconsForWin ||
                   (_symbols.Any() && minIconsForWin - _symbols[symbolId].Count <= symbolsOnReels);
        }
    }
}
