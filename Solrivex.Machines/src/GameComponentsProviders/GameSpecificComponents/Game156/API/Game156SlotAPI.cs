/*
 * Reads game-specific feature data out of the current spin response and reshapes it into group
 * objects for presentation code. Each public method looks up special-symbol groups by a marker
 * string through GetSpecialSymbolsByMarker on CurrentResponse and converts them. Most return null
 * when the marker is absent, while GetCurrentSpinCollections returns an empty list instead.
 * GetUpgradeInfo also uses the reel engine's reel count to order groups and the session's current
 * bet to scale values. IsQuestCompleted and HasPendingCollections are flags derived from the same
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API
{
	public class Game156SlotAPI : ApiComponentProvider, IGame156SlotAPI
    {
        ///The reel engine for the current game
        private readonly MultiSceneReelsEngine _reelEngine;
        private SlotSession _slotSession;
        public Game156SlotAPI(ServiceContainer container) : base(container)
        {
            // The engine is cast through ReelsEngine to MultiSceneReelsEngine with as, so an
            // engine of another type gives null here rather than an exception at construction.
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as ReelEngine.GameComponents.ReelsEngine as MultiSceneReelsEngine;
             _slotSession = container.GetService<SlotSession>();
        }


        public List<Game156UpgradeInfo> GetUpgradeInfo()
        {
            var upgradeInfo = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPriceUpgrade")?.ToList();
            if (upgradeInfo != null && upgradeInfo.Any())
            {
                // Orders upgrade groups by the reel column of their first position, then by row,
                // splitting the flat position with ReelCount. With 5 reels, position 12 is column
                // 2, row 2, so it sorts after position 7 (column 2, row 1) and before position 3
                // (column 3).
                upgradeInfo.Sort(
                                (x, y) =>
                                {
                                    int? firstPosValue = x.Positions.FirstOrDefault();
                                    
                                    int firstFinalReelColumn = (int)(firstPosValue % _reelEngine.ReelConfig.ReelCount);
                                    int firstFinalReelRow = (int)(firstPosValue /  _reelEngine.ReelConfig.ReelCount);

                                    int? secondPosValue = y.Positions.FirstOrDefault();
                                    int secondFinalReelColumn = (int)(secondPosValue % _reelEngine.ReelConfig.ReelCount);
                                    int secondFinalReelRow = (int)(secondPosValue / _reelEngine.ReelConfig.ReelCount);

                                    if (firstFinalReelColumn > secondFinalReelColumn)
                                    {
                                        return 1;
                                    }
                                    else if (firstFinalReelColumn < secondFinalReelColumn)
                                    {
                                        return -1;
                                    }
                                    else if (firstFinalReelColumn == secondFinalReelColumn)
                                    {
                                        if (firstFinalReelRow > secondFinalReelRow)
                                        {
                                            return 1;
                                        }
                                        else if (firstFinalReelRow < secondFinalReelRow)
                                        {
                                            return -1;
                                        }
                                        else return 0;
                                    }
                                    else return 0;
                                });

                List<Game156UpgradeInfo> result = new List<Game156UpgradeInfo>();
                List<int> appliedPositions = new List<int>();
                // Scans the 5 by 4 view window column by column for cells equal to 16 and keeps
                // their flat positions in that order. The i-th position found is paired with the
                // i-th upgrade step below, so there must be at least as many such cells as steps.
                var positions = this.GameStateMachine.CurrentResponse.ViewReels;
                for (int i=0; i<5; i++)
                {
                    for (int j=0; j<4; j++)
                    {
                        if (positions[i][j] == 16)
                        {
                            appliedPositions.Add(_reelEngine.GetPosition(i, j));
                        }
                    }
                }
                // One result is built per step index of the first group's PositionsWin, so every
                // group needs at least that many PositionsWin and Positions2d entries.
                for (int i=0; i< upgradeInfo[0].PositionsWin.Count; i++)
                {
                    List<double> pWins = new List<double>();
                    List<int> pos= new List<int>();
                    List<double> data = new List<double>();
                    List<string> type = new List<string>();
                    foreach (var upgInfo in upgradeInfo)
                    {
                        pWins.Add(upgInfo.PositionsWin[i].Value);
                        // Each group contributes its first position, the same one for every step.
                        pos.Add(upgInfo.Positions[0].Value);
                        // Positions2d[i] holds a kind and a value. Kind 0 treats the value as a
                        // percentage of the current bet: 250 with a bet of 2 gives 5.0, labelled
                        // "Bet". Any other kind keeps the value unchanged, labelled "Mult".
                        data.Add(upgInfo.Positions2d[i][0] == 0 ? ((upgInfo.Positions2d[i][1].Value / 100d) * _slotSession.CurrentBet.Bet) : upgInfo.Positions2d[i][1].Value);
                        type.Add(upgInfo.Positions2d[i][0] == 0 ?"Bet":"Mult");
                    }
                    result.Add(new Game156UpgradeInfo(pWins, pos,appliedPositions[i], data,type));
                }

                return result;
            }
            return null;
        }


        public List<Game156RandomPrizeGroup> GetRandomPrizeInfo()
        {
            var prizeInfos = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPriceMap")?.ToList();
            if (prizeInfos != null && prizeInfos.Any())
            {
                List<Game156RandomPrizeGroup> result = new List<Game156RandomPrizeGroup>();
                foreach (var prInfo in prizeInfos)
                {
                    // One prize group per marker group, built from its first position,
                    // TotalJackPotWin and SubType.
                    result.Add(new Game156RandomPrizeGroup(prInfo.Positions.First().Value, prInfo.TotalJackPotWin.Value,prInfo.SubType));
                }
                return result;
            }
            return null;
        }

        public Game156WildMultiplierGroup GetWildMultipliers()
        {
            var jokerInfos = GetSpecialSymbolsByMarker(CurrentResponse, "MultipliedTotalWin")?.ToList();
            if (jokerInfos != null && jokerInfos.Any())
            {
                List<int> pos = new List<int>();
                List<double> data = new List<double>();
                // Positions and values are added in step, so index k of each list describes the
                // same group.
                foreach (var jikeret in jokerInfos)
                {
                    pos.Add(jikeret.Positions.First().Value);
                    data.Add(jikeret.TotalJackPotWin.Value);
                }
                return new Game156WildMultiplierGroup(pos, data);
            }
            return null;
        }

        /// <summary>
        /// Flattens the positions of every CollectPositions group into one QuestCollection each,
        /// and a null position becomes 0. An absent marker gives an empty list, which
        /// HasPendingCollections relies on.
        /// </summary>
        public IEnumerable<QuestCollection> GetCurrentSpinCollections()
        {
            List<QuestCollection> result = new List<QuestCollection>();
            var collectedItems = GetSpecialSymbolsByMarker(CurrentResponse, "CollectPositions")?.ToList();
            if (collectedItems != null)
                foreach (var col in collectedItems)
                {
                    foreach(var pos in col.Positions)
                    result.Add(new QuestCollection(pos.GetValueOrDefault()));
                }
            return result;
        }

        #region Quest
        public QuestInfoGroup GetCurrentQuestInfo()
        {
            // Only the first QuestInfoGroup group is used; any later ones are ignored.
            var currentQuestInfo = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(currentQuestInfo);
        }

        public QuestInfoGroup GetNextQuestInfo()
        {
            var currentQuestInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(currentQuestInfo);
        }


        public CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo()
        {
            // Only the NumberOfGold group is required for a result; the other two lookups may be
            // missing.
            var initialCollections = GetSpecialSymbolsByMarker(CurrentResponse, "GoldCollected")?.FirstOrDefault();
            var iconsReplaceInfo = GetSpecialSymbolsByMarker(CurrentResponse, "GoldIcons")?.FirstOrDefault();
            var questInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NumberOfGold")?.FirstOrDefault();
            return GetCollectionInfoResult(initialCollections, iconsReplaceInfo, questInfo);
        }

        /// <summary>
        /// True when at least one QuestComplete group is present in the response.
        /// </summary>
        public bool IsQuestCompleted => GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete")?.FirstOrDefault() != null;

        /// <summary>
        /// Missing fields default to 0. The fourth argument is 50 minus PreviousSymbolId, so a
        /// PreviousSymbolId of 12 gives 38, and a missing one gives 50.
        /// </summary>
        private static QuestInfoGroup GetQuestInfoResult(SpecialSymbolGroup questInfo)
        {
            QuestInfoGroup result = questInfo == null ? null : new QuestInfoGroup(questInfo.Type,
                questInfo.Positions?.FirstOrDefault() ?? 0,
                questInfo.PreviousSymbolId ?? 0,
                50 - (questInfo.PreviousSymbolId ?? 0),
                questInfo.CollectCount ?? 0);

            return result;
        }

        private static CollectionWithIconReplaceGroup GetCollectionInfoResult(SpecialSymbolGroup collectionInfo, SpecialSymbolGroup iconsReplaceInfo, SpecialSymbolGroup  questInfo)
        {
             // Returns null without a NumberOfGold group. Missing GoldCollected or GoldIcons
             // groups give null position lists rather than empty ones. CollectCount and SymbolId
             // must both be set on the NumberOfGold group.
             var result = questInfo == null ? null : 
                new CollectionWithIconReplaceGroup(collectionInfo?.Positions?.ToList(),
                iconsReplaceInfo?.Positions?.ToList(),
                questInfo != null ? questInfo.CollectCount.Value : -1,
                questInfo != null ? questInfo.SymbolId.Value : -1);

            return result;
        }
        #endregion
		
		/// <summary>
		/// Builds the whole collection list on each read.
		/// </summary>
		public bool HasPendingCollections => GetCurrentSpinCollections().Any();
	}
}
