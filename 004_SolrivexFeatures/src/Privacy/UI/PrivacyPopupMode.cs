namespace Solrivex.Features.Privacy.UI
{
    /// <summary>
    /// ApproveWithClose matches the allowClose option of ApproveConsentsIfNeeded.
    /// </summary>
    public enum PrivacyPopupMode
    {
        Approve,
        ApproveWithClose,
        View
    }
}
