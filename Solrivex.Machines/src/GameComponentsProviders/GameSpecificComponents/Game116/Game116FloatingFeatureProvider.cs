/*
 * Runs the floating bubble feature on the reels. Pooled bubble scenes are placed, moved between
 * reel cells, expanded over neighbouring symbols, burst and returned, and special symbol groups in
 * the current spin response set the bet. Per-spin animations are built as interval actions.
 * MovingSceneAction fills the "New" position maps while it builds, and its last step swaps them
 * into _scenePositionsMap and _staticScenePositionsMap, the cell-keyed maps that the removal,
 * expansion and hide steps read. Expansion raises a cell's DrawableIndex by 30, and HideAllScenes
 * or RemoveExpandedScenes lowers it again. Scenes come from four pools of five filled by
 * InitMovingScenes and go back through the Return methods, which dispose any scene beyond five.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game116
{
    using Index = Pulse.Entities.Index;
    /// <summary>
    /// Overrides the inherited bubble hooks. The pools, the position maps and the bet fields such
    /// as _lastBet, _currentBet and _currentNoLinesBet are not declared here and come from the base
    /// provider.
    /// </summary>
    internal class Game116FloatingFeatureProvider : Game104FloatingFeatureProvider
    {
        /// <summary>
        /// Found once in the constructor by the id "goldHeartHolder".
        /// GetDestinationFlyScenePosition measures every fly animation's end point from it, so the
        /// node must already exist in the game node when the provider is constructed.
        /// </summary>
        protected Node _destinationHolder;
        /// <summary>
        /// Pool of gold sticky scenes used by ExpandAction. InitMovingScenes seeds it with five,
        /// GetStickyStaticMovingScene takes from the front or creates a new one, and
        /// ReturnStickyStaticScene refills it up to five.
        /// </summary>
        protected List<Node> _movingScenesSticky = new List<Node>();

        public Game116FloatingFeatureProvider(ServiceContainer container) : base(container)
        {
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            _destinationHolder = gameNode.FindById("goldHeartHolder");
            // The handler runs each time the state machine enters Stopping and reads the response
            // current at that moment. If any group has the type "EmptyBets", the bet updater
            // refreshes the bets. A null group list skips the check.
            _gameStateMachine.Stopping.Entered += () => 
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "EmptyBets"))
                {
                    container.GetService<IBetUpdaterProvider>().UpdateBets();
                }
            };
        }

        /// <summary>
        /// Bursts every placed bubble when IsBetChanged is set, then rebuilds the layout from the
        /// response through RecoveryMovingSceneAction. With no bet change it returns a zero-length
        /// action and changes nothing.
        /// </summary>
        protected override AbstractIntervalAction RemoveMovingScenes()
        {
            if (!IsBetChanged)
            {
                return new EmptyIntervalAction(0);
            }
            // -1 is the sentinel that SetBets and the bet logic test for, so both markers are
            // cleared before the layout and bet are rebuilt.
            _lastBet = -1;
            _currentBet = -1;
            var actions = new List<AbstractIntervalAction>();
            // The keys are copied first, so the loop below can remove entries from the maps
            // without enumerating the map it is changing.
            var posList = new List<int>();
            foreach (var pair in _staticScenePositionsMap)
            {
                posList.Add(pair.Key);
            }
            foreach (var pos in posList)
            {
                // Both maps are indexed by the same key, so a cell present in the static map must
                // also be present in _scenePositionsMap or this lookup fails.
                var movingScene = _scenePositionsMap[pos];
                var staticMovingScene = _staticScenePositionsMap[pos];
                // Entries are removed now, while the action is only being built. The scenes stay
                // reachable through the closures until the final step returns them to their pools.
                _scenePositionsMap.Remove(pos);
                _staticScenePositionsMap.Remove(pos);
                // The wait equals the length of the burst state's own enter animation, so the
                // scene is hidden only after the burst has played. The cast assumes that enter
                // action is an AbstractIntervalAction.
                var delay = (staticMovingScene.FindById("move_bubble").StateMachine.FindStateById("burst").EnterAction as AbstractIntervalAction).Duration;
                
                actions.Add(
                    new SequenceIntervalAction(
                        new FuncIntervalAction(() =>
                        {
                            staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("burst"));
                        }), 
                        new EmptyIntervalAction(delay),
                        new FuncIntervalAction(() => 
                        {
                            staticMovingScene.Visible = false;
                            staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                            ReturnScene(movingScene);
                            ReturnStaticScene(staticMovingScene);
                            // HideAllScenes runs at the end of each burst. The maps were already
                            // emptied above, so here its remaining work is lowering raised
                            // DrawableIndex values and clearing _isNeedUnexpand. It does nothing
                            // on a free spin whose Event is "added".
                            HideAllScenes();
                        })));
            }

            // All bursts play together. Only after the longest one has finished does
            // RecoveryMovingSceneAction place fresh scenes from the current response.
            return new SequenceIntervalAction(
                new ParallelIntervalAction(actions),
                new FuncIntervalAction(RecoveryMovingSceneAction)
            );
        }

        /// <summary>
        /// Chooses the bet from the response's special groups, inserts it into the machine's bet
        /// list when it is missing, and makes it the session bet. RecoveryAfterFs calls this with
        /// null.
        /// </summary>
        protected override void SetBets(List<InternalBet> obj)
        {
            List<SpecialSymbolGroup> specialSymbolGroups;
            // After a finished free-spins round only "NextBet" groups count, even when there are
            // none. Otherwise "NextBet" groups are used when present, with "LastBet" groups as the
            // fallback.
            if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
            {                
                specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "NextBet")?.ToList();        
            }
            else if(_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(s => s.Type == "NextBet")) 
            {
                specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "NextBet")?.ToList();             
            }
            else 
            {
                specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")?.ToList();   
            }
            
            // _lastBet takes the first chosen group's TotalJackPotWin, or 0 when that value is
            // null. An empty or null selection leaves _lastBet unchanged.
            if (specialSymbolGroups != null && specialSymbolGroups.Count != 0) {
                _lastBet = specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault();
            }
            
            // The checks here treat Bets[0] as the smallest bet, so MachinesInfo.Bets must be
            // non-empty and sorted ascending. A current bet that is missing from the list and
            // below that minimum falls back to the minimum bet at index 0.
            if (_currentNoLinesBet != -1) {
                var bet = new InternalBet();
                bet.Bet = _currentNoLinesBet;
                bet.EffectiveBet = -1;
                if(!_slotSession.MachinesInfo.Bets.Contains(bet) && bet.Bet < _slotSession.MachinesInfo.Bets[0].Bet) {                   
                    _slotSession.SetMinBet();
                    _slotSession.ChangeBetIndex(0);
                }
            }
            
            // When symbols exist, a missing current bet at or above the minimum is inserted. With
            // Bets 10, 20, 50 and _currentNoLinesBet 30, the new list is 10, 20, 30, 50, the
            // session bet becomes 30, and SetCurrentBet receives 30 times CurrentLine.
            if (IsSymbolsExist() && _currentNoLinesBet != -1) {
                var currentBet = new InternalBet();
                currentBet.Bet = _currentNoLinesBet;
                currentBet.EffectiveBet = -1;
                if(!_slotSession.MachinesInfo.Bets.Contains(currentBet) && currentBet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet) {
                    var betsCurrent = _slotSession.MachinesInfo.Bets;
                    // A new list is built and sorted by Bet before UpdateBets, so the session gets
                    // the ascending order the Bets[0] checks rely on. UpdateFeatureBetTypes is
                    // called only after the list has been replaced.
                    var newBetsCurrent = new List<InternalBet>();
                    foreach (var item in betsCurrent) {
                        newBetsCurrent.Add(item);
                    }
                    newBetsCurrent.Add(currentBet);
                    newBetsCurrent.Sort((x,y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(newBetsCurrent);
                    _slotSession.UpdateFeatureBetTypes();
                    
                    _slotSession.SetBet(currentBet);
                    SetCurrentBet(currentBet.Bet * _slotSession.CurrentLine);
                    _slotSession.ChangeBetIndex(0);
                } else if(!_slotSession.MachinesInfo.Bets.Contains(currentBet) && currentBet.Bet < _slotSession.MachinesInfo.Bets[0].Bet) {
                    _slotSession.SetMinBet();
                    _slotSession.ChangeBetIndex(0);
                }
            }
            // Runs after the current-bet block, so when both apply, the bet taken from the
            // response is the one finally set. Unlike the blocks above, a value below the minimum
            // is not replaced, and SetBet runs whether or not the value was inserted.
            if (_lastBet != -1) {
                var bet = new InternalBet();
                bet.Bet = _lastBet;
                bet.EffectiveBet = -1;
                if(!_slotSession.MachinesInfo.Bets.Contains(bet) && bet.Bet >= _slotSession.MachinesInfo.Bets[0].Bet) {
                    var bets = _slotSession.MachinesInfo.Bets;
                    var newBets = new List<InternalBet>();
                    foreach (var item in bets) {
                        newBets.Add(item);
                    }
                    newBets.Add(bet);
                    newBets.Sort((x,y) => x.Bet.CompareTo(y.Bet));
                    _slotSession.UpdateBets(newBets);
                    _slotSession.UpdateFeatureBetTypes();
                }
                _slotSession.SetBet(bet);
                // SetCurrentBet receives the bet times CurrentLine. For example, a bet of 30 with
                // CurrentLine 25 gives 750.
                SetCurrentBet(bet.Bet * _slotSession.CurrentLine);
                _slotSession.ChangeBetIndex(0);
            }
        }

        /// <summary>
        /// Restores the bubbles of the current response without animation, then sets the current
        /// bet through GetLastBet.
        /// </summary>
        protected override void RecoveryMovingSceneAction()
        {
            var data = _gameStateMachine.CurrentResponse.AdditionalData as InternalMovingSymbols;
            if (data != null && data.Current != null)
            {
                foreach (var group in data.Current)
                {
                    // Groups with PosFrom -1 have no bubble on the reels yet, so there is nothing
                    // to restore for them.
                    if (group.PosFrom == -1)
                    {
                        continue;
                    }
                    var movingScene = GetMovingScene();
                    var staticMovingScene = GetStaticMovingScene();

                    var line = _reelEngine.GetLineByPosition(group.PosTo);
                    var reel = _reelEngine.GetReelByPosition(group.PosTo);
                    var rnd = new Random();
                    staticMovingScene.DrawOrder = 100 + line + reel;
                    movingScene.DrawOrder = 100 + line + reel;

                    // The label shows Value times TotalBet, formatted by FormatLongCoins1K with
                    // spaces removed. For Value 5 and TotalBet 200, the number passed is 1000.
                    movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                        .Replace(" ", String.Empty);

                    movingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
                    SetState(movingScene, group.Type);
                    movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
                    // The maps are filled with Add, so each PosFrom may appear only once among the
                    // groups. The static scene is added under the same key below, which keeps the
                    // two maps in step.
                    _scenePositionsMap.Add(group.PosFrom, movingScene);

                    staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                        .Replace(" ", String.Empty);

                    staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
                    // random_start is first reset to random_start_0 and then sent one of
                    // random_start_1 to random_start_6, because Random.Next(1, 7) excludes 7.
                    staticMovingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_0"));
                    staticMovingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_" + rnd.Next(1, 7).ToString()));

                    SetState(staticMovingScene, group.Type);                    
                    staticMovingScene.Visible = true;
                    
                    staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
                    _staticScenePositionsMap.Add(group.PosFrom, staticMovingScene);
                }
            }
            // Runs after placement whether or not any group was restored, so the current bet is
            // also set when AdditionalData is not InternalMovingSymbols.
            GetLastBet();
        }

        /// <summary>
        /// Sets the current bet from the response. It uses "NextBet" groups when any exist and
        /// "LastBet" groups otherwise, and sets -1 when the chosen first group is missing or its
        /// TotalJackPotWin is 0.
        /// </summary>
        protected override void GetLastBet()
        {
            var priceSpecialSymbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")?.ToList();
            // When SpecialSymbolGroups is null, the Any test yields null, which is not equal to
            // false. The NextBet branch then runs, also yields null, and the method ends with
            // SetCurrentBet(-1).
            var specialSymbolGroups = (_gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(s => s.Type == "NextBet") == false) ? priceSpecialSymbols : _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "NextBet")?.ToList();
            // TotalJackPotWin is nullable. A null value passes the != 0 test and then becomes 0
            // through GetValueOrDefault. With a NextBet of 40 and CurrentLine 25, the call is
            // SetCurrentBet(1000).
            if (specialSymbolGroups != null && specialSymbolGroups.FirstOrDefault() != null && specialSymbolGroups.FirstOrDefault().TotalJackPotWin != 0) {
                SetCurrentBet(specialSymbolGroups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.CurrentLine);
            } else {
                SetCurrentBet(-1);
            }
        }

        /// <summary>
        /// Loads the gold sticky scene hidden but active, with draw order Int32.MaxValue.
        /// ExpandAction gives it a per-cell draw order before showing it.
        /// </summary>
        private Node CreateStickyScene()
        {
            var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("static_feature_gold.scene");
            movingScene.DrawOrder = Int32.MaxValue;
            movingScene.Visible = false;
            movingScene.Active = true;
            return movingScene;
        }
        
        /// <summary>
        /// Seeds each of the four pools with five scenes parented under _root. The Return methods
        /// keep at most five per pool, so these counts and that limit go together.
        /// </summary>
        protected override void InitMovingScenes()
        {
            var amount = 5;
            for(var i = 0; i < amount; i++)
            {
                var movingScene = CreateMovingScene();
                // Moving and sticky scenes go under "anim_icons_holder", static scenes under
                // "icons_holder", and initial scenes under "anim_feature_holder".
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScene);
                _movingScenes.Add(movingScene);
            }
            for(var i = 0; i < amount; i++)
            {
                var movingScene = CreateStaticMovingScene();
                _root.FindById<Node>("icons_holder").AddChild(movingScene);
                _movingScenesStatic.Add(movingScene);
            }
            for(var i = 0; i < 5; i++)
            {
                var movingScene = CreateInitalMovingScene();
                _root.FindById<Node>("anim_feature_holder").AddChild(movingScene);
                _movingScenesInitial.Add(movingScene);
            }
            for(var i = 0; i < amount; i++)
            {
                var movingScene = CreateStickyScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScene);
                _movingScenesSticky.Add(movingScene);
            }
        }

        /// <summary>
        /// Takes the first pooled scene, or creates one under "anim_icons_holder" when the pool is
        /// empty, so a caller still gets a scene when more than five are in use.
        /// </summary>
        protected override Node GetMovingScene()
        {            
            Node movingScene = null;
            if (_movingScenes.Count > 0)
            {
                movingScene = _movingScenes.FirstOrDefault();
                _movingScenes.Remove(movingScene);
            }
            else
            {
                movingScene = CreateMovingScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScene);
            }
            return movingScene;
        }
        
        /// <summary>
        /// Same pooling for static scenes. It picks a start variant from 1 to 6, sends start and
        /// then hide to the bubble, and resets random_start to random_start_0. Callers then call
        /// SetState, which sends start again, before making the scene visible.
        /// </summary>
        protected override Node GetStaticMovingScene()
        {
            Node movingScene = null;
            if (_movingScenesStatic.Count > 0)
            {
                movingScene = _movingScenesStatic.FirstOrDefault();
                _movingScenesStatic.Remove(movingScene);
            }
            else
            {
                movingScene = CreateStaticMovingScene();
                _root.FindById<Node>("icons_holder").AddChild(movingScene);
            }
            var rnd = new Random();
            movingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_" + rnd.Next(1, 7).ToString()));
            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("start"));
            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("hide"));
            
            movingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_0"));
            return movingScene;
        }

        /// <summary>
        /// In free spins, a "freeGame" type is sent as "additional_freeGame", except on the spin
        /// whose FreeSpinsInfo.Event is "started". Any other type passes through unchanged, and the
        /// bubble is then restarted with "start".
        /// </summary>
        protected override void SetState(Node scene, string state) 
        {
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && state == "freeGame" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                state = "additional_" + state;
            }
            scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(state));
            scene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("start"));
        }

        /// <summary>
        /// Restores the layout for the next spin after free spins. It sets the bets first, then
        /// clears the board, then places one bubble pair per group in data.Next at the group's
        /// PosFrom cell.
        /// </summary>
        protected override void RecoveryAfterFs()
        {
            // SetBets runs before HideAllScenes. HideAllScenes returns early on a free spin with
            // Event "added", and in that case the existing bubbles stay in the maps.
            SetBets(null);
            HideAllScenes();
            var data = _gameStateMachine.CurrentResponse.AdditionalData as InternalMovingSymbols;
            if (data != null && data.Next != null)
            {
                foreach (var group in data.Next)
                {
                    var movingScene = GetMovingScene();
                    movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                        .Replace(" ", String.Empty);

                    movingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
                    // Unlike SetState, the type is sent unchanged here, so no "additional_" prefix
                    // is applied.
                    movingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(group.Type));
                    movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("start"));
                    movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
                    _scenePositionsMap.Add(group.PosFrom, movingScene);

                    var staticMovingScene = GetStaticMovingScene();
                    staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                        .Replace(" ", String.Empty);

                    staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
                    staticMovingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(group.Type));
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("start"));
                    
                    staticMovingScene.Visible = true;
                    
                    staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
                    _staticScenePositionsMap.Add(group.PosFrom, staticMovingScene);
                }
            }
        }

        /// <summary>
        /// Same pattern as GetStaticMovingScene for initial scenes. When the pool is empty, a new
        /// scene is created and added under "anim_icons_holder".
        /// </summary>
        protected override Node GetInitialMovingScene()
        {            
            Node movingScene = null;
            if (_movingScenesInitial.Count > 0)
            {
                movingScene = _movingScenesInitial.FirstOrDefault();
                _movingScenesInitial.Remove(movingScene);
            }
            else
            {
                movingScene = CreateInitalMovingScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScene);
            }
            var rnd = new Random();
            movingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_" + rnd.Next(1, 7).ToString()));
            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("start"));
            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("hide"));
            
            movingScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<String>("random_start_0"));
            return movingScene;
        }

        /// <summary>
        /// Takes or creates a gold sticky scene and sends start and then hide to
        /// "move_bubble_gold". The scene is still invisible, and the caller must make it visible,
        /// as ExpandAction does.
        /// </summary>
        protected Node GetStickyStaticMovingScene()
        {
            Node movingScene = null;

            if (_movingScenesSticky.Count > 0)
            {
                movingScene = _movingScenesSticky.FirstOrDefault();
                _movingScenesSticky.Remove(movingScene);
            }
            else
            {
                movingScene = CreateStickyScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(movingScene);
            }
            var rnd = new Random();            
            movingScene.FindById("move_bubble_gold").StateMachine.SendEvent(new ParamEvent<string>("start"));
            movingScene.FindById("move_bubble_gold").StateMachine.SendEvent(new ParamEvent<String>("hide"));
            
            return movingScene;
        }

        /// <summary>
        /// Resets the type to "default" before pooling, so a reused scene does not show the
        /// previous type. When five are already pooled, the extra scene is detached with Dispose
        /// mode and disposed, so the caller must not use it again.
        /// </summary>
        protected override void ReturnScene(Node scene)
        {
            scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
            if (_movingScenes.Count < 5)
            {
                _movingScenes.Add(scene);
            }
            else
            {
                if(scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                }
                scene.Dispose();
            }
        }

        /// <summary>
        /// Same rule as ReturnScene, applied to the static pool.
        /// </summary>
        protected override void ReturnStaticScene(Node scene)
        {
            scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
            if (_movingScenesStatic.Count < 5)
            {
                _movingScenesStatic.Add(scene);
            }
            else
            {
                if(scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                }
                scene.Dispose();
            }
        }

        /// <summary>
        /// Same rule as ReturnScene, applied to the initial pool.
        /// </summary>
        protected override void ReturnInitialScene(Node scene)
        {
            scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
            if (_movingScenesInitial.Count < 5)
            {
                _movingScenesInitial.Add(scene);
            }
            else
            {
                if(scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                }
                scene.Dispose();
            }
        }

        /// <summary>
        /// Sticky scenes get no type reset here. The caller resets "move_bubble_gold" and hides the
        /// scene before returning it.
        /// </summary>
        protected void ReturnStickyStaticScene(Node scene)
        {
            if (_movingScenesSticky.Count < 5)
            {
                _movingScenesSticky.Add(scene);
            }
            else
            {
                if(scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene, ComponentRemoveMode.Dispose);
                }
                scene.Dispose();
            }
        }

        /// <summary>
        /// Builds the expansion of static bubbles listed by "Expand" groups. Each anchor bubble at
        /// CollectCount reveals the neighbouring cells it covers, and those cells' DrawableIndex is
        /// then raised by 30. Anchors of type totalBet, and winning multiplier anchors, also play a
        /// count-up popup. Returns a zero-length action when the response or its group list is
        /// null.
        /// </summary>
        protected AbstractIntervalAction BaseExpandAction() {
            var expand = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand").ToList();
            if (expand != null) {
                // Set as soon as the list exists, even when it is empty. HideAllScenes clears it.
                _isNeedUnexpand = true;
                var actions = new List<AbstractIntervalAction>();
                AbstractIntervalAction firstAction = new EmptyIntervalAction(0);
                var secondAction = new EmptyIntervalAction(0);
                // Shared by all groups, so a cell covered by two anchors is revealed only on the
                // first anchor's bubble.
                var addedSymbol = new List<int>();
                foreach(var group in expand) {
                    int position = group.CollectCount.GetValueOrDefault();
                    // An anchor without a static bubble at its cell gets no expansion and no
                    // popup.
                    if (!_staticScenePositionsMap.ContainsKey(position)) {
                        continue;
                    }
                    
                    var positionsInside = new List<int>();
                    foreach(var position1 in group.Positions) {                        
                        // Cells are numbered row by row. With ReelCount 5, cell 12 is column 2 on
                        // row 2.
                        int posX = (int)(position1.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                        int posY = (int)(position1.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                        var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                        var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Only cells without their own bubble and with a DrawableIndex below 31
                        // are counted. Indices already raised by 30 fail this test.
                        if (!_staticScenePositionsMap.ContainsKey(position1.GetValueOrDefault()) && drawindex < 31 && !addedSymbol.Contains(position1.GetValueOrDefault())) {
                            positionsInside.Add(position1.GetValueOrDefault());
                            addedSymbol.Add(position1.GetValueOrDefault());
                        }
                            
                    }
                    
                    // These bubble_visible_ indices are hidden before any cells are shown.
                    var listBubbleUnActive = new List<int> { 0, 1, 2, 5, 7, 10, 11, 12 };
                    if (_staticScenePositionsMap.ContainsKey(position))
                    foreach (var bubblePos in listBubbleUnActive)
                    {
                        _staticScenePositionsMap[position].FindById("move_bubble").FindById("bubble_visible_" + bubblePos.ToString()).StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    }
                    if (_staticScenePositionsMap.ContainsKey(position))
                    foreach(var posFrom in positionsInside) {                        
                        // The index is the cell's offset from the anchor plus 6. With anchor 12,
                        // cell 13 gives bubble_visible_7 and cell 7 gives bubble_visible_1.
                        int newIndPos = posFrom - (position - 6);
                        _staticScenePositionsMap[position].FindById("move_bubble").FindById("bubble_visible_" + newIndPos.ToString()).StateMachine.SendEvent(new ParamEvent<string>("show"));
                    }
                    // The wait is the length of the bubble_visible_0 show animation plus 700 ms.
                    // The 700 ms alone would apply only to an anchor without a static bubble,
                    // which the check above already skips.
                    var delay = _staticScenePositionsMap.ContainsKey(position) ? (_staticScenePositionsMap[position].FindById("move_bubble").FindById("bubble_visible_0").StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 700 : 700;
                    var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("expansion");
                    // The sequence starts the expansion sound and animations, waits, lifts the
                    // covered symbols and re-layers the anchor, then stops the sound and resets
                    // the states. The last two steps run back to back.
                    actions.Add(
                                new SequenceIntervalAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                                        if (_staticScenePositionsMap.ContainsKey(position)) {
                                            _staticScenePositionsMap[position].FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("expansion"));
                                            _staticScenePositionsMap[position].FindById("animations").StateMachine.SendEvent(new ParamEvent<string>("trigger_witch"));
                                        }
                                    }),
                                    new EmptyIntervalAction(delay),
                                    new FuncIntervalAction(() => {
                                        // The anchor bubble takes the DrawOrder of the first
                                        // animated icon returned for the anchor's symbol.
                                        int posX = (int)(position % _reelEngine.ReelConfig.ReelCount);
                                        int posY = (int)(position / _reelEngine.ReelConfig.ReelCount);
                                        var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                                        var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                        var anim = _reelEngine.IconModel.GetAnimIcon(drawindex);
                                        if (anim != null && _staticScenePositionsMap.ContainsKey(position)) {
                                            _staticScenePositionsMap[position].DrawOrder = anim.First().DrawOrder;
                                        }
                                        foreach(var position1 in group.Positions) {
                                            int posX1 = (int)(position1.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                                            int posY1 = (int)(position1.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                                            var entity1 = _reelEngine.GetReelStopedEntities(posX1, posY1).FirstOrDefault();
                                            var drawindex1 = entity1.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                            // Raising by 30 turns index 7 into 37. A cell already
                                            // raised by an earlier anchor fails the < 31 test and
                                            // is left alone. HideAllScenes or RemoveExpandedScenes
                                            // later subtracts the 30.
                                            if (!_staticScenePositionsMap.ContainsKey(position1.GetValueOrDefault()) && drawindex1 < 31) {
                                                entity1.RemoveComponent("DrawableIndex");
                                                entity1.AddComponent("DrawableIndex", drawindex1 + 30);
                                            }
                                        }
                                    }),
                                    new FuncIntervalAction(() =>
                                    {
                                        fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                        if (_staticScenePositionsMap.ContainsKey(position)) {
                                            _staticScenePositionsMap[position].FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                                            _staticScenePositionsMap[position].FindById("animations").StateMachine.SendEvent(new ParamEvent<string>("default"));
                                        }
                                    }))
                );
                                
                        // A popup plays for totalBet anchors, and for multiplier anchors only when
                        // the spin's TotalWin is not zero.
                        if (GetTypeByPosition(position) == "totalBet" || (GetTypeByPosition(position) == "multiplier" && _gameStateMachine.CurrentResponse.TotalWin != 0)) {
                            double newWin = GetValueByPosition(position) * _slotSession.TotalBet;
                            // The popup node's id is the type plus "_win", for example
                            // "totalBet_win" or "multiplier_win".
                            var popupScene = _root.FindById<Node>(GetTypeByPosition(position) + "_win");
                            var duration = (popupScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration;
                            // The counter runs for half of the popup's anim duration, and the
                            // popup holds for the other half. With 2000 ms, the number climbs for
                            // 1000 ms, stays for 1000 ms, and then the popup returns to default.
                            var newWinAction = new InterpolateIntervalAction<double>()
                            {
                                Duration = (int)(duration * 0.5),
                                StartValue = 0,
                                EndValue = newWin,
                                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                            };
                            if (popupScene.FindById<TextRendererNode>("totalBet_win_txt") != null) {
                                newWinAction.ValueChange += value => popupScene.FindById<TextRendererNode>("totalBet_win_txt").Text = NumberFormatter.Format(value);
                            }
                            if (popupScene.FindById<TextRendererNode>("multiplier_txt") != null) {
                                popupScene.FindById<TextRendererNode>("multiplier_txt").Text = _staticScenePositionsMap[position].FindById<TextRendererNode>("multiplier_txt").Text;
                            }
                            // When the popup has a multiplier_win_total label, the counter is
                            // replaced by one that counts to the response's TotalWin on that
                            // label, so only that label is animated.
                            if (popupScene.FindById<TextRendererNode>("multiplier_win_total") != null) {
                                newWinAction = new InterpolateIntervalAction<double>()
                                {
                                    Duration = (int)(duration * 0.5),
                                    StartValue = 0,
                                    EndValue = _gameStateMachine.CurrentResponse.TotalWin,
                                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                                };
                        
                                newWinAction.ValueChange += value => popupScene.FindById<TextRendererNode>("multiplier_win_total").Text = NumberFormatter.Format(value);
                            }
                            // firstAction is rebuilt for each qualifying anchor and added to the
                            // same list, so the popups of several anchors play in parallel with
                            // the expansions.
                            firstAction = 
                            new SequenceIntervalAction(
                            new FuncIntervalAction(() => popupScene.StateMachine.SendEvent(new ParamEvent<string>("anim"))),
                            newWinAction,
                            new EmptyIntervalAction((int)(duration * 0.5)),
                            new FuncIntervalAction(() => popupScene.StateMachine.SendEvent(new ParamEvent<string>("default")))
                            );
                            actions.Add(firstAction);
                        }
                }
                // The whole action lasts as long as the longest expansion or popup in the list.
                return new ParallelIntervalAction(
                                       new ParallelIntervalAction(actions),
                                       secondAction
                    );
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Plans the expansion for the current spin. Without a "StickyPositions" group, outside a
        /// running free-spins round, it runs BaseExpandAction with fly animations starting 900 ms
        /// later. Otherwise each anchor also gets a temporary gold sticky bubble with its own
        /// expansion. Returns a zero-length action when there are no special groups.
        /// </summary>
        protected override AbstractIntervalAction ExpandAction()
        {
            // Seeded with a zero-length action, so the list is never empty, and a Count above 1
            // means at least one fly was added.
            var actions = new List<AbstractIntervalAction>() { new EmptyIntervalAction(0)};
            var expand = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand").ToList();
            if (expand != null) {
                SpecialSymbolGroup stickyPositions = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "StickyPositions");
                // Outside free spins, or on the "started" spin, with no sticky group, the plain
                // path is taken. A later free spin always goes to the sticky path, even without
                // StickyPositions.
                if (stickyPositions == null && !(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")) {
                    foreach (var group in expand) {
                        actions.Add(CreateFlyAnimAction(group.CollectCount.GetValueOrDefault()));
                    }
                    // Two Expand groups give three entries, so the flies wait 900 ms. With no
                    // groups, there is no wait.
                    var secondAnimDelay = actions.Count > 1 ? 900 : 0;
                    return new ParallelIntervalAction(
                        BaseExpandAction(),
                        new SequenceIntervalAction(
                            new EmptyIntervalAction(secondAnimDelay),
                            new ParallelIntervalAction(actions)
                        )
                    );
                } else {            
                    var actionsSticky = new List<AbstractIntervalAction>();
                    var addedSymbol = new List<int>();
                    foreach(var group in expand) { 
                        int position = group.CollectCount.GetValueOrDefault();
                        // One gold scene is used per group. It is drawn at 100 + line + reel of
                        // the anchor until the expansion re-layers it.
                        var stickyScene = GetStickyStaticMovingScene();
                        stickyScene.DrawOrder = 100 + _reelEngine.GetLineByPosition(position) + _reelEngine.GetReelByPosition(position);
                        stickyScene.FindById("move_bubble_gold").StateMachine.SendEvent(new ParamEvent<string>("start"));
                        
                        stickyScene.Visible = true;
                        
                        stickyScene.TransformModel.Position = GetDestinationMovingScenePosition(position);
                        
                        var positionsInside = new List<int>();
                        foreach(var position1 in group.Positions) {
                            int posX = (int)(position1.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                            int posY = (int)(position1.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                            var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                            var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            // Uses the same cell filter as BaseExpandAction but its own
                            // addedSymbol list, so the two methods pick cells independently.
                            if (!_staticScenePositionsMap.ContainsKey(position1.GetValueOrDefault()) && drawindex < 31 && !addedSymbol.Contains(position1.GetValueOrDefault())) {
                                positionsInside.Add(position1.GetValueOrDefault());
                                addedSymbol.Add(position1.GetValueOrDefault());
                            }
                        }
                        // Flies are added only outside free spins or on the "started" spin, so
                        // later free spins expand without flies.
                        if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started") {
                            actions.Add(CreateFlyAnimAction(group.CollectCount.GetValueOrDefault()));
                        }
                        
                        // Gold cell bubbles are revealed only for anchors listed in
                        // StickyPositions, using the same offset-plus-6 index. Each one is sent
                        // hide and then show.
                        if (stickyPositions != null && stickyPositions.Positions.Contains(position))
                        foreach(var posFrom in positionsInside) {                        
                            int newIndPos = posFrom - (position - 6);
                            stickyScene.FindById("move_bubble_gold").FindById("bubble_visible_" + newIndPos.ToString()).StateMachine.SendEvent(new ParamEvent<string>("hide"));
                            stickyScene.FindById("move_bubble_gold").FindById("bubble_visible_" + newIndPos.ToString()).StateMachine.SendEvent(new ParamEvent<string>("show"));
                        }
                        // The timing uses the gold scene's bubble_visible_0 show length plus 700
                        // ms, as BaseExpandAction does for static bubbles.
                        var delay = (stickyScene.FindById("move_bubble_gold").FindById("bubble_visible_0").StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 700;
                        var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("expansion");
                        actionsSticky.Add(
                                    new SequenceIntervalAction(
                                        new FuncIntervalAction(() =>
                                        {
                                            fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                                            stickyScene.FindById("move_bubble_gold").StateMachine.SendEvent(new ParamEvent<string>("expansion"));
                                            stickyScene.FindById("animations").StateMachine.SendEvent(new ParamEvent<string>("trigger_witch"));
                                        }),
                                        new EmptyIntervalAction(delay),
                                        new FuncIntervalAction(() => {
                                            int posX = (int)(position % _reelEngine.ReelConfig.ReelCount);
                                            int posY = (int)(position / _reelEngine.ReelConfig.ReelCount);
                                            var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                                            var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                            var anim = _reelEngine.IconModel.GetAnimIcon(drawindex);
                                            if (anim != null) {
                                                stickyScene.DrawOrder = anim.First().DrawOrder;
                                            }

                                            // Same lift by 30 as in BaseExpandAction. A cell
                                            // already lifted there keeps its index because the <
                                            // 31 test fails.
                                            foreach(var position1 in group.Positions) {
                                                int posX1 = (int)(position1.GetValueOrDefault() % _reelEngine.ReelConfig.ReelCount);
                                                int posY1 = (int)(position1.GetValueOrDefault() / _reelEngine.ReelConfig.ReelCount);
                                                var entity1 = _reelEngine.GetReelStopedEntities(posX1, posY1).FirstOrDefault();
                                                var drawindex1 = entity1.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                                if (!_staticScenePositionsMap.ContainsKey(position1.GetValueOrDefault()) && drawindex1 < 31) {
                                                    entity1.RemoveComponent("DrawableIndex");
                                                    entity1.AddComponent("DrawableIndex", drawindex1 + 30);
                                                }
                                            }
                                        }),
                                        new FuncIntervalAction(() =>
                                        {
                                            // The gold scene is hidden and pooled right after the
                                            // lift, so it appears only for the expansion itself.
                                            fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                            stickyScene.FindById("move_bubble_gold").StateMachine.SendEvent(new ParamEvent<string>("default"));
                                            stickyScene.Visible = false;
                                            ReturnStickyStaticScene(stickyScene);
                                        }))
                        );
                    }
                    // Gold expansions run alongside BaseExpandAction, and in this path the flies
                    // always wait 900 ms.
                    return new ParallelIntervalAction(
                        new ParallelIntervalAction(actionsSticky),
                        new ParallelIntervalAction(
                            BaseExpandAction(),
                            new SequenceIntervalAction(
                                new EmptyIntervalAction(900),
                                new ParallelIntervalAction(actions)
                            )
                        )
                    );
                }
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Builds one fly: a new feature_fly scene appears at the symbol at pos, plays "anim" for
        /// 500 ms, moves to the gold heart holder, and is then removed and disposed. The scene is
        /// created when this method is called, not when the action runs, and it is not pooled.
        /// </summary>
        private AbstractIntervalAction CreateFlyAnimAction(int pos)
        {
            var actions = new List<AbstractIntervalAction>();
            var data = _gameStateMachine.CurrentResponse;
            var flyScene = BuildScene();
            // Uses integer halving. SpinSpeedValue 4 gives 2 and a 400 ms flight, 3 gives 1 and
            // the full 800 ms, and values of 1 or less keep 1.
            int speedMultiplier = _fastSpinsProvider.SpinSpeedValue > 1 ? _fastSpinsProvider.SpinSpeedValue / 2 : 1;
            // The start point is read when the fly step begins, after the 500 ms wait, so it
            // follows the symbol's position at that moment.
            var fly = new LazyAction(() =>
            {
                var startPosition = GetStartMovingScenePosition(pos, GetStartPositionOffset());
                return new InterpolateIntervalAction<Vector2D>().WithParameters(800 / speedMultiplier, startPosition, GetDestinationFlyScenePosition(), Vector2D.LinearInterpolation, d =>
                {
                    flyScene.TransformModel.Position = d;
                });
            });

            actions.Add(new FuncIntervalAction(() =>
            {
                flyScene.TransformModel.Position = GetStartMovingScenePosition(pos, GetStartPositionOffset());
                flyScene.Visible = true;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }));
            actions.Add(new EmptyIntervalAction(500));
            actions.Add(fly);
            actions.Add(new FuncIntervalAction(() =>
            {
                flyScene.Visible = false;
                flyScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // Removal depends on BuildScene having attached the scene under
                // "contestMovingNode". The captured variable is cleared after disposal.
                flyScene.Parent.RemoveChild(flyScene, ComponentRemoveMode.Dispose);
                flyScene.Dispose();
                flyScene = null;
            }));

            if(actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            return new SequenceIntervalAction(actions);
        }

        /// <summary>
        /// Loads a hidden, active fly scene with draw order Int32.MaxValue and attaches it under
        /// "contestMovingNode". When the loader returns null, nothing is attached and null is
        /// returned.
        /// </summary>
        private Node BuildScene()
        {
            var gameNode = _container.GetService<ISlotGame>().GameNode;
            var provider = _container.GetService<ISlotContentManagerProvider>();
            var scene = provider.LoadNodeFromContentManagerByAspect(provider.GetSlotContentManager(), "feature_fly.scene");
            if (scene != null)
            {
                scene.DrawOrder = Int32.MaxValue;
                // An ExclusiveState is created when the scene has none, so the "default" and
                // "anim" events sent later have a state machine to receive them.
                if (scene.StateMachine == null)
                {
                    scene.StateMachine = new ExclusiveState();
                }
                scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                scene.Visible = false;
                scene.Active = true;
                gameNode.FindById("contestMovingNode").AddChild(scene);
            }
            return scene;
        }

        /// <summary>
        /// Converts a reel cell into a position. The stopped symbol's Position component is
        /// multiplied by the scale of the first child of SlotNode and shifted by AnimIconsHolder's
        /// world position. A symbol at (100, 50) with scale 0.5 and the holder at (20, 30) gives
        /// (70, 55).
        /// </summary>
        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            int posX = (int)(positionOnReels % _reelEngine.ReelConfig.ReelCount);
            int posY = (int)(positionOnReels / _reelEngine.ReelConfig.ReelCount);

            Index positionComponent = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = _reelEngine.GetStopedEntities(posX, posY).FirstOrDefault();
            Vector2D symbolPosition = entity.Get<Vector2D>(positionComponent);
            Vector2D holderWorldPos = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            return symbolPosition
                   * _gameResourceProvider.SlotNode.Children[0].TransformModel.Scale
                   + holderWorldPos;
        }

        /// <summary>
        /// Half the symbol size on each axis. CreateFlyAnimAction passes it as the offset.
        /// </summary>
        protected virtual Vector2D GetStartPositionOffset()
        {
            return new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        /// <summary>
        /// Both nodes' world parameters are refreshed from their parents first, so the result
        /// reflects their current transforms. The result is the holder's world position minus
        /// _root's.
        /// </summary>
        protected Vector2D GetDestinationFlyScenePosition()
        {
            _destinationHolder.TransformModel.CalculateWorldParams(_destinationHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);
            return _destinationHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Bursts every scene in _sceneExpandedMap with a 700 ms burst and returns it to the static
        /// pool. It does nothing when the response has no "Expand" groups, even if the map holds
        /// entries.
        /// </summary>
        protected override AbstractIntervalAction RemoveExpandedScenes()
        {
            var expand = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand").ToList();
            if (expand == null || expand.Count == 0)
                return new EmptyIntervalAction(0);
            var actions = new List<AbstractIntervalAction>();            
            var posList = new List<int>();
            foreach(var pair in _sceneExpandedMap) {
                posList.Add(pair.Key);
            }
            foreach(var pos in posList) {
                int posX = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                int posY = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                // The DrawableIndex is read now, while the action is built, and the lowering step
                // later uses this captured value.
                var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                var movingScene = _sceneExpandedMap[pos];
                _sceneExpandedMap.Remove(pos);
                // A fixed 700 ms wait, whereas RemoveMovingScenes waits for the burst animation's
                // own length.
                var delay = 700;
                
                actions.Add(
                    new SequenceIntervalAction(
                        new FuncIntervalAction(() =>
                        {
                            // Expanded symbols go back to their base index, except index 50. The
                            // check here uses > 30, the same as HideAllScenes.
                            if (drawindex > 30 && drawindex != 50) {
                                entity.RemoveComponent("DrawableIndex");
                                entity.AddComponent("DrawableIndex", drawindex - 30);
                            }
                            movingScene.Visible = true;
                            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("burst"));
                        }), 
                        new EmptyIntervalAction(delay),
                        new FuncIntervalAction(() => 
                        {
                            movingScene.Visible = false;
                            movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                            ReturnStaticScene(movingScene);
                        })));
            }

            return new SequenceIntervalAction(
                new ParallelIntervalAction(actions)
            );
        }

        /// <summary>
        /// Clears the board. It lowers every raised DrawableIndex by 30, then hides and pools each
        /// bubble pair in the maps. The whole method is skipped on a free spin whose Event is
        /// "added", which leaves expansions and bubbles in place.
        /// </summary>
        protected override void HideAllScenes()
        {
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
                return;
            
            // Covers every cell of the grid. Five reels by three lines give cells 0 to 14.
            var count = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
            for (uint i = 0; i < count; i++)
            {
                int posX = (int)(i % _reelEngine.ReelConfig.ReelCount);
                int posY = (int)(i / _reelEngine.ReelConfig.ReelCount);
                var entity = _reelEngine.GetReelStopedEntities(posX, posY).FirstOrDefault();
                var drawindex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                // For example, 37 becomes 7, while 50 and any value up to 30 are left unchanged.
                if (drawindex > 30 && drawindex != 50) {
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent("DrawableIndex", drawindex - 30);
                }
            }

            _isNeedUnexpand = false;
            var actions = new List<AbstractIntervalAction>();
            var posList = new List<int>();
            foreach(var pair in _scenePositionsMap) {
                posList.Add(pair.Key);
            }
            // Keys come from _scenePositionsMap, so each one must also be in
            // _staticScenePositionsMap. Each bubble is hidden, made invisible and reset before
            // pooling, so a reused scene starts hidden.
            foreach (var pos in posList) {
                var movingScene = _scenePositionsMap[pos];
                _scenePositionsMap.Remove(pos);
                movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                movingScene.Visible = false;
                movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                ReturnScene(movingScene);
                
                var staticMovingScene = _staticScenePositionsMap[pos];
                _staticScenePositionsMap.Remove(pos);
                staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("hide"));
                staticMovingScene.Visible = false;
                staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                ReturnStaticScene(staticMovingScene);                
            }
        }
        /// <summary>
        /// Builds this spin's bubble movement from AdditionalData.Current. Existing bubbles move to
        /// PosTo, or leave when PosTo is -1, and new ones with PosFrom -1 enter. At the end, the
        /// New maps replace the live maps. Returns a zero-length action when there are no groups,
        /// and IsBetChanged is cleared on both paths.
        /// </summary>
        protected override AbstractIntervalAction MovingSceneAction()
        {
            var data = _gameStateMachine.CurrentResponse.AdditionalData as InternalMovingSymbols;
            // _currentBet records the session's total bet at the start of each move.
            _currentBet = _slotSession.TotalBet;
            if (data == null || data.Current == null || data.Current.Count == 0)
            {
                IsBetChanged = false;
                return new EmptyIntervalAction(0);
            }
            else 
            {
                var actionsIn = new List<AbstractIntervalAction>();
                IList<AbstractIntervalAction> actions;
                var actionsSecondPart = new List<AbstractIntervalAction>() { new EmptyIntervalAction(0) };
                var reelArray = new List<int>() { 1, 2, 3, 4, 5 };
                // Highest PosTo first, so groups leaving with PosTo -1 are handled last.
                foreach (var group in data.Current.OrderByDescending(t => t.PosTo))
                {
                    if (group.PosFrom == -1)
                    {
                        continue;
                    }
                    // A bubble with a PosFrom must be present in both live maps.
                    var movingScene = _scenePositionsMap[group.PosFrom];
                    var staticMovingScene = _staticScenePositionsMap[group.PosFrom];
                    if (group.PosTo == -1)
                    {
                        // After a bet change, each existing bubble is shown at its cell for 2000
                        // ms. These steps run before any movement because actionsSecondPart plays
                        // first.
                        if (IsBetChanged) {
                            actionsSecondPart.Add(
                            new SequenceIntervalAction(
                                new FuncIntervalAction(() =>
                                {
                                    var line = _reelEngine.GetLineByPosition(group.PosFrom);
                                    var reel = _reelEngine.GetReelByPosition(group.PosFrom);
                                    movingScene.DrawOrder = line + reel + 100;
                                    staticMovingScene.DrawOrder = line + reel + 100;
                                    staticMovingScene.Visible = true;
                                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("show"));
                                }), 
                                new EmptyIntervalAction(2000)
                            )
                            );
                        }
                        // ReelMoveAndOutAction removes the bubble from the live maps immediately
                        // and does not register it in the New maps, so it is gone after the swap.
                        actionsIn.Add(ReelMoveAndOutAction(group));
                    }
                    else
                    {
                        // randomState cycles through 1 to 5 in order. Six moving groups get 1, 2,
                        // 3, 4, 5, 1.
                        if (reelArray.Count == 0)
                            reelArray = new List<int>() { 1, 2, 3, 4, 5 };
                        
                        int randomState = reelArray.FirstOrDefault();                        
                        if (IsBetChanged) {
                            actionsSecondPart.Add(
                            new SequenceIntervalAction(
                                new FuncIntervalAction(() =>
                                {
                                    var line = _reelEngine.GetLineByPosition(group.PosTo);
                                    var reel = _reelEngine.GetReelByPosition(group.PosTo);
                                    movingScene.DrawOrder = line + reel + 100;
                                    staticMovingScene.DrawOrder = line + reel + 100;
                                    staticMovingScene.Visible = true;
                                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("show"));
                                }), 
                                new EmptyIntervalAction(2000)
                            )
                            );
                        }
                        
                        // ReelMovingAction registers the bubble under PosTo in the New maps while
                        // it is built.
                        actionsIn.Add(ReelMovingAction(group, randomState));
                        reelArray.Remove(randomState);
                    }
                }
                // New bubbles are added after all moves, in response order.
                foreach (var group in data.Current)
                {
                    if (group.PosFrom == -1)
                    {
                        actionsIn.Add(InitialAction(group));
                    }
                }
                IsBetChanged = false;
                actions = actionsIn;
                // The swap runs only after every move and entry has finished, so the live maps
                // hold the old layout during the animation. The New maps are filled with Add, so
                // each PosTo may occur only once per response.
                return new SequenceIntervalAction(
                            new SequenceIntervalAction(
                                new ParallelIntervalAction(actionsSecondPart),
                                new ParallelIntervalAction(actions)
                            ),
                            new FuncIntervalAction(() => {
                                _scenePositionsMap.Clear();
                                foreach(var itemN in _scenePositionsNewMap) {                                    
                                    _scenePositionsMap.Add(itemN.Key, itemN.Value);
                                }
                                _scenePositionsNewMap.Clear();
                                _staticScenePositionsMap.Clear();
                                foreach(var itemN in _staticScenePositionsNewMap) {                                    
                                    _staticScenePositionsMap.Add(itemN.Key, itemN.Value);
                                }
                                _staticScenePositionsNewMap.Clear();
                            }
                            )
                        );
            }
        }

        /// <summary>
        /// Brings a new bubble onto the reels. The initial scene animates from PosTo's start
        /// position to its destination, then the static scene takes its place and the initial scene
        /// returns to its pool. The static and moving scenes are registered under PosTo in the New
        /// maps while the action is built.
        /// </summary>
        protected override AbstractIntervalAction InitialAction(InternalMovingPosition group)
        {
            var staticMovingScene = GetStaticMovingScene();
            var movingScene = GetMovingScene();
            var initialScene = GetInitialMovingScene();
            // The animation length is the enter duration of the static scene's random_start_0
            // state, and it is used for the initial scene's move.
            var randomDuration = (staticMovingScene.FindById("random_start").StateMachine.FindStateById("random_start_0").EnterAction as AbstractIntervalAction).Duration;
            
            movingScene.DrawOrder = (int)(100 + group.PosTo > 0 ? (uint)group.PosTo : _reelEngine.ReelConfig.LineCount + 5);
            
            staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                .Replace(" ", String.Empty);

            staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
            
            
            initialScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                .Replace(" ", String.Empty);

            initialScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
            
            movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet, false)
                .Replace(" ", String.Empty);

            movingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
            
            var action = GetMovingAction(initialScene,
                randomDuration,
                GetStartMovingScenePosition(group.PosTo),
                GetDestinationMovingScenePosition(group.PosTo)
            );
            _staticScenePositionsNewMap.Add(group.PosTo, staticMovingScene);
            var rnd = new Random();
            _scenePositionsNewMap.Add(group.PosTo, movingScene);
                        
            initialScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
            initialScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_" + rnd.Next(1, 7).ToString()));
            // Fast spins scale time by SpinSpeedValue times 0.45, so speed 4 gives 1.8. The same
            // factor is also applied to the sequence below.
            if (_fastSpinsProvider.IsFastSpinsEnabled)
            {
                initialScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
                movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
                staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            }
            else
            {
                initialScene.TransformModel.TimeScale = 1;
                movingScene.TransformModel.TimeScale = 1;
                staticMovingScene.TransformModel.TimeScale = 1;
            }

            var sequenceAction = new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    var line = _reelEngine.GetLineByPosition(group.PosTo);
                    var reel = _reelEngine.GetReelByPosition(group.PosTo);
                    initialScene.DrawOrder = 100 + line + reel;
                    staticMovingScene.DrawOrder = 100 + line + reel;
                    movingScene.DrawOrder = 100 + line + reel;
                    initialScene.Visible = true;
                    SetState(initialScene, group.Type);
                    SetState(staticMovingScene, group.Type);
                    SetState(movingScene, group.Type);
                }),
                action,
                new FuncIntervalAction(() =>
                {
                    // Time scales are set back to 1, so the pooled scenes and their later
                    // animations run at normal speed.
                    initialScene.TransformModel.TimeScale = 1;
                    movingScene.TransformModel.TimeScale = 1;
                    staticMovingScene.TransformModel.TimeScale = 1;
                    // The moving scene is snapped to the destination instead of being animated.
                    movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
                    staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
                    initialScene.Visible = false;
                    staticMovingScene.Visible = true;
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("default"));
                    initialScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                    initialScene.FindById("move_bubble").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
                    movingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("default"));
                    
                    ReturnInitialScene(initialScene);
                }));
            if (_fastSpinsProvider.IsFastSpinsEnabled)
                sequenceAction.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            return sequenceAction;
        }

        /// <summary>
        /// Moves an existing bubble from PosFrom to PosTo. The static scene animates with the
        /// waving sound, and the moving scene jumps to the destination at the end. The bubble is
        /// registered under PosTo in the New maps, and its PosFrom entries stay in the live maps
        /// until the swap in MovingSceneAction.
        /// </summary>
        protected override AbstractIntervalAction ReelMovingAction(InternalMovingPosition group, int randomState)
        {
            var movingScene = _scenePositionsMap[group.PosFrom];
            var staticMovingScene = _staticScenePositionsMap[group.PosFrom];

            // The length comes from random_waving_0, while the variant sent is random_waving_
            // followed by randomState.
            var duration = (staticMovingScene.FindById("random_waving").StateMachine.FindStateById("random_waving_0").EnterAction as AbstractIntervalAction).Duration;
            
            var action = GetMovingAction(staticMovingScene,
                duration,
                staticMovingScene.TransformModel.Position,
                GetDestinationMovingScenePosition(group.PosTo)
            );
            _staticScenePositionsNewMap.Add(group.PosTo, staticMovingScene);
            _scenePositionsNewMap.Add(group.PosTo, movingScene);
            
            staticMovingScene.FindById("move_bubble").FindById("random_waving").StateMachine.SendEvent(new ParamEvent<string>("random_waving_" + randomState.ToString()));

            var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("waving");

            if (_fastSpinsProvider.IsFastSpinsEnabled)
            {
                movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
                staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            }
            else
            {
                movingScene.TransformModel.TimeScale = 1;
                staticMovingScene.TransformModel.TimeScale = 1;
            }
            var sequenceAction = new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    var line = _reelEngine.GetLineByPosition(group.PosTo);
                    var reel = _reelEngine.GetReelByPosition(group.PosTo);
                    movingScene.DrawOrder = 100 + line + reel;
                    staticMovingScene.DrawOrder = 100 + line + reel;
                    staticMovingScene.Visible = true;
                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("waving"));
                }),
                action,
                new FuncIntervalAction(() =>
                {
                    movingScene.TransformModel.TimeScale = 1;
                    staticMovingScene.TransformModel.TimeScale = 1;
                    
                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                    
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("default"));
                    // random_waving is set back to random_waving_0 once the move is done.
                    staticMovingScene.FindById("move_bubble").FindById("random_waving").StateMachine.SendEvent(new ParamEvent<string>("random_waving_0"));
                    movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
                }));
            if (_fastSpinsProvider.IsFastSpinsEnabled)
                sequenceAction.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            return sequenceAction;
        }

        /// <summary>
        /// Moves a bubble off the reels. Both entries are removed from the live maps when the
        /// action is built, and both scenes go back to their pools at the end.
        /// </summary>
        protected override AbstractIntervalAction ReelMoveAndOutAction(InternalMovingPosition group)
        {
            var movingScene = _scenePositionsMap[group.PosFrom];
            _scenePositionsMap.Remove(group.PosFrom);
            var staticMovingScene = _staticScenePositionsMap[group.PosFrom];
            _staticScenePositionsMap.Remove(group.PosFrom);
            
            var duration = (staticMovingScene.FindById("random_waving").StateMachine.FindStateById("random_waving_0").EnterAction as AbstractIntervalAction).Duration;
            // PosTo is -1 for bubbles that leave, so the exit point is computed from PosFrom,
            // where the bubble started.
            var outPos = group.PosFrom;
            var action = GetMovingAction(staticMovingScene,
                duration,
                staticMovingScene.TransformModel.Position,
                GetOutDestinationMovingScenePosition(outPos)
            );
            
            var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("waving");

            if (_fastSpinsProvider.IsFastSpinsEnabled)
            {
                movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
                staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            }
            else
            {
                movingScene.TransformModel.TimeScale = 1;
                staticMovingScene.TransformModel.TimeScale = 1;
            }
            var sequenceAction = new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                    // 99 is below the 100 + line + reel values given to bubbles that stay on the
                    // reels.
                    movingScene.DrawOrder = 99;
                    staticMovingScene.DrawOrder = 99;
                    staticMovingScene.Visible = true;
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<string>("waving"));
                }),
                action,
                new FuncIntervalAction(() =>
                {
                    movingScene.TransformModel.TimeScale = 1;
                    staticMovingScene.TransformModel.TimeScale = 1;
                    
                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                    
                    staticMovingScene.Visible = false;
                    staticMovingScene.FindById("move_bubble").StateMachine.SendEvent(new ParamEvent<String>("default"));
                    // The moving scene is placed at PosFrom's destination before it is pooled.
                    movingScene.TransformModel.Position = GetDestinationMovingScenePosition(outPos);
                    ReturnScene(movingScene);
                    
                    ReturnStaticScene(staticMovingScene);
                }));
            if (_fastSpinsProvider.IsFastSpinsEnabled)
                sequenceAction.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
            return sequenceAction;
        }
    }
}
