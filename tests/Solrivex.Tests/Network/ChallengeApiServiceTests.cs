// Needs: ProjectReference ../../Solrivex.Network/Solrivex.Network.csproj
using System.Net;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Challenge;
using Solrivex.Network.Api.Challenge.Dto;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Network
{
    /// <summary>
    /// A client-side challenge task (e.g. sending gifts) reporting its progress to the challenge
    /// service, as ChallengeService does through ChallengeApiService.
    /// </summary>
    [Collection("NetworkConfig")]
    public class ChallengeApiServiceTests
    {
        [Fact]
        public async Task TrackClientTask_PostsTheTaskAndCountToTheChallengeServiceAndParsesTheProgress()
        {
            // The server answers any request with this progress: challenge 7, task 42, 3 of 5
            // done.
            var server = new FakeServer(HttpStatusCode.OK,
                "{\"challengeProgress\":{\"challengeId\":7,\"task\":{\"taskId\":42,\"currentNumber\":3,\"totalNumber\":5}}}");
            // No conflict pairs are configured, so the synchronizer never makes this request wait.
            var requests = new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig()));
            var challenges = new ChallengeApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), requests);

            var progress = await challenges.TrackClientTask(new ChallengeClientTaskRequest { Session = "s-1", TaskId = 42, Count = 2 });

            // The request goes to the configured challenge service base with "trackClientTask"
            // appended.
            Assert.Equal(NetworkConfig.ChallengeServiceUri + "trackClientTask", server.Uri);
            // The request properties are sent as camelCase JSON fields.
            var body = JObject.Parse(server.Body);
            Assert.Equal("s-1", (string)body["session"]);
            Assert.Equal(42L, (long)body["taskId"]);
            Assert.Equal(2, (int)body["count"]);
            // The progress is parsed from the same camelCase reply, down to the nested task.
            Assert.Equal(7L, progress.ChallengeProgress.ChallengeId);
            Assert.Equal(42, progress.ChallengeProgress.Task.TaskId);
            Assert.Equal(3L, progress.ChallengeProgress.Task.CurrentNumber);
        }
    }
}
