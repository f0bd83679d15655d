// Needs: ProjectReference ../../Solrivex.Network/Solrivex.Network.csproj
using System.Net;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Authorization;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Shared.Constants;
using Solrivex.Tests.Network;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// The setting that points the app at a game server on this machine (SOLRIVEX_STAGE, which
    /// becomes the production stage's address): an address with a scheme is the server's base, so
    /// the start's sign-in goes to that server's authorization service. NetworkConfig is
    /// process-wide, hence the collection of the other tests that set it.
    /// </summary>
    [Collection("NetworkConfig")]
    public class StageAddressTests
    {
        [Fact]
        public async Task AStageAddressWithASchemeSendsTheSignInToThatServer()
        {
            try
            {
                NetworkConfig.SetStage("http://127.0.0.1:8080/");
                var server = new FakeServer(HttpStatusCode.OK, "{\"authorizationInfo\":{\"session\":\"s-1\"}}");
                var requests = new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                    new RequestSynchronizer(new RequestSynchronizerConfig()));
                var authorization = new AuthorizationApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(),
                    new NoRetrySettings(), new EmptyDevelopmentToolsSservice(), requests);

                var response = await authorization.SlotAuthorize(new SlotAuthorizeRequest());

                Assert.Equal("http://127.0.0.1:8080/_ah/api/authorization/v1/slotAuthorize", server.Uri);
                Assert.Equal("s-1", response.AuthorizationInfo.Session);
                Assert.Equal("authorization", NetworkConfig.GetServiceNameByUri(server.Uri));
            }
            finally
            {
                NetworkConfig.SetStage(Constants.Stages[0].StageAddress);
            }
        }
    }
}
