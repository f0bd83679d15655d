/*
 * Configuration keys that are read from global properties when choosing a login, plus login-method
 * codes and a background value passed to campaign-segmentation auth events.
 */
namespace Solrivex.Lobby.Common
{
    public static class StartupConstants
    {
        public static class GlobalProperties
        {
            public const string AutoLoginStandAlone = "loginOptions.autoLoginStandAlone";
            public const string UseAuthType = "loginOptions.useAuthType";
            public const string AuthType = "loginOptions.authType";
            public const string CompanyAuthType = "loginOptions.companyAuthType";
        }

        public static class LoginMethod
        {
            public const string FacebookWithLoginScreen = "FB";
            public const string Guest = "GUEST";

            /// <summary>
            /// DefaultBackground is not a login method; it is passed as the background argument to
            /// every auth-type event.
            /// </summary>
            public const string DefaultBackground = "DEFAULT";
        }
    }
}
