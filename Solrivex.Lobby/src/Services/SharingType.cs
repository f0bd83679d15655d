/*
 * How a share is made: Silent, Dialog or FallbackToDialog; Silent is the default value.
 */
namespace Solrivex.Lobby.Services
{
    public enum SharingType
    {
        Silent,
        Dialog,
        FallbackToDialog
    }
}
