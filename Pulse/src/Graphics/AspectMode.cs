namespace Pulse.Graphics;

/// <summary> Aspect mode described how image will be rendered on the canvas </summary>
public enum AspectMode
{
    /// <summary> Image will be scaled to the best minimum fit with the canvas dimensions </summary>
    LetterBox,

    /// <summary> Image will be scaled to the best maximum fit with the canvas dimensions </summary>
    PanScan,

    /// <summary> The name the games use for LetterBox </summary>
    Fit = LetterBox
}
