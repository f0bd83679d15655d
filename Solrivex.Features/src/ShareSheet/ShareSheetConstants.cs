/*
 * Holds the share-sheet action names and the in-app action that opens the sheet.
 */
namespace Solrivex.Features.ShareSheet
{
    public static class ShareSheetConstants
    {
        public static class Actions
        {
            public const string TrackInvitation = "track_invitation";
            public const string Reward = "share_sheet_reward";
            /// <summary>
            /// Differs from InAppActions.OpenShareSheet only in word order: "share_sheet_open"
            /// against "open_share_sheet". Do not mix the two up.
            /// </summary>
            public const string Open = "share_sheet_open";
        }
        public static class InAppActions
        {
            public const string OpenShareSheet = "open_share_sheet";
        }
    }
}
