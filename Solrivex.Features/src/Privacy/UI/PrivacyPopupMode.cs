namespace Solrivex.Features.Privacy.UI
{
    /// <summary>
    /// ApproveWithClose matches the allowClose option of ApproveConsentsIfNeeded.
    /// </summary>
    public enum PrivacyPopupMode
    {
        Approve,
        ApproveWithClose,
        View,
        /// <summary>
        /// Like ApproveWithClose, but the popup keeps its current state instead of the default one.
        /// </summary>
        New
    }
}
