using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Downloading;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.HighestWin.Actions;
using Solrivex.Features.HighestWin.Services;
using Solrivex.Features.Inapps.Actions;
using Solrivex.Features.Login.Initialization;
using Solrivex.Network.Api;
using Solrivex.Network.Api.CampaignApi.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Highestwin;
using Solrivex.Tests.Lobby;
using Solrivex.Tests.Network;
using Solrivex.Tests.Plugins;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// Flow steps of the login and back-to-lobby flows: the highest win popup, on the manager and
    /// API service the Bootstrapper registers, and the inbox check that lifts a user's opt-out.
    /// </summary>
    [Collection("NetworkConfig")]
    public class FeatureFlowActionsTests
    {
        /// <summary>
        /// The scene of the highest win, already downloaded and built.
        /// </summary>
        class BuiltScene : HighestWinResourceLoader
        {
            private readonly PopupsHighestWinHighestWinViewBase _view;

            public BuiltScene(PopupsHighestWinHighestWinViewBase view) : base(null, null, null, null, null)
            {
                _view = view;
            }

            protected override DownloadTask CreateDownloadTask(HighestWinDataDTO popupInfo) => null;

            public override PopupsHighestWinHighestWinViewBase CreatePopupView(HighestWinDataDTO popupInfo) => _view;
        }

        [Fact]
        public async Task TheHighestWinStepAsksTheServerAndShowsTheSceneItNames()
        {
            var server = new PluginServer("{\"highestWin\":5000000,\"sceneUrl\":\"https://cdn.example.net/hw/scene.zip\"}");
            var api = new HighestwinApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), PluginServer.Requests(server));
            var manager = new HighestWinManager(new PluginProperties("features.highestWin.enabled"), api, new DiceWatchers());
            // The scene is not drawn here: the view stands unbuilt and is never finalized.
            var view = (PopupsHighestWinHighestWinViewBase)RuntimeHelpers.GetUninitializedObject(typeof(PopupsHighestWinHighestWinViewBase));
            GC.SuppressFinalize(view);
            var lobby = new StandIns();

            await new OpenHighestWinAction(manager, new BuiltScene(view)).Execute(lobby.Of<IExecutionEnvironment>());

            Assert.Contains("getHighestWin", Assert.Single(server.Received));
            Assert.Equal(new[] { "HighestWinPopupOperation" }, lobby.Started);
            Assert.Same(view, lobby.Arguments.Single()[0]);
        }

        [Fact]
        public async Task WithoutTheOptOutCheckboxTheInboxCheckLiftsTheUsersOptOutTillTheEndOfTheCampaign()
        {
            var campaign = new CampaignDTO { Disabled = true, DisabledMode = "TILL_THE_END_OF_CAMPAIGN" };
            var services = new StandIns();
            services.Answers["get_Campaign"] = campaign;
            var properties = new PluginProperties(new Dictionary<string, string>
            {
                { "features.inbox.dontShowPromotionsCheckbox.enabled", "false" }
            });

            await new CheckInboxAction(properties, services.Of<ICampaignService>(), services.Of<ICampaignHolder>())
                .Execute(services.Of<IExecutionEnvironment>());

            // The flag is cleared once the server has taken the campaign back on.
            Assert.False(campaign.Disabled);
        }
    }
}
