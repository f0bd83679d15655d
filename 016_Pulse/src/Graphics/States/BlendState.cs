namespace Pulse.Graphics.States;

public enum BlendFactor
{
    Zero,
    One,
    SourceColor,
    InverseSourceColor,
    SourceAlpha,
    InverseSourceAlpha,
    DestinationColor,
    InverseDestinationColor,
    DestinationAlpha,
    InverseDestinationAlpha
}

public enum BlendFunction
{
    Add,
    Subtract,
    ReverseSubtract
}
