/*
 * Defines the event values for VIP analytics and the tracker that records them. The unlock button,
 * unlock popup and the main, FAQ, benefits and congrats screens each get their own Track method.
 * Each enum value carries the Description string used as its event text.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Vip.ClientEvents
{
    public enum UnlockButtonEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("clicked")]
        Clicked,
        [Description("closed")]
        Closed,
        [Description("failed")]
        Failed
    }

    /// <summary>
    /// The values match the button enum except for Cancelled, and Failed uses a different tag.
    /// </summary>
    public enum UnlockPopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("clicked")]
        Clicked,
        [Description("cancelled")]
        Cancelled,
        /// <summary>
        /// The tag is "fail", not "failed" as in UnlockButtonEventValue, so the two Failed values
        /// produce different text.
        /// </summary>
        [Description("fail")]
        Failed
    }

    /// <summary>
    /// Shared by the main, FAQ, benefits and congrats trackers, which record only displayed and
    /// closed.
    /// </summary>
    public enum VipPopupEventValue
    {
        [Description("displayed")]
        Displayed,
        [Description("closed")]
        Closed
    }

    public interface IVipClientEvents
    {
        /// <summary>
        /// additionalInfo is optional and defaults to null, so callers may omit it.
        /// </summary>
        void TrackUnlockButton(UnlockButtonEventValue eventValue, string additionalInfo = null);
        void TrackUnlockPopup(UnlockPopupEventValue eventValue, string additionalInfo = null);
        void TrackMainPopup(VipPopupEventValue eventValue);
        void TrackFaq(VipPopupEventValue eventValue);
        void TrackBenefits(VipPopupEventValue eventValue);
        void TrackCongrats(VipPopupEventValue eventValue);
    }
}
