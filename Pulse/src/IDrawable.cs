/*
 * An object drawn through a batcher, raising events when its visibility or draw order changes.
 */
using System;
using Pulse.Graphics.Batching;

namespace Pulse;

public interface IDrawable
{
    event Action<IDrawable> DrawOrderChanged;

    event Action<IDrawable> VisibleChanged;

    bool Visible { get; set; }

    int DrawOrder { get; set; }

    void Draw(GameTime time, Batcher batcher);
}
