/*
 * Groups the inbox feature's string keys by use: flow action names, the client property that
 * enables the welcome package tooltip, the inbox type parameter name, and the stored key for the
 * date that tooltip was shown.
 */
namespace Solrivex.Features.Inbox
{
    public class InboxConstants
    {
        public static class Actions
        {
            public const string FacebookConnect = "facebook_connect";
            public const string WelcomeFSPackageTooltip = "welcome_fs_package_tooltip";
        }

        public static class ClientProperties
        {
            public const string WelcomeFSPackageTooltipEnabled = "features.inbox.welcomeFSPackageTooltip.enabled";
        }

        public static class Parameters
        {
            public const string InboxType = "inbox_type";
        }

        public static class StoredProperties
        {
            public const string WelcomeFSPackageTooltipShownDate = "inbox.welcomeFSPackageTooltipShownDate";
        }
    }
}
