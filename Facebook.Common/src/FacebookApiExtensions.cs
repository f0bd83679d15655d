/*
 * Adds helpers on IFacebookApi for sending invites in batches and for checking session
 * permissions, plus InviteResult to hold what an invite produced. InviteBatching splits the token
 * list into chunks of RequestsBatchSize, calls InviteFriends for each chunk in turn and merges the
 * results with InviteResult.Append. The permission checks fetch the current IFacebookSession on
 * every call and treat a null permission array as not containing the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common.Exceptions;

namespace Facebook.Common
{
    public static class FacebookApiExtensions
    {
        /// <summary>
        /// Returns null when toInvite is empty, because no batch is sent and res is never assigned.
        /// </summary>
        public static async Task<InviteResult> InviteBatching(this IFacebookApi facebookApi, List<string> toInvite, string message)
        {
            var batchSize = facebookApi.RequestsBatchSize;
            InviteResult res = null;
            var inv = toInvite as IEnumerable<string>;

            // Only FacebookUserCancelledException is swallowed, returning the merged result of
            // earlier batches (or null); any other exception from InviteFriends propagates and the
            // gathered results are lost.
            try
            {
                // The loop ends once every token has been taken; for example 5 tokens with batch
                // size 2 give batches of 2, 2 and 1, so three InviteFriends calls.
                while (inv.Count() > 0)
                {
                    var batch = new List<string>(inv.Take(batchSize));
                    // Skipping by the batch's actual count moves past exactly the tokens just
                    // sent, even when the last batch is short.
                    inv = inv.Skip(batch.Count);

                    // Batches are awaited one after another, so invites go out in list order and a
                    // cancel stops all later batches.
                    var inviteResult = await facebookApi.InviteFriends(message, batch);
                    // The first result is kept as is; each later one is merged through Append,
                    // which builds a new InviteResult with both lists concatenated.
                    res = (res == null) ? inviteResult : res.Append(inviteResult);
                }
            }
            catch (FacebookUserCancelledException)
            {

            }

            return res;
        }

        /// <summary>
        /// True only if the session lists the permission as declined; a null DeclinedPermissions
        /// counts as not declined.
        /// </summary>
        public static bool PermissionDeclined(this IFacebookApi facebookApi, string permission)
        {
            var session = facebookApi.GetFacebookSession();
            return (session.DeclinedPermissions != null) && session.DeclinedPermissions.Contains(permission);
        }

        /// <summary>
        /// A name found in neither array is neither granted nor declined, so this check is not the
        /// opposite of PermissionDeclined.
        /// </summary>
        public static bool PermissionGranted(this IFacebookApi facebookApi, string permission)
        {
            var session = facebookApi.GetFacebookSession();
            return session.GrantedPermissions != null && session.GrantedPermissions.Contains(permission);
        }
    }

    /// <summary>
    /// Outcome of inviting: the targets in To and the request ids returned for them.
    /// </summary>
    public class InviteResult
    {
        public InviteResult()
            : this(new List<string>(), new List<string>()) // in normal case when there is no invite friends
        {

        }
        /// <summary>
        /// Wraps the single request id in a one-item list.
        /// </summary>
        public InviteResult(List<string> to, string requestId) : this(to, new List<string> { requestId })
        {

        }
        public InviteResult(List<string> to, List<string> requestIds)
        {
            To = to;
            RequestIds = requestIds;
        }

        public List<string> RequestIds { get; private set; }
        public List<string> To { get; private set; }

        /// <summary>
        /// Leaves both operands unchanged and returns a new result with this one's entries first,
        /// then other's.
        /// </summary>
        public InviteResult Append(InviteResult other)
        {
            return new InviteResult(To.Concat(other.To).ToList(), RequestIds.Concat(other.RequestIds).ToList());
        }
    }
}
