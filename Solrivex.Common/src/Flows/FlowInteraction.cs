/*
 * How a new flow relates to running ones; RunParallel is zero and so the default.
 */
using System;

namespace Solrivex.Common.Flows
{
     [Flags]
    public enum FlowInteraction
    {
        RunParallel = 0,
        Defer = 1,
        Insert = 2,
        Replace = 3,
        DontStart = 4
    }


}
