/*
 * Holds a Facebook session built from an access token plus its granted and declined permission
 * lists, copied into arrays when the session is constructed.
 */
using System.Collections.Generic;
using System.Linq;
using Facebook.Common;

namespace Facebook.Android
{
    // Create from the access token
    public class AndroidFacebookSession : IFacebookSession
    {
        public string AccessToken { get; private set; }
        public string[] GrantedPermissions { get; private set; }
        public string[] DeclinedPermissions { get; private set; }

        /// <summary>
        /// Token-only sessions get empty permission arrays, not null.
        /// </summary>
        public AndroidFacebookSession(string accessToken):this(accessToken, null, null)
        {
        }

        public AndroidFacebookSession(string accessToken, IList<string> permissions, IList<string> declinedPermissions)
        {
            AccessToken = accessToken;
            // Null lists become empty arrays, so readers never see null; non-null lists are copied
            // with ToArray, so later edits to the caller's list do not show here.
            GrantedPermissions = permissions == null ? new string[0] : permissions.ToArray();
            DeclinedPermissions = declinedPermissions == null ? new string[0] : declinedPermissions.ToArray();
        }
    }
}
