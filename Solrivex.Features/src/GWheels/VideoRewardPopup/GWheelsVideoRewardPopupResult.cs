/*
 * Names the two ways the video reward popup ends: closed or ads watched.
 */
namespace Solrivex.Features.GWheels.VideoRewardPopup
{
    public enum GWheelsVideoRewardPopupResult
    {
        Closed,
        AdsWatched,
    }
}
