/*
 * Runs the minigame for the "scatter" state, reading the spin response's ScatterInfo. Resources
 * come from the child of the root content manager whose id is _scatterContentManagerId, and the
 * config from "scatter{id}.json". On finishing it decides whether to build free-spin info from the
 * player's last selection. It copies any follow-up free-spin, bonus and special-symbol data into
 * the spin response, clears ScatterInfo and resumes the state machine.
 */
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using MinigameEngine.Resources;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Common.Services;
using Solrivex.Network.Services;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using BonusResourceManager = Solrivex.Features.Bonus.BonusResourceManager;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class ScatterGameProvider : BaseMiniGameProvider
    {
        protected readonly string _scatterContentManagerId;
        /// <summary>
        /// When null, every finished scatter builds free-spin info; otherwise one is built only
        /// when a selected button's type is in this list.
        /// </summary>
        protected readonly List<string> _freeSpinTypes;

        public ScatterGameProvider(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, "scatter", gameTypes, externalScenesIds, hideSlot, hideHud, gameTypeToBonusId)
        {
            _scatterContentManagerId = scatterContentManagerId;
            _freeSpinTypes = freeSpinTypes;
        }

        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            var displayConfig = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;
            return new BonusResourceManager(slotContentManagerProvider.GetRootContentManager().GetById(_scatterContentManagerId), displayConfig);
        }

        public override IMiniGameService CreateMiniGameService()
        {
            return new ScatterService(Container, Container.GetService<ISlotsApiService>(), Container.GetService<ISessionHolder>());
        }

        public override IHierarchicContentManager CreateConfigManager()
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            return slotContentManagerProvider.GetConfigContentManager();
        }

        public override IBonusResponse BonusResponse => StateMachine.CurrentResponse.ScatterInfo;

        protected override void OnBonusStarted()
        {
            var dynamicDrawOrderProvider = Container.GetService<DynamicDrawOrdersProvider>();
            if (dynamicDrawOrderProvider != null)
            {
                dynamicDrawOrderProvider.ShowLogoUnderScatter();
                dynamicDrawOrderProvider.ShowHudUnderScatter();
                dynamicDrawOrderProvider.ShowScatterUnderContests();
            }
        }

        public override string GetConfigTemplate(string miniGameId = "")
        {
            // Example: id "" gives "scatter.json" and id "1" gives "scatter1.json".
            return string.Format("scatter{0}.json", miniGameId);
        }

        protected override async Task OnBonusFinishing()
        {
            var roundButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            // With a list of types and no selected buttons, no free-spin info is built.
            if (_freeSpinTypes == null)
            {
                AddFreeSpinInfo();
            }
            else if (roundButtons != null)
            {
                var fsButton = roundButtons.FirstOrDefault(button => _freeSpinTypes.Contains(button.type));
                if (fsButton != null)
                {
                    AddFreeSpinInfo();
                }
            }

            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            // A follow-up BonusInfo is copied so the spin response carries it after this scatter.
            if (BonusGame.BonusResponse.BonusInfo != null)
                StateMachine.CurrentResponse.BonusInfo = BonusGame.BonusResponse.BonusInfo;
            if (BonusGame.BonusResponse.ScatterInfo != null)
                StateMachine.CurrentResponse.ScatterInfo = BonusGame.BonusResponse.ScatterInfo;
            if (BonusGame.BonusResponse.result != null && BonusGame.BonusResponse.result.SpecGroups != null)
                StateMachine.CurrentResponse.SpecialSymbolGroups = BonusGame.BonusResponse.result.SpecGroups;
            // Cleared before Resume, so BonusResponse reads null from here on.
            StateMachine.CurrentResponse.ScatterInfo = null;
            StateMachine.Resume();
        }

        /// <summary>
        /// Builds a fresh FreeSpinsInfo from the player's last selection and keeps the used and
        /// total counts of any earlier info. Example: earlier UsedCount 3 and TotalFreeSpins 10
        /// with selected value 8 give Count 8, UsedCount 3 and TotalFreeSpins 10.
        /// </summary>
        protected virtual void AddFreeSpinInfo()
        {
            var finishedArgs = BonusGame.FinishedArgs;
            FreeSpinsInfo oldFreeSpinsInfo = null;
            if (StateMachine.CurrentResponse.FreeSpinsInfo != null)
                oldFreeSpinsInfo = StateMachine.CurrentResponse.FreeSpinsInfo;
            StateMachine.CurrentResponse.FreeSpinsInfo = new FreeSpinsInfo
            {
                CurrentFreeSpinsGroup = new FreeSpinsGroup
                {
                    Name = "free",
                    Count = finishedArgs.LastSelectedValue,
                    Bet = BonusGame.BonusResponse.result?.bet
                },
                Event = "started",
                Name = finishedArgs.LastSelectedView,
                InitialFrom = "BASE_GAME"
            };
            // Any earlier info is expected to have a CurrentFreeSpinsGroup, because its UsedCount
            // is read directly.
            if (oldFreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.UsedCount = oldFreeSpinsInfo.CurrentFreeSpinsGroup
                                                                                                             .UsedCount;
                StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = oldFreeSpinsInfo.TotalFreeSpins;
            }

            // Event stays "started" unless the bonus response has its own FreeSpinsInfo, whose
            // Event is then used.
            StateMachine.CurrentResponse.FreeSpinsInfo.Event =
                BonusGame.BonusResponse.FreeSpinsInfo == null
                    ? StateMachine.CurrentResponse.FreeSpinsInfo.Event
                    : StateMachine.CurrentResponse.FreeSpinsInfo.Event = BonusGame.BonusResponse.FreeSpinsInfo?.Event;

            var fsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            // The mode is set only when the mode service exists and a view name was selected.
            if (fsModeProvider != null && !string.IsNullOrEmpty(finishedArgs.LastSelectedView))
            {
                fsModeProvider.SetMode(finishedArgs.LastSelectedView);
            }

            // When present, the bonus response's info replaces the whole object built above, so
            // the built fields remain only when it is null.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            if (BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = BonusGame.BonusResponse.FreeSpinReBuyInfo;
        }
    }
}
