/*
 * Tests InviteBatching, called on an IFacebookApi, with a recording fake. The fake keeps each
 * batch of tokens it receives and answers with a request id numbered by call, or throws a
 * user-cancelled exception on the one call chosen. The tests check the batch sizes, the order in
 * which results are merged, and that a cancel returns what the earlier batches sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Facebook.Common.Exceptions;
using Xunit;

namespace Solrivex.Tests.FacebookCommon
{
    public class InviteBatchingTests
    {
        class RecordingFacebookApi : IFacebookApi
        {
            /// <summary>
            /// Each call's tokens in call order; after a call is added, the list's count is that
            /// call's 1-based number.
            /// </summary>
            public readonly List<List<string>> Calls = new List<List<string>>();
            /// <summary>
            /// Counts start at 1, so -1 never matches and by default no call is cancelled.
            /// </summary>
            public int CancelOnCall = -1;
            /// <summary>
            /// The tests set 2; calls of 2, 2 and 1 tokens show that InviteBatching splits by this
            /// size.
            /// </summary>
            public int RequestsBatchSize { get; set; }

            public Task<InviteResult> InviteFriends(string message, IEnumerable<string> inviteTokens)
            {
                var batch = inviteTokens.ToList();
                Calls.Add(batch);
                if (Calls.Count == CancelOnCall) throw new FacebookUserCancelledException("cancelled");
                return Task.FromResult(new InviteResult(batch, "req" + Calls.Count));
            }

            /// <summary>
            /// The members from here on are not used by these tests and throw if called.
            /// </summary>
            public Task Login() => throw new NotSupportedException();
            public Task Logout() => throw new NotSupportedException();
            public Task Relogin() => throw new NotSupportedException();
            public Task<bool> ShareWithDialog(string url, string message) => throw new NotSupportedException();
            public Task<bool> ShareWithDialog(string url) => throw new NotSupportedException();
            public IFacebookSession GetFacebookSession() => throw new NotSupportedException();
            public Task<bool> GetPublishPermissions() => throw new NotSupportedException();
            public Task<IEnumerable<UserInfo>> GetFriends(int avatarWidth, int avatarHeight, IEnumerable<string> excludedIds = null) => throw new NotSupportedException();
            public Task<IEnumerable<UserInfo>> GetInGameFriends() => throw new NotSupportedException();
            public event Action DialogOpened { add { } remove { } }
            public event Action DialogClosed { add { } remove { } }
            public Task EnsureFriendsPermission() => throw new NotSupportedException();
            public void UpdateSessionToken(string socialToken) => throw new NotSupportedException();
        }

        [Fact]
        public async Task Invites_are_sent_in_batches_and_merged_in_order()
        {
            var api = new RecordingFacebookApi { RequestsBatchSize = 2 };

            var result = await api.InviteBatching(new List<string> { "a", "b", "c", "d", "e" }, "join me");

            // Five tokens in batches of 2 give calls of 2, 2 and 1; the ids req1 to req3 follow
            // call order.
            Assert.Equal(new[] { 2, 2, 1 }, api.Calls.Select(c => c.Count));
            Assert.Equal(new[] { "a", "b", "c", "d", "e" }, result.To);
            Assert.Equal(new[] { "req1", "req2", "req3" }, result.RequestIds);
        }

        [Fact]
        public async Task A_cancelled_batch_ends_the_invite_with_what_was_sent_before()
        {
            // Call 2, carrying "c" and "d", throws the cancel; the result still comes back without
            // an exception, holding only "a" and "b" from call 1.
            var api = new RecordingFacebookApi { RequestsBatchSize = 2, CancelOnCall = 2 };

            var result = await api.InviteBatching(new List<string> { "a", "b", "c", "d" }, "join me");

            Assert.Equal(new[] { "a", "b" }, result.To);
        }
    }
}
