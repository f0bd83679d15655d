/*
 * Runs the minigame for the "bonus" state, reading the spin response's BonusInfo. Config lookup
 * first probes "bonus.json" or "bonus_{id}.json". When that stream is missing, it falls back to
 * names built from the machine id. Resources come from the bonus content manager for the bonus id.
 * On finishing it optionally shares the bonus and merges the result into the current spin
 * response. It then clears BonusInfo, removes a bonus win icon and resumes the state machine. Draw
 * orders are rearranged when the bonus is shown and normalised after it finishes.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Common;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using MinigameEngine.Configuration;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Threading.Tasks;
using BonusResourceManager = Solrivex.Features.Bonus.BonusResourceManager;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class BonusGameProvider : BaseMiniGameProvider
    {
        private readonly LobbyFacade _lobbyFacade;

        /// <summary>
        /// Examples: with game id 42 and mini game id "1", the new names are "bonus.json" and
        /// "bonus_1.json", and the older ones are "bonus42.json" and "bonus42_1.json".
        /// </summary>
        private const string NewBonusConfigTemplate = "bonus.json";
        private const string NewSeveralBonusConfigTemplate = "bonus_{0}.json";
        private const string BonusConfigTemplate = "bonus{0}.json";
        private const string SeveralBonusConfigTemplate = "bonus{0}_{1}.json";

        private readonly bool _isSharingEnabled;

        public BonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true,
            List<string> gameTypes = null, List<string> externalScenesIds = null,
            Dictionary<string, string> gameTypeToBonusId = null, bool isSharingEnabled = true) 
            : base(container, "bonus", gameTypes, externalScenesIds, hideSlot, hideHud, gameTypeToBonusId)
        {
            _isSharingEnabled = isSharingEnabled;
        }

        protected override string GetConfigTemplateWithFallback(IHierarchicContentManager contentManager,
            string miniGameId = "")
        {
            // A blank id selects "bonus.json"; otherwise the id is inserted, giving for example
            // "bonus_1.json".
            var newTemplate = string.IsNullOrWhiteSpace(miniGameId)
                ? NewBonusConfigTemplate
                : string.Format(NewSeveralBonusConfigTemplate, miniGameId);
            // Opening the stream only tests whether the file exists; a non-null stream is disposed
            // at once and its name is returned.
            var stream = contentManager.OpenStream(newTemplate);
            if (stream != null)
            {
                stream.Dispose();
                return newTemplate;
            }

            return GetConfigTemplate(miniGameId);
        }

        public override string GetConfigTemplate(string miniGameId = "")
        {
            var machineId = Container.GetService<SlotSession>().GameId;
            // An empty or null id selects the single-bonus name with the machine id alone.
            if (!string.IsNullOrEmpty(miniGameId))
            {
                return string.Format(SeveralBonusConfigTemplate, machineId, miniGameId);
            }
            return string.Format(BonusConfigTemplate, machineId);
        }

        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            var displayConfig = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            return new BonusResourceManager(slotContentManagerProvider.GetBonusContentManager(bonusId), displayConfig);
        }

        public override IMiniGameService CreateMiniGameService()
        {
            return new BonusService(Container, Container.GetService<ISlotsApiService>());
        }

        public override IHierarchicContentManager CreateConfigManager()
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            return slotContentManagerProvider.GetConfigContentManager();
        }

        /// <summary>
        /// Becomes null once OnBonusFinishing clears BonusInfo.
        /// </summary>
        public override IBonusResponse BonusResponse => StateMachine.CurrentResponse.BonusInfo;

        protected override void OnBonusStarted()
        {
            var dynamicDrawOrderProvider = Container.GetService<DynamicDrawOrdersProvider>();
            if (dynamicDrawOrderProvider != null)
            {
                dynamicDrawOrderProvider.ShowLogoUnderBonus();
                dynamicDrawOrderProvider.ShowHudUnderBonus();
                dynamicDrawOrderProvider.ShowBonusUnderMachine();
                dynamicDrawOrderProvider.ShowBonusUnderContests();
                dynamicDrawOrderProvider.ShowContestsUnderBonus();
            }
        }

        protected override async Task OnBonusFinishing()
        {
            // Order matters: sharing and merging run first, the response is changed next, and
            // Resume comes last so the state machine continues with the updated response.
            if (_isSharingEnabled)
            {
                Container.GetService<IBonusSharer>().ShareBonus();
            }

            ProcessBonusResults();
            // The total win is replaced only during free spins whose event is anything other than
            // "started".
            if (StateMachine.CurrentResponse.IsFreeSpins &&
                StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                StateMachine.CurrentResponse.TotalWin = BonusGame.BonusResponse.result.totalWin;
            }

            StateMachine.CurrentResponse.BonusInfo = null;
            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                // Removes only the first position typed "bonus" or "bonusWild".
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions, "bonus", "bonusWild");
            }

            StateMachine.Resume();
        }

        protected virtual void ProcessBonusResults()
        {
            // Special symbol groups from the result are appended to any already on the response,
            // and the list is created when missing.
            if (BonusGame.BonusResponse?.result?.SpecGroups != null)
            {
                if (StateMachine.CurrentResponse.SpecialSymbolGroups == null) StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
                foreach (var group in BonusGame.BonusResponse.result.SpecGroups)
                {
                    StateMachine.CurrentResponse.SpecialSymbolGroups .Add(group);
                }
            }

            // Free spin and re-buy info are overwritten only when the bonus response carries them.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
        }


        protected override async Task OnBonusFinished()
        {
            // Runs after the base teardown and undoes the reordering done in OnBonusStarted.
            var dynamicDrawOrderProvider = Container.GetService<DynamicDrawOrdersProvider>();
            if (dynamicDrawOrderProvider != null)
            {
                dynamicDrawOrderProvider.NormalizeDrawOrders();
            }
        }
    }
}
