/*
 * Declares inbox reporting calls for popups, in-app messages, compensation gifts, unplayed
 * features, scroll buttons, the don't-show options and the envelope. The enums supply the reported
 * values, and each member is paired with a lowercase Description label. In-app calls take an
 * InAppMessageDTO and compensation calls take a SimpleCompensationDTO.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Inapps.ClientEvents
{
    public enum InboxEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed,
        [Description("failed")]
        Failed,
        [Description("closed_by_action")]
        ClosedByAction,
    }

    public enum ScrollDirection
    {
        [Description("left")]
        Left,
        [Description("right")]
        Right,
    }

    /// <summary>
    /// Each label joins a feature abbreviation with viewed or clicked. For example, FSClicked is
    /// labelled "fs_clicked" and BGViewed is labelled "bg_viewed".
    /// </summary>
    public enum UnplayedFeaturesName
    {
        [Description("fs_viewed")]
        FSViewed,
        [Description("fs_clicked")]
        FSClicked,
        [Description("bg_viewed")]
        BGViewed,
        [Description("bg_clicked")]
        BGClicked
    }

    /// <summary>
    /// Used by both TrackDontShowPromotions and TrackDontShowIt.
    /// </summary>
    public enum DontShowValue
    {
        [Description("clicked")]
        Clicked,
        [Description("displayed")]
        Displayed,
    }

    public enum EnvelopeValue
    {
        [Description("hidden")]
        Hidden,
        [Description("displayed")]
        Displayed,
    }

    public interface IInboxClientEvents
    {
        /// <summary>
        /// additionalInfo is optional and is null when the caller leaves it out.
        /// </summary>
        void TrackPopup(InboxEventValue value, string additionalInfo = null);
        void TrackInappViewed(InAppMessageDTO inAppMessage);
        void TrackCompensationViewed(SimpleCompensationDTO gift);
        void TrackInappClosed(InAppMessageDTO inAppMessage);
        void TrackInappInfo(InAppMessageDTO inApp);
        void TrackInappClicked(InAppMessageDTO inAppMessage);
        /// <summary>
        /// Pairs one UnplayedFeaturesName value with a machineId string.
        /// </summary>
        void TrackUnplayedFeature(UnplayedFeaturesName featureName, string machineId);
        void TrackIndicatorClicked(InAppMessageDTO inAppMessage);

        void TrackScrollButton(ScrollDirection direction);
        /// <summary>
        /// isCheck travels with the DontShowValue. TrackDontShowIt takes the same enum but passes
        /// the message instead of a bool.
        /// </summary>
        void TrackDontShowPromotions(DontShowValue value, bool isCheck);
        /// <summary>
        /// count is optional and is 0 when the caller leaves it out.
        /// </summary>
        void TrackEnvelope(EnvelopeValue value, int count = 0);
        void TrackDontShowIt(DontShowValue value, InAppMessageDTO inappMessage);
        void TrackCompensationClicked(SimpleCompensationDTO gift);
        void TrackCompensationClosed(SimpleCompensationDTO gift);
        void TrackCompensationInfo(SimpleCompensationDTO gift);
    }
}
