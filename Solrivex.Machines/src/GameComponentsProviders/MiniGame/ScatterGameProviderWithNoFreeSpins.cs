/*
 * Runs a scatter bonus through the inherited scatter flow, with assets, config and server calls
 * resolved from the service container. The bonus data it plays is read from the current spin
 * response's ScatterInfo. When the bonus finishes, any free-spin, bonus and special-symbol data
 * from the bonus response is written onto the spin response. Scatter info is then cleared and the
 * state machine resumes, so the spin carries on with the bonus results in place.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Solrivex.Common;
    using Solrivex.Features.Bonus;
    using Solrivex.Features.Bonus.Interface;
    using Solrivex.Features.Bonus.Wrappers;
    using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
    using Solrivex.Common.Services;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using MinigameEngine;
    using MinigameEngine.Components;
    using MinigameEngine.Configuration.Elements;
    using MinigameEngine.Messaging;
    using MinigameEngine.Resources;
    using Pulse;
    using Pulse.Components;
    using Pulse.Content;
    using Pulse.Scene;
    using ReelEngine.Actions.Infra;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using Network.Services;
    using Pulse.Actions;
    using Common;

    /// <summary>
    /// A scatter provider that copies the bonus results into the spin result and never creates
    /// free-spin info on the client.
    /// </summary>
    internal class ScatterGameProviderWithNoFreeSpins : ScatterGameProvider
    {
        /// <summary>
        /// These fields shadow the base fields with the same values so this class can read them
        /// directly.
        /// </summary>
        protected readonly string _scatterContentManagerId;
        protected readonly List<string> _freeSpinTypes;

        /// <summary>
        /// Every argument is forwarded unchanged to the base. By default, assets come from the
        /// "slot" content manager and the slot and HUD are hidden.
        /// </summary>
        public ScatterGameProviderWithNoFreeSpins(ServiceContainer container, List<string> gameTypes = null, List<string> externalScenesIds = null, List<string> freeSpinTypes = null, string scatterContentManagerId = "slot", bool hideSlot = true, bool hideHud = true, Dictionary<string, string> gameTypeToBonusId = null) : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _scatterContentManagerId = scatterContentManagerId;
            _freeSpinTypes = freeSpinTypes;
        }

        /// <summary>
        /// The result does not depend on bonusId, so every bonus type loads assets from the same
        /// child of the root content manager, chosen by the id given at construction.
        /// </summary>
        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;

            return new BonusResourceManager(slotContentManagerProvider.GetRootContentManager().GetById(_scatterContentManagerId), displayConfiguration);
        }

        /// <summary>
        /// Each call builds a new ScatterService wired to the slots API service and the session
        /// holder taken from the container.
        /// </summary>
        public override IMiniGameService CreateMiniGameService()
        {
            var apiService = Container.GetService<Solrivex.Common.Services.ISlotsApiService>();
            var sessionHolder = Container.GetService<Solrivex.Network.Services.ISessionHolder>();
            return new ScatterService(Container, apiService, sessionHolder);
        }

        /// <summary>
        /// Configs come from the shared config content manager, not from the scatter content
        /// manager that supplies assets.
        /// </summary>
        public override IHierarchicContentManager CreateConfigManager()
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            return slotContentManagerProvider.GetConfigContentManager();
        }

        /// <summary>
        /// This is read live from the current spin response, so it follows whatever response the
        /// state machine holds and returns null once OnBonusFinishing clears ScatterInfo.
        /// </summary>
        public override IBonusResponse BonusResponse
        {
            get { return StateMachine.CurrentResponse.ScatterInfo; }
        }

        /// <summary>
        /// Draw orders are changed only when a DynamicDrawOrdersProvider is registered. Otherwise
        /// the bonus shows with layering unchanged.
        /// </summary>
        protected override void OnBonusStarted()
        {
            DynamicDrawOrdersProvider drawOrdersProvider = Container.GetService<DynamicDrawOrdersProvider>();

            if (drawOrdersProvider != null)
            {
                drawOrdersProvider.ShowLogoUnderScatter();
                drawOrdersProvider.ShowHudUnderScatter();
                drawOrdersProvider.ShowScatterUnderContests();
            }
        }

        /// <summary>
        /// For example, an id of "3" gives "scatter3.json", and the default empty id gives
        /// "scatter.json".
        /// </summary>
        public override string GetConfigTemplate(string miniGameId = "")
        {
            return string.Format("scatter{0}.json", miniGameId);
        }

        /// <summary>
        /// Unlike the base flow, no free spins are added from selected buttons. Only data the
        /// server supplied is copied.
        /// </summary>
        protected override async Task OnBonusFinishing()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;
            
            // Each field is copied only when it is non-null, so data already on the spin response
            // stays when the bonus sends none.
            if (BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinsInfo = BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (BonusGame.BonusResponse.BonusInfo != null)
            {
                StateMachine.CurrentResponse.BonusInfo = BonusGame.BonusResponse.BonusInfo;
            }

            // The ScatterInfo copied here is overwritten with null below, so only the null
            // assignment lasts.
            if (BonusGame.BonusResponse.ScatterInfo != null)
            {
                StateMachine.CurrentResponse.ScatterInfo = BonusGame.BonusResponse.ScatterInfo;
            }

            // Both result and its SpecGroups must be non-null. A result without groups leaves the
            // response's existing special-symbol groups in place.
            if (BonusGame.BonusResponse.result != null && BonusGame.BonusResponse.result.SpecGroups != null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = BonusGame.BonusResponse.result.SpecGroups;
            }

            // Cleared after copying so the finished scatter is not replayed on resume.
            StateMachine.CurrentResponse.ScatterInfo = null;

            // Resume comes after every write, so the state machine continues with the updated
            // response and no longer sees scatter info.
            StateMachine.Resume();
        }
    }
}
