/*
 * Direction options for flying win-line features; LeftToRight is the zero default.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public enum FlyingFeatureWinLineDirection
    {
        LeftToRight,
        RightToLeft,
        BothSides,
    }
}
