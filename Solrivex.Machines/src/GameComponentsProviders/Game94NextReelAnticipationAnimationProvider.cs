/*
 * Drives the anticipation visuals and sounds for a slot game's reels. For each reel it records
 * which anticipation icons landed there and marks later reels for acceleration. It then builds a
 * parallel action that attaches per-symbol anticipator scenes to the next reel's anchor nodes and
 * reveals them once the current reel reverses or stops. Shared state ties AnticipationAction to
 * IsWinPossible: _symbols maps icon ids to the reels they landed on, alongside _acceleratedReels
 * and the anticipation config. RemoveCurrentScene and RemoveScene detach and dispose the staged
 * scenes and reset the accelerated-reel list. The constructor hooks the Accelerate state's entry
 * so that tracked entity animations stop before the existing entry action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game94NextReelAnticipationAnimationProvider : AnticipationAnimationProvider
    {
        /// <summary>
        /// Entities whose "anticipation" animation is stopped, with the list then cleared, each
        /// time the Accelerate state is entered.
        /// </summary>
        private List<Entity> _animatedEntities;

        public Game94NextReelAnticipationAnimationProvider(ServiceContainer container, IHierarchicContentManager anticipationContentManager, bool stopPreviousAnticipationSound, bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        {
            _animatedEntities = new List<Entity>();

            // Wraps the existing EnterAction as the second step of a new sequence, so the
            // stop-and-clear step runs first and the previous entry behaviour still follows it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
            new LazyAction(() => new FuncIntervalAction(delegate{
                if(_animatedEntities != null && _animatedEntities.Count > 0){
                    foreach(var ae in _animatedEntities){
                        _reelsEngine.StopAnimation(ae, "anticipation");
                    }
                    _animatedEntities.Clear();
                }
            },true)), _gameStateMachine.Accelerate.EnterAction);
        }

        /// <summary>
        /// Builds the anticipation action for reel `reel`, looking ahead to reel + 1 to stage
        /// scenes there. It also updates _symbols and _acceleratedReels as side effects.
        /// </summary>
        public override AbstractAction AnticipationAction(int reel)
        {
            // Returns a zero-length action when no tracked symbol can still reach a win from this
            // reel, or display is unavailable; in that case nothing is recorded in _symbols for
            // this reel.
            if (!_symbols.Any(s => IsWinPossible(s.Key, reel)) || !IsAvailableForDisplay())
                return new EmptyIntervalAction(0);

            // Records this reel for every configured anticipation icon visible on it. The Contains
            // check keeps each reel at most once per icon, so repeated calls for one reel do not
            // inflate the counts compared with MinIconsForAnticipation.
            foreach (var icon in _anticipationConfig.AnticipationIcons)
            {
                if (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(icon) && !_symbols[icon].Contains(reel))
                    _symbols[icon].Add(reel);
            }

            // result maps a symbol id to its combined animation, while result2 collects the
            // wait-until-stopped actions built on the last reel.
            var result = new Dictionary<int, AbstractAction>();
            var result2 = new List<AbstractAction>();
            var fadeReelsProvider = Container.GetService<IFadeReelsProvider>();

            for (var i = 0; i < _symbols.Count; i++)
            {
                var symbol = _symbols.ElementAt(i);
                var animationActions = new List<AbstractAction>();
                // Symbols with no landed reels, or that can no longer win from the next reel, get
                // no entry in result and so cannot be picked by the return expression.
                if (symbol.Value.Count <= 0 || !IsWinPossible(symbol.Key, reel + 1)) continue;

                // Marks later reels for acceleration once the symbol has landed on at least
                // MinIconsForAnticipation reels and the config lists that reel for the symbol,
                // without adding a reel twice. For example, with a minimum of 2, the symbol on
                // reels 0 and 1, config reels {0,1,2,3,4} and reel = 1, reels 2, 3 and 4 are
                // added.
                for (var reelIndex = reel + 1; reelIndex < _reelsEngine.ReelConfig.ReelCount; reelIndex++)
                {
                    if (symbol.Value.Count < _anticipationConfig.MinIconsForAnticipation ||
                        _acceleratedReels.Contains(reelIndex) ||
                        (!_anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reelIndex)))
                        continue;

                    // Symbol 12 never marks reels for acceleration, even though IsWinPossible
                    // always reports it as able to win.
                    if(symbol.Key == 12) continue;

                    _acceleratedReels.Add(reelIndex);
                }

                // Every reel except the last stages scenes on reel + 1; the last reel, handled in
                // the else branch, only waits for its own stop.
                if (reel < _reelsEngine.ReelConfig.ReelCount - 1)
                {
                    // For respin free spins, each position of this symbol on the reel is compared
                    // with the "RespinPositions" groups of the current and previous responses.
                    if(_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
                    {
                        var indexes = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count).Where(x =>
                            _gameStateMachine.CurrentResponse.ViewReels[reel][x] == symbol.Key).ToList();

                        foreach (var index in indexes)
                        {
                            if(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                            {
                                if(_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                                {
                                    var possition = _reelsEngine.IconAnimationHelper.GetPosition(reel, index);

                                    if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions != null)
                                    {
                                        if(
                                            !(
                                                _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions != null &&
                                                _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition)
                                            )  ||
                                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition)
                                        )
                                        {
                                            continue;
                                        }

                                    }
                                    else
                                    {
                                        if(_gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions == null ||
                                            !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition))
                                        {
                                            continue;
                                        }
                                    }
                                    
                                }
                            }
                        } 
                    }

                    // Scenes are staged only when the landed count reaches the threshold and reel
                    // + 1 is an anticipation reel for this symbol; otherwise the else branch only
                    // clears this reel's scene.
                    if(symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation &&
                        _anticipationConfig.AnticipationReels[Array.IndexOf(_anticipationConfig.AnticipationIcons, symbol.Key)].Contains(reel + 1))
                    {
                        // Scene names come from the symbol id; for example, symbol 7 loads
                        // "anticipator_7.scene" and "anticipator_bg_7.scene". The background scene
                        // may be absent and is null-checked, while the foreground scene is used
                        // unchecked.
                        var anticipationScene = _slotContentManager.Load<Node>(string.Format("anticipator_{0}.scene", symbol.Key));
                        var anticipationBgScene = _slotContentManager.Load<Node>(string.Format("anticipator_bg_{0}.scene", symbol.Key));

                        // Starts inactive and hidden with the highest draw order, so it stays
                        // invisible until the reveal step and then draws above other nodes.
                        anticipationScene.Active = anticipationScene.Visible = false;
                        anticipationScene.DrawOrder = Int32.MaxValue;

                        if (anticipationBgScene != null)
                        {
                            anticipationBgScene.Active = anticipationBgScene.Visible = false;
                            anticipationBgScene.DrawOrder = Int32.MaxValue;
                        }

                        // First clears the anchors for reel `reel`, disposing the scene staged
                        // there by the previous call while this call stages one on reel + 1.
                        animationActions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                        // The anchors are looked up by id on the next reel; for example, symbol 7
                        // after reel 1 uses "anticipation_7_2" and "anticipation_bg_7_2".
                        var reel2 = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbol.Key, reel + 1));
                        var reel2Bg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbol.Key, reel + 1));

                        reel2.AddChild(anticipationScene);

                        // Waits until the current reel changes direction or stops. It then sends
                        // "anim" only if the scene's state machine defines that state, and shows
                        // the scene in either case.
                        animationActions.Add(new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                new FuncIntervalAction(delegate
                                {
                                    if (anticipationScene.StateMachine != null &&
                                        anticipationScene.StateMachine.FindStateById("anim") != null)
                                    {
                                        anticipationScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                    }

                                    anticipationScene.Active = anticipationScene.Visible = true;
                                }, true)));


                        // The background scene is attached only when both it and its anchor exist;
                        // otherwise it is loaded but never attached or shown.
                        if (anticipationBgScene != null && reel2Bg != null)
                        {
                            reel2Bg.AddChild(anticipationBgScene);
                            animationActions.Add(new SequenceAction(
                                    new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                    new FuncIntervalAction(delegate
                                    {
                                        if (anticipationBgScene.StateMachine != null &&
                                            anticipationBgScene.StateMachine.FindStateById("anim") != null)
                                        {
                                            anticipationBgScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                        }

                                        anticipationBgScene.Active = anticipationBgScene.Visible = true;
                                    }, true)));
                        }


                        // The symbol's anticipation sound waits on the same condition as the
                        // scenes, so sound and visuals begin together.
                        animationActions.Add(
                            new SequenceAction(
                                new ConditionAction(() => _reelsEngine.IsReelDirectionChanged(reel) || _reelsEngine.IsReelStoped(reel)),
                                AnticipationSoundAction(symbol.Key, 0))
                        );
                    }
                    else
                    {
                        animationActions.Add(new FuncIntervalAction(() => RemoveCurrentScene(symbol.Key, reel), true));
                    }

                }
                else
                {
                    if(_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(symbol.Key))
                    {
                        // The single wait inside visibility completes once the last reel stops.
                        // Adding it to result2 makes the returned action last until then.
                        var visibility = new List<AbstractAction>();   
                        visibility.Add(new SequenceAction(
                            new ConditionAction(() => _reelsEngine.IsReelStoped(reel))
                        ));            

                        var indexes = Enumerable.Range(0, _gameStateMachine.CurrentResponse.ViewReels[reel].Count).Where(x =>
                            _gameStateMachine.CurrentResponse.ViewReels[reel][x] == symbol.Key).ToList();
                        foreach (var index in indexes)
                        {
                            if(_gameStateMachine.CurrentResponse.IsFreeSpins &&
                                    (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                            {
                                if(_gameStateMachine.PreviousResponse.SpecialSymbolGroups != null &&
                                    _gameStateMachine.PreviousResponse.SpecialSymbolGroups.Any(x => x.Type == "RespinPositions"))
                                {
                                    var possition = _reelsEngine.IconAnimationHelper.GetPosition(reel, index);

                                    if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions != null)
                                    {
                                        if(
                                            !(
                                                _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions != null &&
                                                _gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition)
                                            )  ||
                                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition)
                                        )
                                        {
                                            continue;
                                        }

                                    }
                                    else
                                    {
                                        if(_gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions == null ||
                                            !_gameStateMachine.PreviousResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinPositions").Positions.Contains(possition))
                                        {
                                            continue;
                                        }
                                    }
                                    
                                }
                            }
                        }

                      result2.Add(new SequenceAction(new SequenceAction(visibility)));  
                    }

                    // On the last reel, a symbol at the threshold only clears the scene staged on
                    // this reel by the previous call.
                    if (symbol.Value.Count >= _anticipationConfig.MinIconsForAnticipation)
                        animationActions.Add(new FuncIntervalAction(()=>RemoveCurrentScene(symbol.Key, reel), true));
                }
                // Every symbol that passed the checks above gets an entry, even when
                // animationActions is empty.
                result[symbol.Key] = new ParallelAction(animationActions.ToArray());
            }

            // In a ModularSpinResponse free spin whose free-spins event is not "started", only the
            // wait actions in result2 run, and only if a symbol that landed on this reel has an
            // entry. Otherwise RemoveAnticipations(reel + 1) runs alongside result2 and the
            // actions of the first _symbols entry that landed on this reel and has an entry. If no
            // such entry exists, it runs with the first entry of result, or with a zero-length
            // action when result is empty.
            return _gameStateMachine.CurrentResponse is ModularSpinResponse && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                    ? _symbols.Any(s => s.Value.Contains(reel) && result.ContainsKey(s.Key))
                        ? new ParallelAction(result2)
                        : new EmptyIntervalAction(0) 
                    : _symbols.Any(s => s.Value.Contains(reel) && result.ContainsKey(s.Key)) 
                        ? new ParallelAction(RemoveAnticipations(reel + 1), new ParallelAction(result2), result[_symbols.First(s => s.Value.Contains(reel) && result.ContainsKey(s.Key)).Key])
                        : new ParallelAction(RemoveAnticipations(reel+1), result.Any() ? result.FirstOrDefault().Value : new EmptyIntervalAction(0));
        }

        /// <summary>
        /// Plays the "default" and then the "start" track of the acceleration sound inside one
        /// action.
        /// </summary>
        protected override AbstractAction AccelerationSoundAction()
        {
            return new FuncIntervalAction(delegate { 
                _reelSoundModel.ReelAccelerationSound.Play("default");
                _reelSoundModel.ReelAccelerationSound.Play("start");
            }, true);
        } 
        /// <summary>
        /// Stops the "default" track of the variant-0 anticipator sound for every symbol in
        /// _symbols, whether or not its sound was started.
        /// </summary>
        public override void StopAccelerationSound()
        {
            for (var i = 0; i < _symbols.Count; i++)
            {
                var symbol = _symbols.ElementAt(i);
                _reelSoundModel.AnticipatorSound(symbol.Key, 0).Stop("default");
            }
        }
        /// <summary>
        /// Removes the scenes attached under anticipation_{symbol}_{reel} and its background
        /// anchor. It also empties _acceleratedReels, so the next AnticipationAction call decides
        /// acceleration afresh.
        /// </summary>
        protected void RemoveCurrentScene(int symbolId, int reel)
        {
            _acceleratedReels = new List<int>();
            var reel1 = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, reel));
            var reel1Bg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, reel));
            // Children are copied before removal because RemoveAllChildren empties the collection;
            // the copies are then disposed explicitly. The main anchor is used without a null
            // check, so it must exist for every symbol and reel passed in.
            var list1 = new List<BaseNode>(reel1.Children);
            reel1.RemoveAllChildren(ComponentRemoveMode.Dispose);
            foreach (var node in list1)
            {
                node.Dispose();
            }
            if (reel1Bg != null)
            {
                var list2 = new List<BaseNode>(reel1Bg.Children);
                reel1Bg.RemoveAllChildren(ComponentRemoveMode.Dispose);
                foreach (var node in list2)
                {
                    node.Dispose();
                }
            }
        }
        /// <summary>
        /// Returns whether the symbol can still collect MinIconsForWin by counting its configured
        /// anticipation reels at or after `reel`. For example, with config reels {0,2,4}, reel = 3,
        /// MinIconsForWin = 3 and two landed reels, the count is 1 and 3 − 2 ≤ 1, so the result is
        /// true. When _symbols is empty, the count alone must reach MinIconsForWin. Symbol 12
        /// always returns true.
        /// </summary>
        protected virtual bool IsWinPossible(int symbolId, int reel)
        {
            if(symbolId == 12) return true;
            var func = _anticipationConfig.AnticipationReels[_anticipationConfig.AnticipationIcons.ToList().IndexOf(symbolId)].Count(r=>r >= reel);
            return (!_symbols.Any() && func >= _anticipationConfig.MinIconsForWin) ||
                   _symbols.Any() && ((_anticipationConfig.MinIconsForWin - _symbols[symbolId].Count <= func));
        }
        /// <summary>
        /// Applies the same cleanup as RemoveCurrentScene to every reel from 0 to ReelCount − 1 for
        /// one symbol and resets _acceleratedReels. Each reel's main anchor must exist, since it is
        /// used without a null check.
        /// </summary>
        protected override void RemoveScene(int symbolId)
        {
            _acceleratedReels = new List<int>();
            for (int index = 0; index < _reelsEngine.ReelConfig.ReelCount; index++)
            {
                var reel = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_{0}_{1}", symbolId, index));
                var reel2Bg = _gameResourceProvider.SlotNode.FindById<Node>(string.Format("anticipation_bg_{0}_{1}", symbolId, index));
                var list1 = new List<BaseNode>(reel.Children);
                reel.RemoveAllChildren(ComponentRemoveMode.Dispose);
                foreach (var node in list1)
                {
                    node.Dispose();
                }
                if (reel2Bg != null)
                {
                    var list2 = new List<BaseNode>(reel2Bg.Children);
                    reel2Bg.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    foreach (var node in list2)
                    {
                        node.Dispose();
                    }
                }
            }
        }
    }
}
