/*
 * Rewrites the stopped reel grid and the current response's special symbol groups after the
 * free-spins rebuy popup opens, to match the scatter positions carried by the rebuy payment. The
 * constructor chains onto the popup's enter action: first the existing action, then a lazily built
 * one-shot call to ResetFsGroupsAfterRebuy, then a 20-unit empty interval. The reset works in
 * passes. It gives every stopped cell that shows a listed drawable a random one, places the new
 * icons at the scatter positions, and then rebuilds the Frame groups from those positions and the
 * pearl counts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149RebuyFreeSpinsCleaner
    {
        private ServiceContainer _container;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected MultiSceneReelsEngineV2 _reelsEngine;

        /// <summary>
        /// Source of replacement drawable indexes; Next(3, 9) yields a value from 3 to 8 inclusive.
        /// </summary>
        private Random _rnd = new Random();

        public Game149RebuyFreeSpinsCleaner(ServiceContainer container)
        {
            _container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Wrapping the existing action keeps the popup's own enter behaviour and runs the
            // reset only after it.
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(() => new FuncIntervalAction(ResetFsGroupsAfterRebuy, true)),
                new EmptyIntervalAction(20));
        }

        protected virtual void ResetFsGroupsAfterRebuy()
        {
            var response = _gameStateMachine.CurrentResponse;

            // Runs only when free spins have just started and the response carries rebuy info and
            // free-spin groups; otherwise the response is left untouched.
            if (response.FreeSpinsInfo != null && response.FreeSpinReBuyInfo != null && response.FreeSpinsInfo.FreeSpinGroups != null && response.FreeSpinsInfo.Event == "started")
            {
                if (response.FreeSpinReBuyInfo.PaymentOption.ExtraParams.ContainsKey("scatterPositions"))
                {
                    for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                        {
                            // First pass: any cell whose stopped entity shows drawable 10, 20, 21
                            // or 22 gets a random index from 3 to 8, so no cell keeps one of those
                            // values before the scatter pass below.
                            var reelEntity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();
                            if (reelEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 10 ||
                                reelEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 20 ||
                                reelEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 21 ||
                                reelEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 22)
                            {
                                reelEntity.AddComponent<int>("DrawableIndex", _rnd.Next(3, 9));
                            }
                        }
                    }
                    string scatterPositions = response.FreeSpinReBuyInfo.PaymentOption.ExtraParams["scatterPositions"];
                    string bonusPearls = response.FreeSpinReBuyInfo.PaymentOption.ExtraParams["typePearls"];
                    // Both params are read as bracketed comma lists. The brackets are stripped and
                    // each item goes through int.Parse, which throws on non-numeric text; for
                    // example "[3,7,12]" becomes 3, 7, 12. The lists are paired by index, so
                    // typePearls needs at least as many entries as scatterPositions.
                    List<int> scatterPositionsList = scatterPositions.Replace("[", "").Replace("]", "").Split(',').Select(int.Parse).ToList();
                    List<int> collectCountList = bonusPearls.Replace("[", "").Replace("]", "").Split(',').Select(int.Parse).ToList();
                    for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
                    {
                        for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                        {
                            var reelEntity = _reelsEngine.GetReelStopedEntities(reel, line, true).FirstOrDefault();

                            // GetPosition turns reel and line into the flat index used by
                            // scatterPositions.
                            int position = _reelsEngine.GetPosition(reel, line);

                            if (scatterPositionsList.Contains(position))

                            {
                                // Under the free-spin set "FG0" the cell gets drawable 10 and the
                                // response grid is left as is. Under any other set the cell gets
                                // 1, and ViewReels is set to 1 as well.
                                if (response.FreeSpinsInfo.Name == "FG0")
                                {
                                    reelEntity.AddComponent<int>("DrawableIndex", 10);
                                }
                                else
                                {
                                    reelEntity.AddComponent<int>("DrawableIndex", 1);
                                    response.ViewReels[reel][line] = 1;
                                }
                            }
                        }
                    }

                    if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count != 0)
                    {
                        for (int i = 0; i < response.SpecialSymbolGroups.Count; i++)
                        {
                            // FrameOverfilled groups lose their type and previous positions. Every
                            // group not of type BuzzSaw is then blanked, so after this loop only
                            // BuzzSaw groups keep a type.
                            if (response.SpecialSymbolGroups[i].Type == "FrameOverfilled")
                            {
                                response.SpecialSymbolGroups[i].Type = "";
                                response.SpecialSymbolGroups[i].PreviousPositions = null;
                            }
                            if (response.SpecialSymbolGroups[i].Type != "BuzzSaw")
                            {
                                response.SpecialSymbolGroups[i].Type = "";
                            }
                        }

                            // Frames are restored only when no BuzzSaw group is left. A group
                            // becomes a Frame when its first position equals a scatter position,
                            // and it takes the pearl count at that index; for example, with
                            // scatters [3,7] and pearls [2,5], a group starting at 7 becomes a
                            // Frame with CollectCount 5.
                            if (response.SpecialSymbolGroups.All(x => x.Type != "BuzzSaw"))
                            {
                                for (int positionCounter = 0; positionCounter < scatterPositionsList.Count; positionCounter++)
                                {
                                    for (int groupCounter = 0; groupCounter < response.SpecialSymbolGroups.Count; groupCounter++)
                                    {
                                        if (response.SpecialSymbolGroups[groupCounter].Positions != null && response.SpecialSymbolGroups[groupCounter].Positions.Count != 0 &&
                                            scatterPositionsList[positionCounter] == response.SpecialSymbolGroups[groupCounter].Positions.FirstOrDefault().GetValueOrDefault())
                                        {
                                            response.SpecialSymbolGroups[groupCounter].Type = "Frame";
                                            response.SpecialSymbolGroups[groupCounter].CollectCount = collectCountList[positionCounter];
                                        }
                                    }
                                }
                            }
                    }
                    else
                    {
                        // With no groups in the response, one Frame group is created per scatter
                        // position, with ids and counts set to zero.
                        response.SpecialSymbolGroups=new List<SpecialSymbolGroup>();
                        foreach (var bonus in scatterPositionsList)
                        {
                            SpecialSymbolGroup special = new SpecialSymbolGroup
                            {
                                Type = "Frame",
                                Positions = new List<int?> { bonus },
                                SymbolId = 0,
                                PreviousSymbolId = 0,
                                CollectCount = 0,
                                TotalJackPotWin = 0,
                            };
                            response.SpecialSymbolGroups.Add(special);
                        }
                    }
                }
                else
                {
                    // Without scatter positions, the existing groups are emptied in place; a null
                    // list stays null.
                    response.SpecialSymbolGroups?.Clear();
                }
            }
        }
    }
}
