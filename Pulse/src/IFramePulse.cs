/*
 * Raises a frame event carrying a float and exposes a time scale.
 */
using System;

namespace Pulse;

public interface IFramePulse
{
    event Action<float> FramePulsate;

    float TimeScale { get; set; }
}
