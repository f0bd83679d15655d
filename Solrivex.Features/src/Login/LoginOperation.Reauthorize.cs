using System.Threading.Tasks;
using Solrivex.Common.Services;

namespace Solrivex.Features.Login
{
    public partial class LoginOperation
    {
        /// <summary>
        /// Logs in again with the stored key. True when the server accepted it, so no login screen
        /// is needed; false when it did not. DifferentSocialIdException, FacebookUserCancelledException
        /// and AuthorizationKeyNotFoundException pass on to InternalExecute, which drops the key.
        /// </summary>
        private async Task<bool> Reauthorize(StoredAuthorization authorizationKey)
        {
            var result = await ReauthorizeInner(authorizationKey).ConfigureAwait(false);
            return result != null && result.Success;
        }
    }
}
