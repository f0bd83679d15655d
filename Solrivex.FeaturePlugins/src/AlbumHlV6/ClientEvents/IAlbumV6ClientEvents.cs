/*
 * Reports album panel and popup events using the enums from ClientEventsEnums; when additionalInfo
 * is omitted it defaults to null.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents
{
    public interface IAlbumV6ClientEvents
    {
        void IndicatorEvent(AlbumV6PanelEventValue eventName);
        void PopupEvent(AlbumV6PopupName name, AlbumV6PopupEventValue eventValue, string additionalInfo = null);
    }
}
