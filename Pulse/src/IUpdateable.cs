/*
 * Updated with game time, raising events when its active state or update order changes.
 */
using System;

namespace Pulse;

public interface IUpdateable
{
    event Action<IUpdateable> UpdateOrderChanged;

    event Action<IUpdateable> ActiveChanged;

    bool Active { get; set; }

    int UpdateOrder { get; set; }

    void Update(GameTime time);
}
