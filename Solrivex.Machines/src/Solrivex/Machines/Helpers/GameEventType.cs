/*
 * Lists the kinds of game events a notifier broadcasts to listeners; underlying values follow
 * declaration order, so reordering changes them.
 */
namespace Solrivex.Machines.Helpers
{
    public enum GameEventType
    {
        Loaded,
        LoadScreen,
        Accelerated,
        Stopped,
        RegularSpin,
        Jackpot,
        StartFreeSpin,
        CountFreeSpin,
        StartBonus,
        EndFreeSpin,
        EndBonus,
        MoreFreeSpins,
        Scatter,
        WinLine,
        WinPopup,
        ScreenShot,
        SaveModel,
        Payment
    }
}
