/*
 * Exposes the current spin response's special symbol groups as typed views for the quest and reel
 * features: collection positions, current and next quest info, quest completion, and groups
 * filtered by Type and SubType. Every query reads CurrentResponse again, so results follow
 * whichever response the base provider holds at call time and nothing is cached. Marker lookups go
 * through GetSpecialSymbolsByMarker; the Type filters check the response directly and fall back to
 * an empty sequence when the response or its group list is null.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api
{
    class Game168Api : ResponseDependentGameComponentProvider, IGame168Api, IQuestInfoApi
    {
        public Game168Api(ServiceContainer container) : base(container)
        {
        }

        public IEnumerable<QuestCollection> GetCurrentSpinCollections()
        {
            var result = new List<QuestCollection>();
            // Each position in every CollectActivators group becomes one QuestCollection, and a
            // null position becomes 0; with no such groups the result is an empty list rather than
            // null.
            var groupCollection = GetSpecialSymbolsByMarker(CurrentResponse, "CollectActivators")?.ToList();
            if (groupCollection != null)
            {
                foreach (var group in groupCollection)
                {
                    foreach (var position in group.Positions)
                        result.Add(new QuestCollection(position.GetValueOrDefault()));
                }
            }
            
            return result;
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedExpandInfo()
        {
            // The three ActivatedReels queries differ only by SubType: "0" here, "1" for credits
            // and "2" for multipliers. Where is deferred, so the filter runs when the caller
            // enumerates, against the group list at that moment.
            return CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType == "0")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }
        
        public IEnumerable<SpecialSymbolGroup> GetHRReelInfo()
        {
            return CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "TopPrize")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }
        
        public IEnumerable<SpecialSymbolGroup> GetActivatedCreditsInfo()
        {
            return CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType == "1")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetJackpotPopupInfo()
        {
            return CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedMultipliersInfo()
        {
            return CurrentResponse != null && CurrentResponse.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType == "2")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public QuestInfoGroup GetCurrentQuestInfo()
        {
            // Only the first QuestInfoGroup-marked group is used, and GetQuestInfoResult turns a
            // missing one into null.
            var questInfo = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(questInfo);
        }
        
        public QuestInfoGroup GetNextQuestInfo()
        {
            var nextQuestInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();
            return GetQuestInfoResult(nextQuestInfo);
        }

        public CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo()
        {
            return null;
        }

        public bool IsQuestCompleted
        {
            get
            {
                // Completion depends only on whether a QuestComplete-marked group is present; the
                // group's contents are not read.
                var result = GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete")?.FirstOrDefault();
                return result != null;
            }
        }
        
        /// <summary>
        /// Builds the full collection list just to test whether it has any entries.
        /// </summary>
        public bool HasPendingCollections => GetCurrentSpinCollections().Any();

        private static QuestInfoGroup GetQuestInfoResult(SpecialSymbolGroup questInfo)
        {
            if (questInfo == null) return null;
            // Takes the first entry of Positions; a null list, an empty list or a null first entry
            // all give 0.
            var position = questInfo.Positions?.FirstOrDefault().GetValueOrDefault() ?? 0;
            // The nullable symbol ids and collect count become 0 when absent.
            return new QuestInfoGroup(questInfo.Type, position, questInfo.PreviousSymbolId.GetValueOrDefault(), questInfo.SymbolId.GetValueOrDefault(), questInfo.CollectCount.GetValueOrDefault());
        }
    }
}
