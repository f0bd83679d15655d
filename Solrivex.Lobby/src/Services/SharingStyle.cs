/*
 * Sharing styles: Feed, which is the default value, or OpenGraph.
 */
namespace Solrivex.Lobby.Services
{
    public enum SharingStyle
    {
        Feed,
        OpenGraph
    }
}
