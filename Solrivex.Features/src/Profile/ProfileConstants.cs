/*
 * Holds the profile's action name and the client property key that controls whether Facebook users
 * may edit their profile.
 */
namespace Solrivex.Features.Profile
{
    public static class ProfileConstants
    {
        public static class Actions
        {
            public const string InitUserProfile = "InitUserProfile";
        }

        public static class ClientProperties
        {
            public const string AllowEditForFacebookUsers = "profile.allowEditForFacebookUsers";
        }
    }
}
