/*
 * Turns the special symbol groups of the current spin response into quest data for the game's
 * feature. Each query looks up groups in CurrentResponse by a marker string and maps them into
 * QuestCollection, QuestInfoGroup or CollectionWithIconReplaceGroup objects. A missing marker
 * gives an empty list, null or false rather than an error. Nothing is cached, so each call reads
 * whatever response the base provider holds at that moment.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game190SlotAPI : ApiComponentProvider, IGame190SlotAPI
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private SlotSession _slotSession;

        public Game190SlotAPI(ServiceContainer container)
            : base(container)
        {
            _reelEngine = ((global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine) as MultiSceneReelsEngine;
            _slotSession = container.GetService<SlotSession>();
        }
        
        /// <summary>
        /// Flattens the positions of every group marked CollectPositions into one list, with one
        /// QuestCollection per position. Two groups with positions {3, 7} and {7} give three
        /// entries, with 7 appearing twice.
        /// </summary>
        public IEnumerable<QuestCollection> GetCurrentSpinCollections()
        {
            var result = new List<QuestCollection>();

            var specials = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "CollectPositions")?.ToList();
       
            if (specials != null)
            {
                foreach (var sp in specials)
                {
                    foreach (int? position in sp.Positions)
                    {
                        // A null position is not skipped; GetValueOrDefault turns it into a
                        // collection at position 0.
                        result.Add(new QuestCollection(position.GetValueOrDefault()));
                    }
                }
            }

            return result;
        }

        public QuestInfoGroup GetCurrentQuestInfo()
        {
            SpecialSymbolGroup questInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(questInfo);
        }

        public QuestInfoGroup GetNextQuestInfo()
        {
            SpecialSymbolGroup questInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(questInfo);
        }
        
        /// <summary>
        /// Shared by the current and next quest queries, so both map a group the same way; a
        /// missing group gives null.
        /// </summary>
        private static QuestInfoGroup GetQuestInfoResult(SpecialSymbolGroup questInfo)
        {
            if (questInfo == null) return null;
            
            string type = questInfo.Type;
            // Falls back to 0 when Positions is null, empty, or has a null first entry.
            int position = questInfo.Positions?.FirstOrDefault().GetValueOrDefault() ?? 0;
            int previousSymbolId = questInfo.PreviousSymbolId.GetValueOrDefault();
            // The fourth argument is 85 minus PreviousSymbolId, with a missing id counted as 0:
            // PreviousSymbolId 80 gives 5, and a missing one gives 85.
            return new QuestInfoGroup(type, position, previousSymbolId, 85 - questInfo.PreviousSymbolId.GetValueOrDefault(), questInfo.CollectCount.GetValueOrDefault());
        }

        public CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo()
        {
            SpecialSymbolGroup collectionInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "GoldCollected")?.FirstOrDefault();
            SpecialSymbolGroup iconsReplaceInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "GoldIcons")?.FirstOrDefault();
            SpecialSymbolGroup questInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "NumberOfGold")?.FirstOrDefault();

            return GetCollectionInfoResult(collectionInfo, iconsReplaceInfo, questInfo);                
        }

        /// <summary>
        /// True as soon as the response carries any QuestComplete group; the group's contents are
        /// never read.
        /// </summary>
        public bool IsQuestCompleted
        {
            get
            {
                SpecialSymbolGroup collectionInfo = ExtendedSlotGameComponentProvider.GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete")?.FirstOrDefault();
                return  collectionInfo != null;
            }
        }
        
        /// <summary>
        /// Rebuilds the whole collection list only to test whether it has any entries.
        /// </summary>
        public bool HasPendingCollections => GetCurrentSpinCollections().Any();

        /// <summary>
        /// Only the NumberOfGold group is required; without it the result is null even if gold
        /// positions exist. Missing GoldCollected or GoldIcons groups just leave the matching
        /// position list null.
        /// </summary>
        private static CollectionWithIconReplaceGroup GetCollectionInfoResult(SpecialSymbolGroup collectionInfo, SpecialSymbolGroup iconsReplaceInfo, SpecialSymbolGroup questInfo)
        {
            if (questInfo == null) return null;
            
            IList<int?> collectPositions = collectionInfo?.Positions;
            IList<int?> iconsReplacePositions = iconsReplaceInfo?.Positions;
            
            int collectCount = questInfo?.CollectCount.Value ?? -1;
            int symbolId = questInfo?.SymbolId.Value ?? -1;
            
            return new CollectionWithIconReplaceGroup(collectPositions?.ToList(), iconsReplacePositions?.ToList(),  collectCount,
                symbolId);  
        }
    }
}
