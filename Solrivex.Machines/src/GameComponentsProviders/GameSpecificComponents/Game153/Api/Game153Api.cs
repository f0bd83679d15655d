/*
 * Turns the current response's special symbol groups, found by marker name, into quest, nudge,
 * wheel and replace-symbol data for this game. Each member queries the response again, so results
 * follow whatever response is current and nothing is cached. A null result from the marker lookup
 * is handled with null-conditional access, so a missing marker gives null, false, 0 or an empty
 * list, depending on the member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NudgeActions;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api
{
    internal class Game153Api : ResponseDependentGameComponentProvider, IGame153Api, INudgeApi, IQuestInfoApi
    {
        private readonly Game153Config _slotFeatureConfig;

        public Game153Api(ServiceContainer container) : base(container)
        {
            _slotFeatureConfig = container.GetService<Game153Config>();
        }

        /// <summary>
        /// Every position of every InnersCollected group becomes one collection; the list is empty,
        /// never null, when there are none.
        /// </summary>
        public IEnumerable<QuestCollection> GetCurrentSpinCollections()
        {
            var collecions = new List<QuestCollection>();
            var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "InnersCollected");
            var questInfoGroups = spEnumerator?.ToList();
            if (questInfoGroups != null)
            {
                foreach (var group in questInfoGroups)
                foreach (var position in group.Positions)
                    collecions.Add(new QuestCollection(position.GetValueOrDefault()));
            }

            return collecions;
        }

        /// <summary>
        /// Only the first QuestInfoGroup group is used, and any others are ignored.
        /// </summary>
        public QuestInfoGroup GetCurrentQuestInfo()
        {
            var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "QuestInfoGroup");
            var questInfo = spEnumerator?.FirstOrDefault();
            return GetQuestInfoResult(questInfo);
        }

        public QuestInfoGroup GetNextQuestInfo()
        {
            var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "NextQuestInfoGroup");
            var questInfo = spEnumerator?.FirstOrDefault();
            return GetQuestInfoResult(questInfo);
        }

        /// <summary>
        /// Always null; no replace-group data is read from the response.
        /// </summary>
        public CollectionWithIconReplaceGroup GetCollectionWithIconReplaceInfo()
        {
            return null;
        }

        public bool IsQuestCompleted
        {
            get
            {
                var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "QuestComplete");
                var questComplete = spEnumerator?.FirstOrDefault();
                return questComplete != null;
            }
        }

        /// <summary>
        /// Builds the whole collection list just to test for one element.
        /// </summary>
        public bool HasPendingCollections => GetCurrentSpinCollections().Any();

        public bool IsNugdeRequied
        {
            get
            {
                var spEnumerator1 = GetSpecialSymbolsByMarker(CurrentResponse, "nudgeUp");
                var nudgeUpInfo = spEnumerator1?.FirstOrDefault();
                var spEnumerator2 = GetSpecialSymbolsByMarker(CurrentResponse, "nudgeDown");
                var nudgeDownInfo = spEnumerator2?.FirstOrDefault();
                return nudgeUpInfo != null || nudgeDownInfo != null;
            }
        }

        /// <summary>
        /// A reel is listed when some, but not all, of its visible ids exceed 100; e.g. [3, 105, 7]
        /// is listed, but [101, 102, 103] and [3, 4, 5] are not.
        /// </summary>
        public List<int> NudgeParticlyVisibleOnReels
        {
            get
            {
                var nudgeParticlyVisible = new List<int>();
                for (var i = 0; i < CurrentResponse.ViewReels.Count; i++)
                    if (CurrentResponse.ViewReels[i].Any(x => x > 100) && !CurrentResponse.ViewReels[i].All(x => x > 100))
                        nudgeParticlyVisible.Add(i);
                return nudgeParticlyVisible;
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when no nudge group exists. Up groups come first, then
        /// down groups, each built from its first position (0 if none) and its CollectCount (0 if
        /// null).
        /// </summary>
        public List<NudgeGroup> GetNudgeGroups()
        {
            if (!IsNugdeRequied) return null;
            var nudgeGroups = new List<NudgeGroup>();
            var spEnumerator1 = GetSpecialSymbolsByMarker(CurrentResponse, "nudgeUp");
            var nudgeUpInfo = spEnumerator1?.ToList();
            var spEnumerator2 = GetSpecialSymbolsByMarker(CurrentResponse, "nudgeDown");
            var nudgeDownInfo = spEnumerator2?.ToList();
            if (nudgeUpInfo != null)
                foreach (var group in nudgeUpInfo)
                    nudgeGroups.Add(new NudgeGroup(NudgeDirection.Up,
                        group.Positions.FirstOrDefault().GetValueOrDefault(), group.CollectCount.GetValueOrDefault()));
            if (nudgeDownInfo != null)
                foreach (var group in nudgeDownInfo)
                    nudgeGroups.Add(new NudgeGroup(NudgeDirection.Down,
                        group.Positions.FirstOrDefault().GetValueOrDefault(), group.CollectCount.GetValueOrDefault()));
            return nudgeGroups;
        }

        /// <summary>
        /// The wheel type comes from SubType, the coin value from TotalJackPotWin and the stop
        /// position from CollectCount, while the replace data is looked up separately.
        /// </summary>
        public Game153WheelInfo GetWheelInfo()
        {
            var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "WheelInfo");
            var wheelInfo = spEnumerator?.FirstOrDefault();
            if (wheelInfo == null) return null;
            return new Game153WheelInfo(wheelInfo.SubType, wheelInfo.TotalJackPotWin.GetValueOrDefault(),
                wheelInfo.CollectCount.GetValueOrDefault(), GetReplaceSymbols());
        }

        public bool HaveWheelFeature
        {
            get
            {
                var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "WheelInfo");
                var wheelInfo = spEnumerator?.FirstOrDefault();
                return wheelInfo != null;
            }
        }

        /// <summary>
        /// Gives 0 when the response has no StoredFsWin group.
        /// </summary>
        public double PreviousFSWin
        {
            get
            {
                var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "StoredFsWin");
                var symbol = spEnumerator?.FirstOrDefault();
                return symbol != null ? symbol.TotalJackPotWin.GetValueOrDefault() : 0;
            }
        }

        /// <summary>
        /// Always false outside free spins; inside, true only when the config's freeze list
        /// contains the current free spins name.
        /// </summary>
        public bool WheelShouldBeFreezed
        {
            get
            {
                if (!CurrentResponse.IsFreeSpins) return false;
                return _slotFeatureConfig.FreeSpinsWithReelFreeze.Contains(CurrentResponse.FreeSpinsInfo.Name);
            }
        }

        public Game153ReplaceSymbol GetReplaceSymbols()
        {
            var spEnumerator = GetSpecialSymbolsByMarker(CurrentResponse, "ReplaceSymbol");
            var replaceSymbol = spEnumerator?.FirstOrDefault();
            if (replaceSymbol == null) return null;
            var replaceType = Game153ReplaceSymbolType.Symbols;
            // A null or unlisted SubType keeps the Symbols default.
            switch (replaceSymbol.SubType)
            {
                case "coins":
                    replaceType = Game153ReplaceSymbolType.Coins;
                    break;
                case "fg":
                    replaceType = Game153ReplaceSymbolType.FreeSpins;
                    break;
                case "symbol":
                    replaceType = Game153ReplaceSymbolType.Symbols;
                    break;
            }

            var positions =
                replaceSymbol.Positions.Select(arg => arg.GetValueOrDefault()).ToList();
            var symbolId = replaceSymbol.SymbolId.GetValueOrDefault();
            // Unlike the positions, IconValues stays null when the group has no PositionsWin.
            var iconValues = replaceSymbol.PositionsWin?.Select(arg => arg.GetValueOrDefault()).ToList();
            return new Game153ReplaceSymbol(replaceType, positions,
                symbolId, iconValues, replaceSymbol.TotalJackPotWin.GetValueOrDefault());
        }

        private static QuestInfoGroup GetQuestInfoResult(SpecialSymbolGroup questInfo)
        {
            if (questInfo == null) return null;
            // Both a null and an empty Positions list give position 0.
            var position =  questInfo.Positions?.FirstOrDefault().GetValueOrDefault() ?? 0;
            return new QuestInfoGroup(questInfo.Type,
                position, questInfo.PreviousSymbolId.GetValueOrDefault(), questInfo.SymbolId.GetValueOrDefault(), questInfo.CollectCount.GetValueOrDefault());
        }
    }
}
