/*
 * Reads Game166 feature data out of the current spin response. Most methods filter the response's
 * special symbol groups by Type, and the activated-reel methods also filter by a SubType marker.
 * Each filter method returns an empty sequence when there is no response or no group list. Quest
 * methods take the first group under a marker and turn it into a QuestInfoGroup, and collect
 * positions become QuestCollection entries. Every call reads CurrentResponse anew, so results
 * follow whichever response is current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api
{
    internal class Game166Api : ResponseDependentGameComponentProvider, IGame166Api, IQuestInfoApi
    {
        public Game166Api(ServiceContainer container)
            : base(container)
        {

        }

        public IEnumerable<QuestCollection> GetCurrentSpinCollections()
        {
            var result = new List<QuestCollection>();

            // Every position of every collect-activator group becomes one entry, with a null
            // position stored as 0; when the marker lookup gives null, the result is an empty
            // list.
            var collectActivators = GetSpecialSymbolsByMarker(CurrentResponse, "CollectActivators")?.ToList();

            if (collectActivators != null)
            {
                foreach (var collection in collectActivators)
                {
                    foreach (var position in collection.Positions)
                    {
                        result.Add(new QuestCollection(position ?? 0));
                    }
                }
            }


            return result;
        }

        public IEnumerable<SpecialSymbolGroup> GetWinLinesSum()
        {
            // A null response and a null group list both give an empty sequence. Where is
            // deferred, so the list is taken at call time but filtered only when it is enumerated.
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "WinLineSumWin")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetAllActivatedReelsInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedExpandInfo()
        {
            // The same ActivatedReels groups as GetAllActivatedReelsInfo, narrowed to those whose
            // SubType contains "0"; the credits, multiplier and free-spin variants use "1", "2"
            // and "3".
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType.Contains("0"))
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetRecoverActivatedReelsInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReelsReturn")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetHRReelInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "TopPrize")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetRecoverHRReelInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "TopPrizeReturn")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedCreditsInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType.Contains("1"))
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedFSInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType.Contains("3"))
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetJackpotPopupInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "JackPotWin")
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        public IEnumerable<SpecialSymbolGroup> GetActivatedMultipliersInfo()
        {
            return CurrentResponse?.SpecialSymbolGroups != null
                ? CurrentResponse.SpecialSymbolGroups.Where(s =>
                    !string.IsNullOrEmpty(s.Type) && s.Type == "ActivatedReels" && s.SubType.Contains("2"))
                : Enumerable.Empty<SpecialSymbolGroup>();
        }

        #region Implementation of QuestInfoApi

        public QuestInfoGroup GetCurrentQuestInfo()
        {
            var questInfo = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup")?.FirstOrDefault();

            return GetQuestInfoResult(questInfo);
        }

        public QuestInfoGroup GetNextQuestInfo()
        {
            var questInfo = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup")?.FirstOrDefault();

            return GetQuestInfoResult(questInfo);
        }

        public CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo()
        {
            return null;
        }

        public bool IsQuestCompleted
        {
            get
            {
                // True when the response holds at least one QuestComplete group, whatever its
                // contents.
                var completeEvent = GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete")?.FirstOrDefault();

                return completeEvent != null;
            }
        }

        /// <summary>
        /// Reruns GetCurrentSpinCollections, so this is true when the current response has at least
        /// one collect position.
        /// </summary>
        public bool HasPendingCollections => GetCurrentSpinCollections().Any();

        private static QuestInfoGroup GetQuestInfoResult(SpecialSymbolGroup questInfo)
        {
            // A missing group gives null rather than an empty QuestInfoGroup.
            if (questInfo == null) return null;

            // The first position becomes the reel index. No positions, or a null first one, give
            // 0, and the symbol ids and collect count also default to 0.
            var reelIndex = questInfo.Positions?.FirstOrDefault() ?? 0;

            return new QuestInfoGroup(questInfo.Type, reelIndex,
                questInfo.PreviousSymbolId ?? 0, questInfo.SymbolId ?? 0, questInfo.CollectCount ?? 0);
        }

        #endregion
    }
}
