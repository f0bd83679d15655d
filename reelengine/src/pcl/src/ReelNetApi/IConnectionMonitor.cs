/*
 * A connection flag, plus an event that passes the new state when it changes.
 */
using System;

namespace reelengine.pcl.src.ReelNetApi
{
    public interface IConnectionMonitor
    {
        bool IsConnected { get; }

        event Action<bool> ConnectionChanged;
    }
}
