/*
 * Groups the VIP string constants into flows, screen subtypes and actions.
 */
namespace Solrivex.Features.Vip
{
    public static class VipConstants
    {
        public static class Flows
        {
            public const string VipCongrat = "vip_congrat";
            public const string Vip = "vip";
        }
        public static class SubTypes
        {
            public const string Congrat = "congrat";
            public const string Welcome = "welcome";
            public const string MainScreen = "main";
            public const string WelcomeOrMainScreen = "welcome_or_main";
            public const string Benefits = "benefits";
            public const string RememberLastTier = "remember_last_tier";
        }
        public static class Actions
        {
            /// <summary>
            /// Has the same value as Flows.Vip, so the two cannot be told apart by string alone.
            /// </summary>
            public const string Vip = "vip";
        }
    }
}
