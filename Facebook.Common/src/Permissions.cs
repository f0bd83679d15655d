/*
 * Permission name constants, the strings compared against the session's granted and declined
 * arrays.
 */
namespace Facebook.Common
{
    public static class Permissions
    {
        public const string Friends = "user_friends";
        public const string PublicProfile = "public_profile";
        public const string Email = "email";
        public const string Publish = "publish_actions";
        public const string Likes = "user_likes";
        public const string Birthday = "user_birthday";

        /// <summary>
        /// Two further names grouped in one array rather than as separate constants.
        /// </summary>
        public static readonly string[] Technical = {"installed", "basic_info"};
    }
}
