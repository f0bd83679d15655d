/*
 * Machine download states; NeedDownload is declared first, so it is the default.
 */
namespace Solrivex.Common.Downloading
{
    public enum MachineState
    {
        NeedDownload,
        Downloading,
        Downloaded,
        Paused,
        NeedUpdate,
        Broken,
        NotEnoughStorage,
    }
}
