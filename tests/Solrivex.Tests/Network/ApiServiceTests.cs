// Needs: ProjectReference ../../Solrivex.Network/Solrivex.Network.csproj
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Plinko;
using Solrivex.Shared.Constants;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Network
{
    /// <summary>
    /// A feature asking the game server for its state through its API service, as the lobby
    /// wires it: the service's handler chain, ApiRequestService, the JSON serializer, the
    /// request synchronizer and the addresses of NetworkConfig. NetworkConfig is process-wide,
    /// hence one collection for every test that reads or sets it.
    /// </summary>
    [Collection("NetworkConfig")]
    public class ApiServiceTests
    {
        /// <summary>
        /// Builds the Plinko API service over an ApiRequestService whose client factory sends each
        /// request to the given server, so a test can read back the method, address, content type
        /// and body that were sent, and get the server's status and body as the reply.
        /// </summary>
        private static PlinkoApiService Plinko(FakeServer server, RecordingNotifier notifier)
        {
            var requests = new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig()));
            return new PlinkoApiService(new TestExceptionHandlerFacade(), notifier, new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), requests);
        }

        [Fact]
        public async Task GetCurrentState_PostsTheSessionToTheServiceAndParsesTheState()
        {
            var server = new FakeServer(HttpStatusCode.OK,
                "{\"currentRound\":3,\"roundPrize\":2.5,\"availableMachines\":[\"m7\"]}");
            var notifier = new RecordingNotifier();

            // The request sets only its session, and the body check below shows it is sent as a
            // single lower-camel "session" field.
            var state = await Plinko(server, notifier).GetCurrentState(new BaseRequest { Session = "s-1" });

            Assert.Equal(HttpMethod.Post, server.Method);
            // The host part follows NetworkConfig's current stage, and the rest is the plinko
            // service path plus the method name; the stage test below changes the host by choosing
            // another stage.
            Assert.Equal("https://demo-project-3.appspot.com/_ah/api/plinko/v1/getCurrentState", server.Uri);
            Assert.Equal("application/json", server.ContentType);
            Assert.Equal("{\"session\":\"s-1\"}", server.Body);
            Assert.Equal(3, state.CurrentRound);
            Assert.Equal(2.5, state.RoundPrize);
            Assert.Equal(new[] { "m7" }, state.AvailableMachines);
            // The notifier hears of the call with the parsed response.
            var seen = Assert.Single(notifier.Seen);
            // Item1 describes the request, and its RestPath names the method; Item3 is the
            // response object the caller received, hence Assert.Same rather than Assert.Equal.
            Assert.Equal("getCurrentState", seen.Item1.RestPath);
            Assert.Same(state, seen.Item3);
        }

        [Fact]
        public async Task AnErrorBodyReachesTheCallerAsServerException()
        {
            // An HTTP 400 whose body holds an error object: the exception carries the error's own
            // code, 409, not the HTTP status.
            var server = new FakeServer(HttpStatusCode.BadRequest,
                "{\"error\":{\"code\":409,\"message\":\"campaign is over\"}}");
            var notifier = new RecordingNotifier();

            var e = await Assert.ThrowsAsync<ServerException>(() => Plinko(server, notifier).GetCurrentState(new BaseRequest()));

            Assert.Equal(409, e.Error.Code);
            Assert.Equal("campaign is over", e.Error.Message);
            Assert.Equal(server.Uri, e.Uri);
            // A call that ends in a server error is not reported to the notifier.
            Assert.Empty(notifier.Seen);
        }

        [Fact]
        public async Task AChosenStageReroutesTheServicesAndServerErrorsNameTheirService()
        {
            // The stage is process-wide, so the finally restores the first entry of
            // Constants.Stages for the other tests in the NetworkConfig collection.
            try
            {
                NetworkConfig.SetStage("qa-stage-2");
                var server = new FakeServer(HttpStatusCode.OK, "{}");

                await Plinko(server, new RecordingNotifier()).GetCurrentState(new BaseRequest());

                Assert.Equal("https://qa-stage-2.appspot.com/_ah/api/plinko/v1/getCurrentState", server.Uri);
                // GetServiceNameByUri maps a full method address back to its service name, shown
                // here for both plinko and chooseCRM.
                Assert.Equal("plinko", NetworkConfig.GetServiceNameByUri(server.Uri));
                Assert.Equal("chooseCRM", NetworkConfig.GetServiceNameByUri(NetworkConfig.ChooseCRMServiceUri + "getCampaign"));
                // An address that the client properties replaced still maps to its service.
                NetworkConfig.WordsServiceUri = "https://words.example.net/api/";
                Assert.Equal("words", NetworkConfig.GetServiceNameByUri("https://words.example.net/api/rewardWord"));
            }
            finally
            {
                NetworkConfig.SetStage(Constants.Stages[0].StageAddress);
            }
        }
    }
}
