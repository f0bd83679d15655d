/*
 * Bonus mini-game provider that builds a Game123BonusResourceManager from the content manager for
 * the requested bonus id. The rest of its behaviour is inherited from BonusGameProvider, which
 * also receives every constructor argument, including the sharing flag.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    using Solrivex.Features.Bonus;
    using Solrivex.Common;
    using Solrivex.Common.Services;
    using MinigameEngine.Configuration.Elements;
    using MinigameEngine.Messaging;
    using MinigameEngine.Resources;
    using Pulse;
    using Pulse.Content;
    using Pulse.Scene;
    using Solrivex.Features.Bonus.Interface;
    using ReelEngine.NetAPI;
    using System.Collections.Generic;
    using Solrivex.Features.Bonus.Wrappers;
    using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;
    using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
    using MinigameEngine;
    using MinigameEngine.Components;
    using ReelEngine.DefaultGame.GameComponentsProviders;

    public class Game123BonusGameProvider : BonusGameProvider
    {
        private readonly LobbyFacade _lobbyFacade;
        
        /// <summary>
        /// Config file name formats: BonusConfigTemplate with "2" gives "bonus2.json", and
        /// SeveralBonusConfigTemplate with "2" and "1" gives "bonus2_1.json".
        /// </summary>
        private const string NewBonusConfigTemplate = "bonus.json";
        private const string NewSeveralBonusConfigTemplate = "bonus_{0}.json";
        private const string BonusConfigTemplate = "bonus{0}.json";
        private const string SeveralBonusConfigTemplate = "bonus{0}_{1}.json";

        private bool _isSharingEnabled;

        /// <summary>
        /// Every option goes straight to the base class; the sharing flag is also kept in
        /// _isSharingEnabled.
        /// </summary>
        public Game123BonusGameProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> gameTypes = null, List<string> externalScenesIds = null, Dictionary<string, string> gameTypeToBonusId = null, bool isSharingEnabled = true) : base(container, hideSlot, hideHud, gameTypes, externalScenesIds, gameTypeToBonusId,isSharingEnabled)
        {
           
            _isSharingEnabled = isSharingEnabled;
        }

        /// <summary>
        /// The bonusId (empty by default) selects which bonus content manager supplies resources.
        /// The display configuration is passed along with it so the resource manager matches the
        /// current display setup.
        /// </summary>
        public override IResourceManager CreateResourceManager(string bonusId = "")
        {
            var slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
            var displayConfiguration = Container.GetService<IDisplayConfigurationGame>().DisplayConfiguration;

            return new Game123BonusResourceManager(Container, slotContentManagerProvider.GetBonusContentManager(bonusId), displayConfiguration);

        }
    }
}
