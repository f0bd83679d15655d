namespace Solrivex.Features.TurboWin
{
    /// <summary>
    /// Turbo Win constants
    /// </summary>
    public static class TurboWinConstants
    {
        /// <summary>
        /// Turbo Win flow constants
        /// </summary>
        public static class Flows
        {
            /// <summary>
            /// Prepurchase flow
            /// </summary>
            public const string PrepurchaseFlow = Actions.PrepurchaseAction;

            /// <summary>
            /// Collect flow
            /// </summary>
            public const string CollectFlow = Actions.Collect;
        }

        /// <summary>
        /// Turbo Win action constants
        /// </summary>
        public static class Actions
        {
            /// <summary>
            /// Collect action
            /// </summary>
            public const string Collect = "turbo_win_collect";

            /// <summary>
            /// Info popup action
            /// </summary>
            public const string InfoPopup = "info_popup";

            /// <summary>
            /// Prepurchase action
            /// </summary>
            public const string PrepurchaseAction = "prepurchase_turbo_win_action";
        }
    }
}
